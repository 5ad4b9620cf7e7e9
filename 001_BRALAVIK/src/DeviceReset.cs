using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Timers;
using System.Threading;
using System.Globalization;

namespace BRALAVIK
{
    /// <summary>
    /// Device Reset Class
    /// </summary>
    public sealed class DeviceReset : UserControl, IView, IResource
    {
        #region variable creation

        #region private variable declaration


        IDlg objDlg;
        DTGSVItems objSvItems;
        DTGSequenceManager objSequenceManager;
        DTGSequence objSeqReset;
        internal IAlwaysView objAlwaysView;
         
        private string COMPONENT_NAME = "DRAVEVIO DTM TTX300 PA - Extras-Device Reset";
        //to display progress bar
        ProgressBar prbDevRst = new ProgressBar();

        // To set interval for progess bar
        System.Windows.Forms.Timer tmrTimer = new System.Windows.Forms.Timer(); 
        /// <summary>
        /// One progress form is created per view and reused for every reset.
        /// </summary>
        Form frmShowProgress = new Form();

        #endregion

      

        private bool blnWriteActive;
        private System.Timers.Timer tmrElapTimer;
        bool blnConnected;
        bool blnStopTimer;
        bool blnResetDefault;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbDeviceReset;
        private System.Windows.Forms.Button btnReset;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLblCmbUnit1;
        private DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;


        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceReset()
        {
            this.InitializeComponent();
            tmrElapTimer = new System.Timers.Timer();
            // 10 000 ms = 10 s fallback after a reset. The Elapsed handler disables the timer, so
            // it fires once per start.
            tmrElapTimer.Interval = 10000;
            tmrElapTimer.Elapsed += tmrElapTimer_Elapsed;
            tmrElapTimer.Enabled = false;
        }

        /// <summary>
        /// To set device connected if not connected after 10s
        /// </summary>
        private void SetConnectState()
        {
            // Connect is requested only if no Connect notification has reported true since the
            // reset.
            if (!blnConnected)
            {
                objSvItems.Connect("");
            }
        }


        /// <summary>
        /// To rest behaviour of tmrElapTimer_Elapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrElapTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread. Only the state changes
            // happen here; Connect is marshalled to the UI thread below.
            this.objAlwaysView.CommunicationActive = false;
            tmrElapTimer.Enabled = false;
            tmrElapTimer.Stop();
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    SetConnectState();
                }));
            }
            else
            {
                SetConnectState();
            }


        }

        /// <summary>
        /// Destroy the View and clean the EventContext.
        /// </summary>
        /// <returns>The result is always DTGViewResult.OK.</returns>
        ViewResult IView.Destroy()
        {
           
                // The sequence's state handler is not removed here. Only UnRegisterEvents removes
                // it.
                if (objSvItems != null)
                {
                    objSvItems.Dispose();
                }

                objSequenceManager = null;
                return ViewResult.OK;
         
        }

        /// <summary>
        /// Hides the View.
        /// </summary>
        /// 
        /// <returns>ViewResult.OK</returns>
        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// If the value of an item, which was registered with
        /// SetAppletItemManagerRef's AppletItemManager, is changed the View
        /// gets a Notification, which the function object refers to.
        /// </summary>
        /// <param name="lAppletItemHandle">Selects the event control and access
        /// context for the current SVD item.</param>
        /// <param name="bShadowValue">Shadowing enabled.</param>
        /// <param name="lStateInfo">Reason evaluation for NotifyChanged
        /// event:
        /// 0x01 SVD value changed outside the client;
        /// 0x02 client wrote SVD value via SCDI;
        /// 0x04 client set PRM_SHADOW to TRUE;
        /// 0x08 client set PRM_SHADOW to FALSE;
        /// 0x0F reset event context;
        /// 0x10 communication failed;
        /// 0x20 output is in simulation mode;
        /// 0x40 SVD value could not be read;
        /// 0x40XX SVD value could not be read, but should be read via another
        /// sensor select XX;
        /// 0x80 SVD value changed by FDT client.</param>
        /// <param name="lUserlong">Additional event information (only
        /// available in DTM 2.0 and upwards).</param>
        /// <returns></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue,
            int lStateInfo, int lUserlong)
        {
            // Notifications that arrive before SetAppletItemManagRef are rejected.
            if (objSvItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME,
                    "Failed to retrieve any items using DTGSVItems ");
                return ViewResult.ERR_UNSPECIFIED;
            }

            try
            {
                DRAVEVIO.DTM500.Library.DTGSVItem objItem = objSvItems.GetItemByHandle(lAppletItemHandle);
                if (objItem == null || objItem.ItemName == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                        "Failed to retrieve any items using DTGSVItem ");
                    return ViewResult.ERR_UNSPECIFIED;
                }

                object ItemValue = objSvItems.GetItemCurrentValue(objItem);

                if (objItem.ItemName == "&&private&&Connect")
                {
                    // The Connect item value is converted with the culture from the always view's
                    // country code.
                    this.blnConnected = Convert.ToBoolean(ItemValue, new CultureInfo(this.objAlwaysView.GetCountryCode));
                    // blnStopTimer is set only by DisableGUI. So only a connection seen after a
                    // reset cancels the pending 10 s fallback, and it does so once.
                    if (this.blnConnected && this.blnStopTimer)
                    {
                        this.objAlwaysView.CommunicationActive = false;
                        this.tmrElapTimer.Enabled = false;
                        this.tmrElapTimer.Stop();
                        this.blnStopTimer = false;
                    }
                }
                switch (objItem.ItemType)
                {
                    case DTGSVItemType.Sequence:
                        // Sequence items without a sequence registered under their name are ignored.
                        objSequenceManager.GetSequenceByIdentifier(objItem.ItemName)
                            ?.RaiseEvent(objItem.ItemName, ItemValue, lStateInfo, bShadowValue);                       
                        break;
                    default:
                        break;
                }
             
            }
            catch(Exception e)
            {
                // Every exception is logged and the notification still returns OK.
                DebugTrace.LogError("DeviceReset", "Exception:"+ e.Message + e.StackTrace);
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Register Event Hnadler for the items.
        /// </summary>
        /// <param name="LViewHandle">Selects the event control and access
        /// context for the current DTM.</param>
        /// <param name="ClsAppletItemManager">Gives the reference to the
        /// AppletItemManager.</param>
        /// <returns>The result is always DTGViewResult.OK.</returns>
        ViewResult IView.SetAppletItemManagRef(int LViewHandle,
            IAppletItemManager ClsAppletItemManager)
        {
            try
            {
                // objSvItems must exist before the sequence manager, which is built on it.
                objSvItems = new DTGSVItems(ClsAppletItemManager, LViewHandle);
                dtgCtrlItemHandler1.Register(ClsAppletItemManager, this);
                objDlg = Dlg.GetInstance;
                objSequenceManager = new DTGSequenceManager(objSvItems);
                // A failed registration is logged but setup continues. The view then gets no
                // notifications for that item.
                if (objSvItems.Register(DataTypeId.Int1, "PB__FACTORY_RESET") == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                        "Failed to Register SVD Object PB__FACTORY_RESET");
                }

                if (objSvItems.Register(DataTypeId.Int1, "&&private&&Connect") == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                        "Failed to Register private applet item connect");
                }

                objSeqReset = objSequenceManager.RegisterSequence("MASTERRESET", 0);
                objSeqReset.SequenceStateChanged += objSeqReset_SequenceStateChanged;
                
                                              
                // CheckAccess sets btnReset.Enabled, so it must run on the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        CheckAccess();
                    }));
                }
                else
                {
                    CheckAccess();
                }
            }
            catch (NullReferenceException e)
            {
                DebugTrace.LogError("DeviceReset--", e.Message);
                 return ViewResult.ERR_UNSPECIFIED;
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Shows the View.
        /// </summary>
        /// 
        /// <returns>ViewResult.OK</returns>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Unregister events registered
        /// </summary>
        internal void UnRegisterEvents()
        {
            // Requires SetAppletItemManagRef to have run first, since objSeqReset is set there.
            objSeqReset.SequenceStateChanged -= objSeqReset_SequenceStateChanged;
        }

       


        private void btnReset_Click(object sender, EventArgs e)
        {
            //Display mesage to confirm user action
            if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DIAG_DEVICERESET"), MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("RESET"), "", 0) == DialogResult.Yes)
            {
                // The reset value is read before CommitDataChanges. Only a value of exactly 1
                // selects the progress/reconnect path. A value that cannot be converted to Int32
                // throws here.
                if (Convert.ToInt32(objSvItems.GetItemCurrentValue("PB__FACTORY_RESET"),new CultureInfo(this.objAlwaysView.GetCountryCode)) == 1)
                {
                    blnResetDefault = true;
                }
                else
                {
                    blnResetDefault = false;
                }
                // Pending edits from the item controls are committed before the sequence starts,
                // so the sequence works on the committed values.
                dtgCtrlItemHandler1.CommitDataChanges();
                this.objSeqReset.Start();
            }
        }

        private void objSeqReset_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                // BUSY only records that a write started. The return skips the SEQ_EVENT_CLOSE
                // below, so the sequence stays open while busy.
                if (e.SeqState == Sequence.SEQ_BUSY)
                {
                    this.blnWriteActive = true;
                    return;
                }
                else if (e.SeqState == Sequence.SEQ_COMPLETE)
                {

                    // COMPLETE acts only after a BUSY was seen. Clearing the flag stops a repeated
                    // COMPLETE from opening the progress window a second time.
                    if (this.blnWriteActive == true)
                    {
                        this.blnWriteActive = false;
                        // No progress window or reconnect when the device is write protected, or
                        // when the selected reset value was not 1.
                        if (!objAlwaysView.IsWriteProtcted && blnResetDefault)
                        {                           
                            if (this.InvokeRequired)
                            {
                                // EndInvoke blocks this sequence thread until DisableGUI returns
                                // on the UI thread, including the modal progress window. The
                                // SEQ_COMPLETE event therefore does not return until the restart
                                // wait is over.
                                IAsyncResult asyncResult = this.BeginInvoke((MethodInvoker)(() =>
                                {                                
                                    DisableGUI();                                 
                                }));
                                this.EndInvoke(asyncResult);
                            }
                            else
                            {                           
                                DisableGUI();                               
                            }                       
                        }                        
                    }
                }

                // Every state other than BUSY and COMPLETE closes the sequence.
                if (e.SeqState != Sequence.SEQ_COMPLETE)
                {
                    this.objSeqReset.DOAction(Sequence.SEQ_EVENT_CLOSE);
                }              
            }
            catch (Exception)
            {
               
                // On any exception the same close rule applies, so a failure never leaves a
                // non-complete sequence open.
                if (e.SeqState != Sequence.SEQ_COMPLETE)
                {
                    this.objSeqReset.DOAction(Sequence.SEQ_EVENT_CLOSE);
                }
            }
        }

        void DisableGUI()
        {
          
            // Blocks the UI thread for half a second before the modal progress window opens.
            Thread.Sleep(500);
            // ShowProgress returns only after its modal window closes, about 31.5 s later. So the
            // connection check below runs after the progress bar has finished, not while it runs.
            ShowProgress();
            // If still not connected, connect once and arm the 10 s fallback in
            // tmrElapTimer_Elapsed. blnStopTimer lets NotifyChanged cancel that fallback when the
            // Connect item reports true.
            if (!this.blnConnected)
            {
                objSvItems.Connect("");
                this.blnStopTimer = true;
                this.objAlwaysView.CommunicationActive = true;
                this.tmrElapTimer.Start();
                this.tmrElapTimer.Enabled = true;
            }
        }

        //to display progess bar
        private void ShowProgress()
        {
            this.frmShowProgress.Size = new Size(250, 100);
            this.frmShowProgress.BackColor = Color.FromArgb(240, 240, 240);
            this.frmShowProgress.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            
            Label txtmsg = new Label();
            txtmsg.Text = objAlwaysView.LoadResString("DEV_RESTART");
            txtmsg.AutoSize = true;
            txtmsg.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            this.frmShowProgress.Controls.Add(txtmsg);
            txtmsg.Location = new Point(8, 20);
           
            this.prbDevRst.Location = new System.Drawing.Point(8, 50);
            this.frmShowProgress.Controls.Add(this.prbDevRst);
            this.prbDevRst.Maximum = 100;
            this.prbDevRst.Minimum = 0;
            this.prbDevRst.Step = 5;
            this.prbDevRst.Value = 0;            
            this.prbDevRst.Style = ProgressBarStyle.Blocks;
            this.prbDevRst.Size = new System.Drawing.Size(200,20);
            this.frmShowProgress.BringToFront();
            this.frmShowProgress.ControlBox = false;
            this.frmShowProgress.Text = objAlwaysView.LoadResString("RESET");
            
            this.frmShowProgress.TopMost = true;
            this.frmShowProgress.StartPosition = FormStartPosition.CenterParent;  
            startTimer();

          // Modal. Without a control box the window can only be closed by timer_Tick.
          this.frmShowProgress.ShowDialog();         
          
        }

        //to show behaviour of progress bar
        private void startTimer()
        {
            tmrTimer.Interval = 1500;
            // Removing before adding keeps exactly one timer_Tick handler attached, however many
            // resets are run. Removing a handler that is not attached does nothing.
            tmrTimer.Tick -= new EventHandler(timer_Tick);
            tmrTimer.Tick += new EventHandler(timer_Tick);
            tmrTimer.Start();            
        }
        

        /// <summary>
        /// Reset to the behaviour of timer_Tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Value starts at 0 and rises by 5 every 1.5 s. It reaches 100 after 20 ticks (30 s),
            // and the 21st tick (31.5 s) closes the window. Resetting to 0 and stopping the timer
            // leaves both ready for the next reset.
            if (this.prbDevRst.Value >= 100)
            {
                this.prbDevRst.Value = 0;
                this.tmrTimer.Stop();
                frmShowProgress.Close();               
             }
            else
            {               
              this.prbDevRst.Value += 5;
            }            
        }      

        /// <summary>
        /// Set the Start Alwyas View
        /// </summary>
        /// <param name="alwaysView"></param>
        public void SetStartAlwView(IAlwaysView alwaysView)
        {
            this.objAlwaysView = alwaysView;
        }

        internal void UpdateDisplay()
        {
            // The designer stores resource keys ("RESET", "EXTR_DEV_RST") in these Text
            // properties, and this call looks them up as keys. It expects the keys, not already
            // loaded text, to be in place.
            btnReset.Text = this.objAlwaysView.LoadResString(this.btnReset.Text);
            gbDeviceReset.Text = this.objAlwaysView.LoadResString(this.gbDeviceReset.Text);
        }

        /// <summary>
        /// Enables the reset button according to access rights.
        /// If the user does not have access rights or the FDT lock is set, then the button is disabled.
        /// </summary>
        internal void CheckAccess()
        {
            // The button is enabled only when there is no FDT lock and the user level is
            // OPERATOR_OR_SERVICE or SUPERVISOR. Every other level is locked out.
            if (this.objAlwaysView.GetFDTLockStatus || (this.objAlwaysView.UserLevel != SV4USER.OPERATOR_OR_SERVICE
               && this.objAlwaysView.UserLevel != SV4USER.SUPERVISOR))
            {
                this.btnReset.Enabled = false;
            }
            else
            {
                this.btnReset.Enabled = true;                
            }           
        }

        #region "IResource inteface implementation"

        /// <summary>
        /// Provides the icon, which is identified by the string
        /// ResourceID.
        /// </summary>
        /// <param name="ResourceId">The ID of the icon to be provided by the
        /// IResource implementer.</param>
        /// <returns>Returns the icon, which is identified by the string
        /// ResourceID. The return value is an OLE picture object structure
        /// (OCX standard).</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return (Icon)this.objAlwaysView.LoadResIcon(ResourceId);
        }

        /// <summary>
        /// Provides an image from the resource file.
        /// </summary>
        /// <param name="ResourceId">The ID of the image to be provided by the
        /// IResource implementer.</param>
        /// <returns>Returns the image, which is identified by the string
        /// ResourceID. The return value is an OLE picture object structure
        /// (OCX standard).</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            return (Image)this.objAlwaysView.LoadResImage(ResourceId);
        }

        /// <summary>
        /// Gets the resource text from Resource Manager.
        /// </summary>
        /// <param name="ResourceId">The ID of the string to be provided by the
        /// IResource implementer.</param>
        /// <returns>Returns the string, which is identified by the string
        /// ResourceID. The return value is a String type.</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {

            // Returns null until SetStartAlwView has supplied the always view. The other members
            // use objAlwaysView without this check, so it must be set first.
            if (this.objAlwaysView == null)
            {
                return null;
            }

            return this.objAlwaysView.LoadResString(ResourceId);

        }

        /// <summary>
        /// Indicates the MMSC that it is started from easy setup
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {

        }

        /// <summary>
        /// Property to idenitify Applet launch in MDI mode 
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set { }
        }
        /// <summary>
        /// Perform the Audit Trail variable Event 
        /// </summary>
        /// <param name="ParameterName">Name of the Object</param>
        /// <param name="ChangedFrom">Highlight the value from which is to be changed</param>
        /// <param name="ChangedTo">Highlight the value to which it has been changed</param>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Left blank intentionally as you do not perform any action
        }

        /// <summary>
        /// Update the data state of the object
        /// </summary>
        /// <param name="ObjectName">Gets the Name of the object</param>
        /// <param name="ParameterState">State of the data</param>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            // Intentionally left blank
        }

        /// <summary>
        /// Updating the Next button clicked in easy setup
        /// </summary>
        /// <param name="NextControlIndex">Next control index</param>
        /// <param name="IsLastControl">It is last control or not</param>
        /// <param name="IsError">Is there any error while clicking on Next button</param>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            // Intentionally left blank
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDeviceReset = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.dtgLblCmbUnit1 = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.gbDeviceReset.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDeviceReset
            // 
            this.gbDeviceReset.Controls.Add(this.btnReset);
            this.gbDeviceReset.Controls.Add(this.dtgLblCmbUnit1);
            this.gbDeviceReset.Location = new System.Drawing.Point(18, 13);
            this.gbDeviceReset.Name = "gbDeviceReset";
            this.gbDeviceReset.Size = new System.Drawing.Size(534, 58);
            this.gbDeviceReset.TabIndex = 1;
            this.gbDeviceReset.TabStop = false;
            this.gbDeviceReset.Text = "EXTR_DEV_RST";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(391, 19);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(122, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "RESET";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // dtgLblCmbUnit1
            // 
            this.dtgLblCmbUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLblCmbUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLblCmbUnit1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLblCmbUnit1.CaptionLabel = "EXTR_DEV_RST";
            this.dtgLblCmbUnit1.CaptionUnit = null;
            this.dtgLblCmbUnit1.ComboWidth = 200;
            this.dtgLblCmbUnit1.CycleTimeCombo = 0;
            this.dtgLblCmbUnit1.DataSource = null;
            this.dtgLblCmbUnit1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.dtgLblCmbUnit1.DropDownHeight = 106;
            this.dtgLblCmbUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtgLblCmbUnit1.DropDownWidth = 100;
            this.dtgLblCmbUnit1.Editable = true;
            this.dtgLblCmbUnit1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.dtgLblCmbUnit1.FormatInfo = null;
            this.dtgLblCmbUnit1.FormattingEnabled = true;
            this.dtgLblCmbUnit1.IntegralHeight = true;
            this.dtgLblCmbUnit1.ItemHeight = 13;
            this.dtgLblCmbUnit1.LabelTextId = "EXTR_DEV_RST";
            this.dtgLblCmbUnit1.LeftCombo = 130;
            this.dtgLblCmbUnit1.LeftLabel = 0;
            this.dtgLblCmbUnit1.LeftUnit = 336;
            this.dtgLblCmbUnit1.Location = new System.Drawing.Point(8, 21);
            this.dtgLblCmbUnit1.MaxDropDownItems = 8;
            this.dtgLblCmbUnit1.MaxLength = 0;
            this.dtgLblCmbUnit1.Name = "dtgLblCmbUnit1";
            this.dtgLblCmbUnit1.ObjectNameCombo = "PB__FACTORY_RESET";
            this.dtgLblCmbUnit1.ObjectNameUnit = "";
            this.dtgLblCmbUnit1.RegisterStatusCombo = false;
            this.dtgLblCmbUnit1.RegisterStatusUnit = false;
            this.dtgLblCmbUnit1.SelectedIndex = -1;
            this.dtgLblCmbUnit1.SelectedItem = null;
            this.dtgLblCmbUnit1.SelectedValue = null;
            this.dtgLblCmbUnit1.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Normal;
            this.dtgLblCmbUnit1.ShowIcon = true;
            this.dtgLblCmbUnit1.Size = new System.Drawing.Size(330, 21);
            this.dtgLblCmbUnit1.Sorted = false;
            this.dtgLblCmbUnit1.SuppressResize = true;
            this.dtgLblCmbUnit1.TabIndex = 0;
            this.dtgLblCmbUnit1.ToolTipIcon = null;
            this.dtgLblCmbUnit1.ToolTipText = "";
            this.dtgLblCmbUnit1.UnitTextId = "";
            this.dtgLblCmbUnit1.VisibleLabel = true;
            this.dtgLblCmbUnit1.VisibleUnit = false;
            this.dtgLblCmbUnit1.WidthLabel = 100;
            this.dtgLblCmbUnit1.WidthUnit = 29;
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(41, 82);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(40, 12);
            this.dtgCtrlItemHandler1.TabIndex = 6;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // DeviceReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.gbDeviceReset);
            this.Name = "DeviceReset";
            this.Size = new System.Drawing.Size(565, 116);
            this.gbDeviceReset.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
