/*
 * Provides a settings panel for one device parameter, the ident number selector, which a user can
 * change and apply or reset to 1; after a profile read it shows a timed restart dialog and then
 * reconnects. The host must pass its IAlwaysView through SetStartAlwaysViewObject before
 * SetAppletItemManagRef. That method builds the item collection, registers the parameter and the
 * item handler, and then sets button access and subscribes to OnProfileRead on the UI thread.
 * Apply and reset both commit through the item handler and may start the "WRITE_PNO_ID" sequence.
 * The progress form, bar and timer are single fields reused on every profile read.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Globalization;
using System.Drawing;
namespace BRALAVIK
{
    public sealed partial class PNO_ID : UserControl, IView, IResource
    {
        #region ivariables
        private const string COMPONENT_NAME = "DRAVEVIO DTM TTX300 PA - Extras-PNO_ID";
        private DTGSVItems objSvItems;
        private IAlwaysView objAlwaysView;
        private IDlg objDlg;
        internal CultureInfo objCurrentCulture;
        private GeneralCodes rc;
        internal bool blnConnect = false;
        /// <summary>
        /// Created once with the control and reused each time the restart dialog is shown, so the
        /// bar and timer keep their settings between runs.
        /// </summary>
        ProgressBar prbDevRst = new ProgressBar();
        Timer tmrTimer = new Timer();
        Form frmShowProgress = new Form();        
        #endregion

        #region Constructor
        public PNO_ID()
        {
            InitializeComponent();
        }
        #endregion

        #region Implementation of Interface IView
        /// <summary>
        /// Disposes the item collection only if SetAppletItemManagRef has created it.
        /// </summary>
        ViewResult IView.Destroy()
        {
            //Destory all remaining objects.
            if (objSvItems != null)
            {
                objSvItems.Dispose();
            }
            return ViewResult.VW_S_OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.VW_S_OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.VW_S_OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // objAlwaysView is dereferenced here, so SetStartAlwaysViewObject must already have
            // been called.
            objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);
            objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
           
            this.dtgCtrlItemHandler1.Register(clsAppletItemManager, (this));
            objDlg = Dlg.GetInstance;
           
            // A failed registration is only logged; setup continues, and later reads or writes of
            // this item depend on what the item collection does with an unregistered name.
            if (objSvItems.Register(DataTypeId.CP_DL_UINT8, "PB__IDENT_NUMBER_SELECTOR", true, DTGSVItemType.SVItemTypeVariable) == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_PB_IDENT_NUMBER_SELECTOR");
            }

            
            // CheckAccess touches buttons, so it is posted to the UI thread when called from
            // another thread; BeginInvoke does not wait, so this method may return before access
            // is set.
            if (this.InvokeRequired)
            {
                System.Windows.Forms.MethodInvoker invoker = delegate()
                {
                    CheckAccess();                    
                };
                this.BeginInvoke(invoker);
            }
            else
            {
                CheckAccess();                
            }
            
            return ViewResult.VW_S_OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.VW_S_OK;
        }
        #endregion

        internal void CheckAccess()
        {
            // Both buttons are enabled only when the FDT lock is off and the user role is service
            // or engineer; any other role or a set lock disables them.
            if (objAlwaysView.GetFDTLockStatus || (objAlwaysView.UserLevel != SV4USER.ROLE_SERVICE && objAlwaysView.UserLevel != SV4USER.ROLE_ENGINEER))
            {
                btnResetToDefault.Enabled = false;
                btnApply.Enabled = false;
            }
            else
            {
                btnResetToDefault.Enabled = true;
                btnApply.Enabled = true;
            }            

            // Each call adds one more subscription; UnRegisterEvents removes one.
            objAlwaysView.OnProfileRead += new EventHandler<EventArgs>(objAlwaysView_OnProfileRead);
        }

        void objAlwaysView_OnProfileRead(object sender, EventArgs e)
        {
            // The restart dialog is shown only when the device is not write-protected.
            if (!objAlwaysView.IsWriteProtcted)
            {                
                if (this.InvokeRequired)
                {                   
                    System.Windows.Forms.MethodInvoker invoker = delegate()
                    {
                        ShowProgress();      
                    };
                    // EndInvoke blocks the raising thread until ShowProgress returns, which
                    // happens only after the modal dialog is closed by timer_Tick, about 21
                    // seconds later.
                    IAsyncResult res = this.BeginInvoke(invoker);
                    this.EndInvoke(res);
                }
                else
                {
                    ShowProgress();
                }    
            }            
        }

        internal void UnRegisterEvents()
        {
            objAlwaysView.OnProfileRead -= new EventHandler<EventArgs>(objAlwaysView_OnProfileRead);            
        }
        private void btnApply_Click(object sender,EventArgs e)
        {
            DataState dataSt = dtgCtrlItemHandler1.ControlDataModifiedStatus();

            // Only DATA_DIRTY is handled; for any other state the click does nothing.
            switch (dataSt)
            {
                case DataState.DATA_DIRTY:
                    {
                        // Online, the change is committed and the write sequence started only
                        // after the user confirms; offline, the change is committed without a
                        // prompt or a sequence.
                        if (objAlwaysView.IsConnected)
                        {
                            if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("PNO_ID_WRITE_MESSAGE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, objAlwaysView.LoadResString("PNO_ID_CHANGE"), "", 0) == DialogResult.OK)
                            {
                                dtgCtrlItemHandler1.CommitDataChanges();

                                objAlwaysView.StartSequence("WRITE_PNO_ID", true);
                                if (rc != GeneralCodes.RC_OK)
                                {
                                    DebugTrace.LogError("PNO_ID", " Error in Starting Sequence PNO_ID");
                                }
                            }
                        }
                        else
                        {
                            dtgCtrlItemHandler1.CommitDataChanges();
                        }
                        break;
                    }
            }
        }

        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            // The current value is parsed with the culture taken from the host's country code, so
            // a value formatted for that culture converts correctly.
            double result = Convert.ToDouble(objSvItems.GetItemCurrentValue("PB__IDENT_NUMBER_SELECTOR"), objCurrentCulture.NumberFormat);
            // If the selector is already 1, nothing is asked or written.
            if (result != 1)
            {
                if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("PNO_ID_RESET_MESSAGE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, objAlwaysView.LoadResString("PNO_ID_DEFAULT"), "", 0) == DialogResult.OK)
                {
                    rc = objSvItems.PutItemValue("PB__IDENT_NUMBER_SELECTOR", 1);
                    dtgCtrlItemHandler1.CommitDataChanges();
                    
                    // The write sequence starts only if putting the value 1 succeeded.
                    if (rc == GeneralCodes.RC_OK)
                    {
                        objAlwaysView.StartSequence("WRITE_PNO_ID", true);                        
                    }     
                }
            }
        }
        private void startTimer()
        {
            tmrTimer.Interval = 1000; //for every 1000 millisec method will be called once
            // Removing the handler before adding it leaves exactly one Tick subscription, however
            // often the dialog is shown.
            tmrTimer.Tick -= new EventHandler(timer_Tick);
            tmrTimer.Tick += new EventHandler(timer_Tick);
            tmrTimer.Start();
        }

        private void ShowProgress()
        {
            //New Progress Bar            
            frmShowProgress.Size = new Size(250, 100);
            frmShowProgress.BackColor = Color.FromArgb(240, 240, 240);
            frmShowProgress.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // A new label is created on each call and added to the reused form.
            Label lblDevReset = new Label();
            lblDevReset.Text = objAlwaysView.LoadResString("DEV_RESTART");

            lblDevReset.AutoSize = true;
            lblDevReset.Font = new Font(FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            frmShowProgress.Controls.Add(lblDevReset);
            lblDevReset.Location = new Point(8, 20);
            prbDevRst.Location = new Point(8, 50);
            frmShowProgress.Controls.Add(prbDevRst);
            prbDevRst.Maximum = 100;
            prbDevRst.Minimum = 0;
            prbDevRst.Step = 5;
            prbDevRst.Value = 0;
            prbDevRst.Style = ProgressBarStyle.Blocks;
            prbDevRst.Size = new Size(200, 20);
            frmShowProgress.BringToFront();
            frmShowProgress.ControlBox = false;
            frmShowProgress.Text = objAlwaysView.LoadResString("PNO_ID_SETTING");
            frmShowProgress.TopMost = true;
            frmShowProgress.StartPosition = FormStartPosition.CenterParent;
            startTimer();
            // ShowDialog blocks here; the forms timer still ticks through the modal message loop,
            // and timer_Tick closes the form when the bar is full.
            frmShowProgress.ShowDialog();  

        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // With Step 5 and a 1000 ms interval the bar goes 0, 5, … 100 over 20 ticks; the 21st
            // tick sees 100, resets the bar, stops the timer and closes the form, so the dialog
            // lasts about 21 seconds.
            if (prbDevRst.Value >= 100)
            {
                prbDevRst.Value = 0;
                tmrTimer.Stop();   
                frmShowProgress.Close();
                // The reconnect is skipped when blnConnect is true.
                if (!blnConnect)
                {
                    objSvItems.Connect("");
                }
            }
            else
            {
                prbDevRst.Value = prbDevRst.Value + 5;
            }           
        }
        /// <summary>
        /// Must be called before SetAppletItemManagRef and before any member that uses
        /// objAlwaysView.
        /// </summary>
        public void SetStartAlwaysViewObject(IAlwaysView alwaysView)
        {
            objAlwaysView = alwaysView;
        }

        internal void UpdateDisplay()
        {
            // The designer texts such as "APPLY" serve as resource keys and are replaced by the
            // loaded strings; after one call the texts are no longer keys.
            btnResetToDefault.Text = objAlwaysView.LoadResString(btnResetToDefault.Text);
            btnApply.Text = objAlwaysView.LoadResString(btnApply.Text);
            gbPNO_ID.Text = objAlwaysView.LoadResString(gbPNO_ID.Text);
        }

        #region Implementation of Interface IResource
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // No null check here, unlike GetTextFromResource, so objAlwaysView must be set before
            // icons are requested.
            return (Icon)objAlwaysView.LoadResIcon(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return (Image)objAlwaysView.LoadResImage(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            // Returns null instead of throwing when the host view has not been set yet.
            if (objAlwaysView != null)
            {
                return objAlwaysView.LoadResString(ResourceId);
            }
            else
            {
                return null;
            }
        }
       
        /// <summary>
        /// The remaining IResource members are empty: launch-mode hints, audit-trail events,
        /// data-state updates and easy-setup navigation have no effect on this control.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {

        }
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {                       
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {

        }
        #endregion

        
    }
}
