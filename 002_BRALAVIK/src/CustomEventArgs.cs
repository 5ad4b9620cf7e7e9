/*
 * Event data holding one integer and two strings. Each constructor fills only some of them, and
 * read-write properties let handlers change any of them afterwards.
 */
using System;
using System.Windows.Forms;

namespace BRALAVIK
{
	public class CustomEventArgs : System.EventArgs
	{
        int intValue;
        string strObject;
        string strGUI;

        public string GUI
        {
            get { return this.strGUI; }
            set { this.strGUI = value; }
        }

        public string Object
        {
            get { return this.strObject; }
            set { this.strObject = value; }
        }

        public int GetValue
        {
            get { return this.intValue;}
            set { this.intValue = value;}

        }

		/// <summary>
		/// Leaves Object and GUI null.
		/// </summary>
		public CustomEventArgs(int value) : base()
		{
			intValue = value;
		}

        /// <summary>
        /// Leaves GetValue at 0 and GUI null.
        /// </summary>
        public CustomEventArgs(string value)
            : base()
        {
            strObject = value;
        }

        /// <summary>
        /// Leaves GetValue at 0.
        /// </summary>
        public CustomEventArgs(string value, string sGUI)
            : base()
        {
            strObject = value;
            strGUI = sGUI;

        }

	}

}
