/*
 * Declares the partial TempTransducer user control as an IView, plus event arguments that carry a
 * show-or-hide flag fixed at construction.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{    
    public sealed partial class TempTransducer : System.Windows.Forms.UserControl, DRAVEVIO.DTM500.Library.IView
    {        
    }

    internal class ShowHideEventArgs : System.EventArgs
    {
        private bool blnShow;

        /// <summary>
        /// Has no setter, so handlers can only read the value passed to the constructor.
        /// </summary>
        internal bool Show
        {
            get
            {
                return this.blnShow;
            }
        }

        internal ShowHideEventArgs(bool show)
        {
            this.blnShow = show;
        }
    }
}
