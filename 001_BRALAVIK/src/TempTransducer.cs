/*
 * Temperature transducer parameter view for the host framework, built as a Windows Forms user
 * control. It holds input fields for two sensors (measurement type, connection, wire resistance,
 * range limits, offset, cold junction and sensor type), plus the primary variable and its unit,
 * drift monitoring and the noise filter. The framework drives it through IView: Destroy releases
 * the parameter item collection, and Hide accepts the request without changing anything. Drift
 * changes are signalled through an event that carries a ShowHideEventArgs with a single enabled
 * flag.
 */
namespace BRALAVIK
{
    using DRAVEVIO.DTM500.Library;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    //****************************************************
    // The parameterize-Temperature Tranducer view
    // ***************************************************
    public sealed partial class TempTransducer : UserControl, IView
    {
        private const string COMPONENT_NAME = "DRAVEVIO DTM TTX300-PA Parameterize-Temperature Transducer";
        private const int COMBO_WIDTH = 120;
        /// <summary>
        /// Collection of parameter items owned by this view; Destroy disposes it, so nothing else
        /// should dispose it or use it after the view is destroyed.
        /// </summary>
        private DTGSVItems objDtgItems;
        private IAlwaysView objAlwView;
        private System.Globalization.CultureInfo objCurrentCulture;
        /// <summary>
        /// Subscribers get a ShowHideEventArgs whose Enabled flag is fixed when the event is
        /// raised.
        /// </summary>
        internal event EventHandler<ShowHideEventArgs> OnDriftChanged;
        private System.ComponentModel.IContainer components;
        public TempTransducer()
        {
            // InitializeComponent must run first: it creates the child controls that
            // ResizeControls then adjusts, so swapping the two calls would leave the fields
            // uncreated when they are resized.
            this.InitializeComponent();
            ResizeControls();
        }

        #region IView Members

        /// <summary>
        /// Destroys the view and disposes its parameter items.
        /// </summary>
        ViewResult IView.Destroy()
        {
            // Guards against Destroy being called before the items were assigned; without the
            // check a null collection would throw instead of returning OK.
            if (objDtgItems != null)
            {
                objDtgItems.Dispose();
            }
            // Reports OK in both cases, whether or not there was a collection to dispose.
            return ViewResult.OK;
        }

        /// <summary>
        /// Gives a chance to the framework to hide views if it needs
        /// to deploy menus
        /// </summary>
        ViewResult IView.Hide()
        {
            // Nothing is hidden or saved here; returning OK only tells the framework it may go
            // ahead and deploy its menus.
            return ViewResult.OK;
        }

        #endregion

        #region Container Class Members

        private System.Windows.Forms.Panel pnlTransOffline;

        private System.Windows.Forms.GroupBox gbSensor2_Offline;
        private DTGLblCmbUnit dtgLblCUMeasType2;
        private DTGLblCmbUnit dtgLCUconnection2;
        private DTGLabelTextUnit dtgLTUwireResistance2;
        private DTGLabelTextUnit dtgLTUSensor2LowRangeOffline;
        private DTGLabelTextUnit dtgLTUSensor2HighRangeOffline;
        private System.Windows.Forms.Label lblSeparator2;
        private DTGLblCmbUnit dtgLCUcoldJunction2;
        private DTGLblCmbUnit dtgLCUsensor2Type;
        private DTGLabelTextUnit dtgLTUColdJuncTemp2;
        private System.Windows.Forms.GroupBox gbSensor1_Offline;
        private DTGLblCmbUnit dtgLblCUMeasType1;
        private DTGLblCmbUnit dtgLCUconnection1;
        private DTGLabelTextUnit dtgLTUwireResistance1;
        private DTGLabelTextUnit dtgLabelTextUnit5;
        private DTGLabelTextUnit dtgLabelTextUnit6;
        private System.Windows.Forms.Label lblSeparator1;
        private DTGLblCmbUnit dtgLCUsensor1Type;
        private DTGLabelTextUnit dtgLTUColdJuncTemp1;
        private DTGLblCmbUnit dtgLCUcoldJunction1;
        private System.Windows.Forms.GroupBox gbMeasType_Offline;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLCUPriVarUnit;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLCUPriVar;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.PictureBox pictureBox22;

        #endregion

        #region Images Class Members

        private System.Windows.Forms.Label lblSV2;
        private System.Windows.Forms.Label lblSV1;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox30;

        #endregion
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUoffset2Offline;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUoffset1Offline;
        private System.Windows.Forms.GroupBox gbDriftMonitoring;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUdriftLimit;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLCUdriftTimeLimit;
        private System.Windows.Forms.GroupBox gbNoiseFilter;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLCUNoiseFilter1;
        private DRAVEVIO.DTM500.Library.DTGCheckBox dtgDriftEnable;

        #region Private Class

        //This class extends the EventArgs for this view only, it has no use outside of this view
        internal class ShowHideEventArgs : System.EventArgs
        {
            /// <summary>
            /// The flag can only be set here, and the Enabled property is get-only, so an event
            /// argument cannot be changed after it is created.
            /// </summary>
            public ShowHideEventArgs(bool Enabled)
            {
                this._enabled = Enabled;
            }
            private bool _enabled;
            public bool Enabled
            {
                get { return _enabled; }
            }
        }
        #endregion
    }
}
