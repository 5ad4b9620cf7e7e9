/*
 * A WinForms user control shows a device's condensed and expanded status support and enable bits,
 * edits three protocol feature bits, and picks a profile ID. A host drives it through IView.
 * SetAppletItemManagRef builds the item collection and sequence manager, registers the items,
 * fills the status boxes and subscribes to WRITE_PROFILE_ID. NotifyChanged routes item changes
 * either to the UI thread or to a matching sequence. After an OEM login, READ_EXT_FEATURE loads
 * the feature bitmask, and each checkbox edit writes it back through WRITE_EXT_FEATURE. Apply
 * starts WRITE_PROFILE_ID, whose completion shows a timed modal progress window and then
 * reconnects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
namespace BRALAVIK
{
	public sealed class WinAdvSettings : UserControl, DRAVEVIO.DTM500.Library.IView
	{		
		#region Global Variables declaration
		/// <summary>
		/// Used as the log tag and, through LoadResString, as the resource key for the title of the
		/// invalid-login message box.
		/// </summary>
		private const string COMPONENT_NAME = "PARAMETERIZE_ADV_SETTINGS";
		private DRAVEVIO.DTM500.Library.DTGSVItems          objDtgItems;
	    private IAlwaysView			                  objAlwysView;
		private DRAVEVIO.DTM500.Library.DTGSequenceManager objSequenceManager;
		private DRAVEVIO.DTM500.Library.DTGSequence		  objSeqExtEnabFeat;
        private DRAVEVIO.DTM500.Library.DTGSequence        objSeqProfileId; 
        /// <summary>
        /// Replaced by the array read in SetStatusSupported; only element 0 is tested, with bit
        /// 0x01 for condensed and 0x02 for expanded.
        /// </summary>
        private int[]                                 intarrFeatureSupp= new int[4];
        private int[]                                 intarrFeatureEnab = new int[4];
		private CultureInfo							  objCurrentCulture;
		/// <summary>
		/// Working copy of the DP_ENABLED_FEATURES_PROT bitmask: 0x01 is chkCheckCfg, 0x02 is
		/// chkSetPrm and 0x04 is chkAddConfRes. SetEnabFeaturesProt loads it, and each checkbox
		/// handler changes one bit and writes the whole value back.
		/// </summary>
		private int									  intEnabFeat;
		private DRAVEVIO.DTM500.Library.IDlg               objDlg;
		/// <summary>
		/// Set when READ_EXT_FEATURE reaches FORCED, so that the NOP state that follows is treated
		/// as the end of that read and not as an idle notification.
		/// </summary>
		private bool								  blnReadActive=false;
        /// <summary>
        /// This class only reads the flag. It decides whether the profile selector can be enabled
        /// and whether Connect("") runs after a profile change.
        /// </summary>
        internal bool                                 blnConnect=false;
        private IRegUnregister                        objRegUnReg;
        /// <summary>
        /// Guards the Adjust call, so a NOP notification raised while Adjust is running does not
        /// start a second adjust.
        /// </summary>
        private Boolean                               blnAdjustActive = false;
        /// <summary>
        /// Set on STARTED of WRITE_PROFILE_ID, so that only a NOP following a start triggers the
        /// restart progress window.
        /// </summary>
        private Boolean                               blnWriteActive  = false;
        private GeneralCodes                          rc;
	    /// <summary>
	    /// The progress bar, timer and form are created once with the control and reused by
	    /// ShowProgress for every profile change.
	    /// </summary>
	    private ProgressBar				              prbDevRst = new ProgressBar();
        private System.Windows.Forms.Timer            tmrTimer = new System.Windows.Forms.Timer();
        private Form                                  frmShowProgress = new Form();
        private System.ComponentModel.IContainer      components = null;
        private GroupBox                              gbWinAdvSettings;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit      dtgLCUprofileIDSelector;
        private CheckBox                              chkExpandEnab;
        private CheckBox                              chkExpandSupp;
        private CheckBox                              chkCondEnab;
        private CheckBox                              chkCondSupp;
        private Label                                 lblEnabled;
        private Label                                 lblSupported;
        private Label                                 lblExpandStatus;
        private Label                                 lblCondensedStatus;
        private RadioButton                           rdoExpanded;
        private CheckBox                              chkAddConfRes;
        private CheckBox                              chkSetPrm;
        private CheckBox                              chkCheckCfg;
        private RadioButton                           rdoCondensed;
        internal Button                               btnApply;
		#endregion
		#region Constructor/Destructor
		public WinAdvSettings()
		{
			InitializeComponent();
		}
		#endregion
		#region Interface Members Definition
		/// <summary>
		/// Disposes only the item collection. The sequences and the progress form are left as they
		/// are.
		/// </summary>
		ViewResult IView.Destroy()
		{
			if(this.objDtgItems!=null)
				objDtgItems.Dispose();
			return ViewResult.OK;
		}
		
		ViewResult IView.Hide()
		{
			return ViewResult.OK;
		}

		ViewResult IView.NotifyChanged(int lAppletItemHandle,bool bShadowValue, int lStateInfo, int lUserlong)
		{
			try
			{   	
				#region Active Service Set 
				// Any notification with the value 16 set in lStateInfo is acknowledged and
				// ignored. For example, 0x14 returns OK here, while 0x04 goes on to the item
				// lookup.
				if((lStateInfo & 16)>0 )
				{
					return ViewResult.OK;
				}
				#endregion
				#region SVD'S  Check
				if(this.objDtgItems == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
					return ViewResult.Fail;
				}
				
				// An unknown handle, or an item without a name, fails the notification.
				DTGSVItem objSVD =this.objDtgItems.GetItemByHandle(lAppletItemHandle);
				if(objSVD==null || objSVD.ItemName ==null)
				{
					DebugTrace.LogError(COMPONENT_NAME,"Failed to retrieve any items using DTGSVItem ");
					return ViewResult.Fail;
				}
				object objCurrentValue = this.objDtgItems.GetItemCurrentValue(objSVD);
				#endregion
				switch(objSVD.ItemName)
				{
                    // A change of the ident number selector re-evaluates whether the profile
                    // selector and Apply are usable. BeginInvoke queues that call onto the
                    // control's thread when the notification arrives on another thread.
                    case "PB__IDENT_NUMBER_SELECTOR":
                        if (this.InvokeRequired)
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                this.SetPNOIDSel_Active();
                            });
                        else
                            this.SetPNOIDSel_Active();
						break;					
                    default:
                        // Event items are forwarded to the sequence registered under the same
                        // identifier, with the current value, state bits and shadow flag. Items
                        // with no matching sequence are dropped.
                        if (objSVD.ItemType == DTGSVItemType.DTG_SVI_TYPE_ITEM_EVENTS)
                        {
                            DRAVEVIO.DTM500.Library.DTGSequence objSequence = objSequenceManager.GetSequenceByIdentifier(objSVD.ItemName);
                            if (objSequence != null)
                                objSequence.RaiseEvent(objSVD.ItemName, objCurrentValue, lStateInfo, bShadowValue);
                        }
                        break;
				}
				
				return ViewResult.OK;	
			}
			catch(Exception exp)
			{
				// Exceptions are logged but reported as OK, so the host does not see a failed
				// notification.
				DebugTrace.LogError("WinAdvSettings","Exception:"+exp.Message + exp.StackTrace);
				return ViewResult.OK;
			}
		}
		
		ViewResult IView.SetAppletItemManagRef(int lViewHandle,IAppletItemManager clsAppletItemManager)
		{
			try
			{
				this.objDtgItems                = new DRAVEVIO.DTM500.Library.DTGSVItems(clsAppletItemManager, lViewHandle);
				this.objSequenceManager			= new DRAVEVIO.DTM500.Library.DTGSequenceManager(this.objDtgItems);
				objDlg							= DRAVEVIO.DTM500.Library.Dlg.GetInstance;
				// objAlwysView must already be set through SetAlwaysViewObject. Otherwise the
				// resulting NullReferenceException is caught below and the method returns Fail.
				objCurrentCulture				= new CultureInfo(objAlwysView.GetCountryCode);						

				#region SVD'S Registration

				// Registration failures are only logged. Setup continues with the remaining items.
				if(this.objDtgItems.Register(DataTypeId.INT32,"PB__FEATURE__Supported",true, DTGSVItemType.DTG_SVI_TYPE_CURRENT_VALUE) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_OPER_FEATURES_SUPPORTED");
				}

				if(this.objDtgItems.Register(DataTypeId.INT32,"PB__FEATURE__Enabled",true, DTGSVItemType.DTG_SVI_TYPE_CURRENT_VALUE) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_OPER_FEATURES_ENABLED");
				}
				
				if(this.objDtgItems.Register(DataTypeId.INT8,"STATUS_SUPPORTED",false, DTGSVItemType.DTG_SVI_TYPE_CURRENT_VALUE) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_STATUS_SUPPORTED");
				}

				if(this.objDtgItems.Register(DataTypeId.INT16,"DP_ENABLED_FEATURES_PROT",true, DTGSVItemType.DTG_SVI_TYPE_CURRENT_VALUE) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_DP_ENABLED_FEATURES_PROT");
				}

                if(this.objDtgItems.Register(DataTypeId.INT16,"PB__IDENT_NUMBER_SELECTOR",true, DTGSVItemType.DTG_SVI_TYPE_CURRENT_VALUE) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_PB_IDENT_NUMBER_SELECTOR");
                }

				#endregion
				// Reads the two feature items registered above, so it must run after their
				// registration.
				if(this.InvokeRequired)
					this.BeginInvoke((MethodInvoker)delegate
					{
						this.SetStatusSupported();
					});
				else
					this.SetStatusSupported();
                // The handler attached here is removed again by UnRegisterEvents.
                objSeqProfileId = objSequenceManager.RegisterSequence("WRITE_PROFILE_ID", 0);
                objSeqProfileId.SequenceStateChanged += new EventHandler<DRAVEVIO.DTM500.Library.SequenceStateEventArgs>(objSeqProfileId_SequenceStateChanged);  
				return ViewResult.OK;
			}
			catch(NullReferenceException e) 
			{
				// Only NullReferenceException is caught. Other exceptions propagate to the host.
				DebugTrace.LogError(COMPONENT_NAME,"Exception Occured in Win Adv Settings :" + e.Message);
				DebugTrace.LogError(COMPONENT_NAME,"Stack Trace :" + e.StackTrace);
				return ViewResult.Fail;
			}
		} 

		ViewResult IView.Show()
		{
			return ViewResult.OK;
		}
		#endregion 
		#region Enable and Disable Check Boxes
		/// <summary>
		/// Affects only the three editable protocol feature boxes, not the four read-only status
		/// boxes.
		/// </summary>
		internal void EnableDisableChecBoxes(bool enableState)
		{
			chkAddConfRes.Enabled = enableState;
			chkSetPrm.Enabled = enableState;
			chkCheckCfg.Enabled = enableState;
		}
		#endregion	
		#region SVD Handling
		/// <summary>
		/// Clears and disables the four status boxes first, then checks them from element 0 of each
		/// array. For example, a supported value of 3 checks both support boxes, and an enabled
		/// value of 2 checks only the expanded-enabled box.
		/// </summary>
		private void SetStatusSupported()
		{
            Enable_DisableCheck(false, false);
			intarrFeatureSupp = (int[])this.objDtgItems.GetItemCurrentValue("PB__FEATURE__Supported",true);
			intarrFeatureEnab = (int[])this.objDtgItems.GetItemCurrentValue("PB__FEATURE__Enabled", true);
			chkCondSupp.Checked = ( (intarrFeatureSupp[0] & 0x01) == 0x01 ? true : false );
			chkExpandSupp.Checked = ( (intarrFeatureSupp[0] & 0x02) == 0x02 ? true : false );
			chkCondEnab.Checked = ( (intarrFeatureEnab[0] & 0x01) == 0x01 ? true : false );
			chkExpandEnab.Checked = ( (intarrFeatureEnab[0] & 0x02) == 0x02 ? true : false );
		}
		#endregion
		#region Set Always View
		public void SetAlwaysViewObject(IAlwaysView objAlwaysView)
		{
			this.objAlwysView = objAlwaysView;
		}
		#endregion
        #region Enable_DisableCheck
        /// <summary>
        /// Sets the enabled and checked state of all four status boxes to the same pair of values.
        /// </summary>
        private void Enable_DisableCheck(bool enable, bool check)
        {
            chkCondSupp.Enabled = enable;
            chkCondEnab.Enabled = enable;
            chkExpandSupp.Enabled = enable;
            chkExpandEnab.Enabled = enable;
            chkCondEnab.Checked = check;
            chkCondSupp.Checked = check;
            chkExpandEnab.Checked = check;
            chkExpandSupp.Checked = check;
        }
        #endregion 
		#region Refresh Resource Strings
		/// <summary>
		/// Each control's current Text is used as the resource key, and the result replaces it. A
		/// null view leaves every text unchanged.
		/// </summary>
		public void RefreshStrings(IAlwaysView objAlwaysView)			
		{
			if(objAlwaysView!=null)
			{
				this.gbWinAdvSettings.Text= objAlwaysView.LoadResString(this.gbWinAdvSettings.Text);
				this.lblCondensedStatus.Text= objAlwaysView.LoadResString(this.lblCondensedStatus.Text);
				this.lblEnabled.Text= objAlwaysView.LoadResString(this.lblEnabled.Text);
				this.lblExpandStatus.Text= objAlwaysView.LoadResString(this.lblExpandStatus.Text);
				this.lblSupported.Text= objAlwaysView.LoadResString(this.lblSupported.Text);
				this.rdoExpanded.Text= objAlwaysView.LoadResString(this.rdoExpanded.Text);
				this.rdoCondensed.Text= objAlwaysView.LoadResString(this.rdoCondensed.Text);
				this.chkAddConfRes.Text= objAlwaysView.LoadResString(this.chkAddConfRes.Text);
				this.chkCheckCfg.Text= objAlwaysView.LoadResString(this.chkCheckCfg.Text);
				this.chkSetPrm.Text= objAlwaysView.LoadResString(this.chkSetPrm.Text);
                // Rebuilds the culture used by later numeric conversions of item values.
                objCurrentCulture = new CultureInfo(objAlwysView.GetCountryCode);
				this.btnApply.Text = objAlwaysView.LoadResString(this.btnApply.Text);
			}
		}
		#endregion
		#region Set Enable Features Prot
		private void SetEnabFeaturesProt()
		{
			// Example: a value of 5 checks chkCheckCfg and chkAddConfRes and clears chkSetPrm.
			// Setting Checked to a different value raises CheckedChanged, so loading can run the
			// write handlers below.
			intEnabFeat = Convert.ToInt32(this.objDtgItems.GetItemCurrentValue("DP_ENABLED_FEATURES_PROT",true),objCurrentCulture.NumberFormat);
			this.chkCheckCfg.Checked = ( (intEnabFeat & 0x01) == 0x01  ?true:false );
			this.chkSetPrm.Checked = ( (intEnabFeat & 0x02) == 0x02 ? true : false );
			this.chkAddConfRes.Checked = ( (intEnabFeat & 0x04) == 0x00 ? false : true );
		}
		#endregion
		#region OEM Login Check
		internal bool CheckLogin()
		{
			// OK registers READ_EXT_FEATURE, subscribes to it and forces it, then returns true
			// whatever Force returned. No shows an error box and returns false. Any other result
			// returns false without a message.
			DialogResult drLogin =  objDlg.DTGInputDlgForOEM();
            if (drLogin == DialogResult.OK)
            {
                objSeqExtEnabFeat = this.objSequenceManager.RegisterSequence("READ_EXT_FEATURE", 0);
                objSeqExtEnabFeat.SequenceStateChanged += new EventHandler<DRAVEVIO.DTM500.Library.SequenceStateEventArgs>(objSeqExtEnabFeat_SequenceStateChanged);
                rc = objSeqExtEnabFeat.Force();
                return true;
            }
            else if (drLogin == DialogResult.No)
            {
                objDlg.DTGMessageBox(objAlwysView.LoadResString("OEM_INVALID_LOGIN"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0,objAlwysView.LoadResString(COMPONENT_NAME), "", 0);
                return false;
            }
            return false;			
		}		
		#endregion	
		#region StartTimer
		private void startTimer()
		{
            // Ticks once per second. The handler is removed before it is added, so repeated calls
            // leave exactly one handler attached. At 5 per tick, the bar reaches 100 after 20
            // ticks and closes on the 21st.
            tmrTimer.Interval = 1000;
            tmrTimer.Tick -= new EventHandler(timer_Tick);
			tmrTimer.Tick += new EventHandler(timer_Tick);
            tmrTimer.Start();
		}
		#endregion
        #region SetPNOIDSel_Active
        internal void SetPNOIDSel_Active()
        {
            // Enables the selector and Apply only when the selector item is 0 and blnConnect is
            // true. Any other value, or a disconnected state, disables both.
            double pnoid = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__IDENT_NUMBER_SELECTOR"), objCurrentCulture.NumberFormat);
            if(pnoid == 0 && blnConnect)
            {              
                this.dtgLCUprofileIDSelector.Enabled = true;
                this.btnApply.Enabled = true;
            }
            else
            {
                this.dtgLCUprofileIDSelector.Enabled = false;
                this.btnApply.Enabled = false; 
            }

        }
        #endregion
        #region UnRegisterEvents
        internal void UnRegisterEvents()
        {
            // Requires SetAppletItemManagRef to have registered objSeqProfileId. The read sequence
            // is only unhooked if CheckLogin has created it.
            this.objSeqProfileId.SequenceStateChanged -= new EventHandler<DRAVEVIO.DTM500.Library.SequenceStateEventArgs>(objSeqProfileId_SequenceStateChanged);
            if (this.objSeqExtEnabFeat != null)
                this.objSeqExtEnabFeat.SequenceStateChanged -= new EventHandler<DRAVEVIO.DTM500.Library.SequenceStateEventArgs>(objSeqExtEnabFeat_SequenceStateChanged);
        }
        #endregion
        #region Sequence State Changed Events
        private void objSeqExtEnabFeat_SequenceStateChanged(object sender, DRAVEVIO.DTM500.Library.SequenceStateEventArgs e)
		{
			try
			{
				// FORCED only marks the read as active and returns without acknowledging the
				// state.
				if (e.SeqState==DRAVEVIO.DTM500.Library.Sequence.FORCED)
				{
					blnReadActive = true;
					return;
				}
				else if (e.SeqState ==DRAVEVIO.DTM500.Library.Sequence.NOP && blnReadActive==true && blnAdjustActive==false)
				{
					blnAdjustActive = true;
					// Adjust runs before the checkboxes are loaded, so SetEnabFeaturesProt reads
					// the value the read produced.
					rc=objSeqExtEnabFeat.Adjust();
					blnAdjustActive = false;
					blnReadActive = false;
					if (this.InvokeRequired)
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            this.SetEnabFeaturesProt();
                        });
                    else
					    this.SetEnabFeaturesProt();
				}

				// Every non-NOP state is acknowledged with COMPLETED. The catch does the same, so
				// the sequence is released even after an error.
				if (e.SeqState!=DRAVEVIO.DTM500.Library.Sequence.NOP)
					objSeqExtEnabFeat.DOAction(DRAVEVIO.DTM500.Library.Sequence.COMPLETED);
			}
			catch (Exception)
			{
				
				if (e.SeqState!=DRAVEVIO.DTM500.Library.Sequence.NOP)
					objSeqExtEnabFeat.DOAction(DRAVEVIO.DTM500.Library.Sequence.COMPLETED);
			}
		}
        #endregion
        #region Check Boxes Events
        /// <summary>
        /// Example: with intEnabFeat at 6, checking sets it to 7, and unchecking gives 7 &amp; 0xFE
        /// = 6. The clear masks also keep only the low eight bits, so 0x105 &amp; 0xFE gives 0x04.
        /// </summary>
        private void chkCheckCfg_CheckedChanged(object sender, EventArgs e)
		{
			if (chkCheckCfg.Checked)
			{
				intEnabFeat= intEnabFeat | 0x01;
				rc=objDtgItems.PutItemValue("DP_ENABLED_FEATURES_PROT",intEnabFeat);
			}
			else
			{
				intEnabFeat = Convert.ToInt32((intEnabFeat & 0xFE));
				rc = objDtgItems.PutItemValue("DP_ENABLED_FEATURES_PROT",intEnabFeat);
			}
			// The write sequence starts after every change, whatever PutItemValue returned.
			rc= objAlwysView.StartSequence("WRITE_EXT_FEATURE",false);
		}
		
		private void chlSetPrm_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSetPrm.Checked)
			{
				intEnabFeat= intEnabFeat | 0x02;
				rc=objDtgItems.PutItemValue("DP_ENABLED_FEATURES_PROT",intEnabFeat);
			}
			else
			{
				intEnabFeat = Convert.ToInt32((intEnabFeat & 0xFD));
				rc = objDtgItems.PutItemValue("DP_ENABLED_FEATURES_PROT",intEnabFeat);
			}
			rc= objAlwysView.StartSequence("WRITE_EXT_FEATURE",false);
		}

		private void chkAddConfRes_CheckedChanged(object sender, EventArgs e)
		{
			if (chkAddConfRes.Checked)
			{
				intEnabFeat= intEnabFeat | 0x04;
				rc=objDtgItems.PutItemValue("DP_ENABLED_FEATURES_PROT",intEnabFeat);
			}
			else
			{
				intEnabFeat = Convert.ToInt32((intEnabFeat & 0xFB));
				rc = objDtgItems.PutItemValue("DP_ENABLED_FEATURES_PROT",intEnabFeat);
			}
			rc= objAlwysView.StartSequence("WRITE_EXT_FEATURE",false);
			// Of the three handlers, only this one logs a failed start of the write sequence.
			if (rc!=DRAVEVIO.DTM500.Library.GeneralCodes.OK)
			{
				DebugTrace.LogError(COMPONENT_NAME,"WRITE_EXT_FEATURE start failed");
			}
		}
        #endregion 
        #region objSeqProfileId_SequenceStateChanged
        private void objSeqProfileId_SequenceStateChanged(object sender, DRAVEVIO.DTM500.Library.SequenceStateEventArgs e)
        {
            try
            {
                // STARTED only marks the write as active and returns without acknowledging the
                // state.
                if (e.SeqState == DRAVEVIO.DTM500.Library.Sequence.STARTED)
                {
                    blnWriteActive = true;
                    return;
                }
                else if (e.SeqState == DRAVEVIO.DTM500.Library.Sequence.NOP && blnWriteActive == true)
                {
                    blnWriteActive = false;
                    // On a write-protected device, a finished write shows no progress window and
                    // triggers no reconnect.
                    if (!objAlwysView.IsWriteProtcted)
                    {
                        if (this.InvokeRequired)
                        {
                            // EndInvoke blocks the calling thread until the delegate finishes.
                            // Because ShowProgress shows a modal dialog, this waits until the
                            // timer closes the window.
                            this.EndInvoke(this.BeginInvoke((MethodInvoker)delegate
                            {
                                ShowProgress();
                            }));
                        }
                        else
                            ShowProgress();

                        if (!blnConnect)
                            objDtgItems.Connect("");
                    }
                  

                }
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.NOP)
                    objSeqProfileId.DOAction(DRAVEVIO.DTM500.Library.Sequence.COMPLETED);
            }
            catch (Exception)
            {

                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.NOP)
                    objSeqProfileId.DOAction(DRAVEVIO.DTM500.Library.Sequence.COMPLETED);
            }
        }
        #endregion 
        #region Button Click Event
        private void btnApply_Click(object sender, EventArgs e)
		{
            // A write-protected device gets a warning, and nothing is committed or started.
            if (objAlwysView.IsWriteProtcted)
            {
                objDlg.DTGMessageBox(objAlwysView.LoadResString("DEV_WRITE_PROTECTED"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwysView.LoadResString("WRITE_PROTECTION"), "", 0);
                return;
            }
            // Commits the combo's pending value before WRITE_PROFILE_ID starts. The sequence's
            // state changes then drive objSeqProfileId_SequenceStateChanged.
            this.objRegUnReg = (IRegUnregister)(this.dtgLCUprofileIDSelector);
            this.objRegUnReg.CommitParameterChange();

            rc = objAlwysView.StartSequence("WRITE_PROFILE_ID", false);
		}
        #endregion
        #region ShowProgress
        /// <summary>
        /// Lays out the reused form with a new label and the shared progress bar, starts the timer,
        /// then blocks in ShowDialog until timer_Tick closes the form.
        /// </summary>
        private void ShowProgress()
		{
            frmShowProgress.Size = new Size(250, 100);
			frmShowProgress.BackColor = Color.FromArgb(240,240,240);
            frmShowProgress.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Label lblDevReset = new Label();
			lblDevReset.Text = objAlwysView.LoadResString("DEV_RESTART");
			lblDevReset.AutoSize = true;
			lblDevReset.Font = new Font(FontFamily.GenericSansSerif, 10.0f, FontStyle.Bold);
            frmShowProgress.Controls.Add(lblDevReset);
			lblDevReset.Location = new Point(8,20);
			prbDevRst.Location = new Point(8,50);
            frmShowProgress.Controls.Add(prbDevRst);
			prbDevRst.Maximum = 100;
			prbDevRst.Minimum = 0;
			prbDevRst.Step = 5;
			prbDevRst.Value = 0;
			prbDevRst.Style = ProgressBarStyle.Blocks;
			prbDevRst.Size = new Size(200,20);
            frmShowProgress.BringToFront();
            frmShowProgress.ControlBox = false;
            frmShowProgress.Text = objAlwysView.LoadResString("PROFILE_ID_CHANGE");
            frmShowProgress.TopMost = true;
            frmShowProgress.StartPosition = FormStartPosition.CenterParent;			
            startTimer();
            frmShowProgress.ShowDialog();   
		}
        #endregion
        #region Timer Tick
        private void timer_Tick(object sender, EventArgs e)
        { 
            // Adds 5 per tick until the value reaches 100. It then resets the bar for the next
            // use, stops the timer, closes the dialog and connects if not yet connected.
            if (prbDevRst.Value >= 100)
			{
                prbDevRst.Value = 0;
				tmrTimer.Stop();
                frmShowProgress.Close();
                if(!blnConnect)
                    objDtgItems.Connect("");
			}
			else
			{
				prbDevRst.Value+=5;
			}
        }
        #endregion 
        #region Clean up Any Resource being used

        /// <summary>
        /// Releases the designer container when it exists, then lets the base control dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Control texts set here are resource keys that RefreshStrings translates. The four status
        /// boxes start disabled, the two radio buttons are hidden, and only the three protocol
        /// boxes and Apply get event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbWinAdvSettings = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkAddConfRes = new System.Windows.Forms.CheckBox();
            this.chkSetPrm = new System.Windows.Forms.CheckBox();
            this.chkCheckCfg = new System.Windows.Forms.CheckBox();
            this.chkExpandEnab = new System.Windows.Forms.CheckBox();
            this.chkExpandSupp = new System.Windows.Forms.CheckBox();
            this.chkCondEnab = new System.Windows.Forms.CheckBox();
            this.chkCondSupp = new System.Windows.Forms.CheckBox();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.lblSupported = new System.Windows.Forms.Label();
            this.lblExpandStatus = new System.Windows.Forms.Label();
            this.lblCondensedStatus = new System.Windows.Forms.Label();
            this.dtgLCUprofileIDSelector = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.rdoExpanded = new System.Windows.Forms.RadioButton();
            this.rdoCondensed = new System.Windows.Forms.RadioButton();
            this.gbWinAdvSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWinAdvSettings
            // 
            this.gbWinAdvSettings.Controls.Add(this.btnApply);
            this.gbWinAdvSettings.Controls.Add(this.chkAddConfRes);
            this.gbWinAdvSettings.Controls.Add(this.chkSetPrm);
            this.gbWinAdvSettings.Controls.Add(this.chkCheckCfg);
            this.gbWinAdvSettings.Controls.Add(this.chkExpandEnab);
            this.gbWinAdvSettings.Controls.Add(this.chkExpandSupp);
            this.gbWinAdvSettings.Controls.Add(this.chkCondEnab);
            this.gbWinAdvSettings.Controls.Add(this.chkCondSupp);
            this.gbWinAdvSettings.Controls.Add(this.lblEnabled);
            this.gbWinAdvSettings.Controls.Add(this.lblSupported);
            this.gbWinAdvSettings.Controls.Add(this.lblExpandStatus);
            this.gbWinAdvSettings.Controls.Add(this.lblCondensedStatus);
            this.gbWinAdvSettings.Controls.Add(this.dtgLCUprofileIDSelector);
            this.gbWinAdvSettings.Location = new System.Drawing.Point(18, 13);
            this.gbWinAdvSettings.Name = "gbWinAdvSettings";
            this.gbWinAdvSettings.Size = new System.Drawing.Size(569, 212);
            this.gbWinAdvSettings.TabIndex = 0;
            this.gbWinAdvSettings.TabStop = false;
            this.gbWinAdvSettings.Text = "ADVANCE_SETTINGS";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(441, 178);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(122, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "DOWNLOAD";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chkAddConfRes
            // 
            this.chkAddConfRes.AutoSize = true;
            this.chkAddConfRes.Location = new System.Drawing.Point(31, 155);
            this.chkAddConfRes.Name = "chkAddConfRes";
            this.chkAddConfRes.Size = new System.Drawing.Size(135, 17);
            this.chkAddConfRes.TabIndex = 6;
            this.chkAddConfRes.Text = "ADD_CONFLICT_RES";
            this.chkAddConfRes.UseVisualStyleBackColor = true;
            this.chkAddConfRes.CheckedChanged += new System.EventHandler(this.chkAddConfRes_CheckedChanged);
            // 
            // chkSetPrm
            // 
            this.chkSetPrm.AutoSize = true;
            this.chkSetPrm.Location = new System.Drawing.Point(31, 132);
            this.chkSetPrm.Name = "chkSetPrm";
            this.chkSetPrm.Size = new System.Drawing.Size(77, 17);
            this.chkSetPrm.TabIndex = 5;
            this.chkSetPrm.Text = "SET_PRM";
            this.chkSetPrm.UseVisualStyleBackColor = true;
            this.chkSetPrm.CheckedChanged += new System.EventHandler(this.chlSetPrm_CheckedChanged);
            // 
            // chkCheckCfg
            // 
            this.chkCheckCfg.AutoSize = true;
            this.chkCheckCfg.Location = new System.Drawing.Point(31, 109);
            this.chkCheckCfg.Name = "chkCheckCfg";
            this.chkCheckCfg.Size = new System.Drawing.Size(75, 17);
            this.chkCheckCfg.TabIndex = 4;
            this.chkCheckCfg.Text = "CHK_CFG";
            this.chkCheckCfg.UseVisualStyleBackColor = true;
            this.chkCheckCfg.CheckedChanged += new System.EventHandler(this.chkCheckCfg_CheckedChanged);
            // 
            // chkExpandEnab
            // 
            this.chkExpandEnab.AutoSize = true;
            this.chkExpandEnab.Enabled = false;
            this.chkExpandEnab.Location = new System.Drawing.Point(279, 81);
            this.chkExpandEnab.Name = "chkExpandEnab";
            this.chkExpandEnab.Size = new System.Drawing.Size(15, 14);
            this.chkExpandEnab.TabIndex = 3;
            this.chkExpandEnab.UseVisualStyleBackColor = true;
            // 
            // chkExpandSupp
            // 
            this.chkExpandSupp.AutoSize = true;
            this.chkExpandSupp.Enabled = false;
            this.chkExpandSupp.Location = new System.Drawing.Point(165, 81);
            this.chkExpandSupp.Name = "chkExpandSupp";
            this.chkExpandSupp.Size = new System.Drawing.Size(15, 14);
            this.chkExpandSupp.TabIndex = 2;
            this.chkExpandSupp.UseVisualStyleBackColor = true;
            // 
            // chkCondEnab
            // 
            this.chkCondEnab.AutoSize = true;
            this.chkCondEnab.Enabled = false;
            this.chkCondEnab.Location = new System.Drawing.Point(279, 53);
            this.chkCondEnab.Name = "chkCondEnab";
            this.chkCondEnab.Size = new System.Drawing.Size(15, 14);
            this.chkCondEnab.TabIndex = 1;
            this.chkCondEnab.UseVisualStyleBackColor = true;
            // 
            // chkCondSupp
            // 
            this.chkCondSupp.AutoSize = true;
            this.chkCondSupp.Enabled = false;
            this.chkCondSupp.Location = new System.Drawing.Point(165, 53);
            this.chkCondSupp.Name = "chkCondSupp";
            this.chkCondSupp.Size = new System.Drawing.Size(15, 14);
            this.chkCondSupp.TabIndex = 0;
            this.chkCondSupp.UseVisualStyleBackColor = true;
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Location = new System.Drawing.Point(276, 25);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(57, 13);
            this.lblEnabled.TabIndex = 23;
            this.lblEnabled.Text = "ENABLED";
            // 
            // lblSupported
            // 
            this.lblSupported.AutoSize = true;
            this.lblSupported.Location = new System.Drawing.Point(162, 25);
            this.lblSupported.Name = "lblSupported";
            this.lblSupported.Size = new System.Drawing.Size(74, 13);
            this.lblSupported.TabIndex = 22;
            this.lblSupported.Text = "SUPPORTED";
            // 
            // lblExpandStatus
            // 
            this.lblExpandStatus.AutoSize = true;
            this.lblExpandStatus.Location = new System.Drawing.Point(28, 81);
            this.lblExpandStatus.Name = "lblExpandStatus";
            this.lblExpandStatus.Size = new System.Drawing.Size(115, 13);
            this.lblExpandStatus.TabIndex = 21;
            this.lblExpandStatus.Text = "EXPANDED_STATUS";
            // 
            // lblCondensedStatus
            // 
            this.lblCondensedStatus.AutoSize = true;
            this.lblCondensedStatus.Location = new System.Drawing.Point(28, 53);
            this.lblCondensedStatus.Name = "lblCondensedStatus";
            this.lblCondensedStatus.Size = new System.Drawing.Size(124, 13);
            this.lblCondensedStatus.TabIndex = 20;
            this.lblCondensedStatus.Text = "CONDENSED_STATUS";
            // 
            // dtgLCUprofileIDSelector
            // 
            this.dtgLCUprofileIDSelector.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLCUprofileIDSelector.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLCUprofileIDSelector.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLCUprofileIDSelector.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLCUprofileIDSelector.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLCUprofileIDSelector.CaptionLabel = "PROFILE_ID_SEL";
            this.dtgLCUprofileIDSelector.CaptionUnit = null;
            this.dtgLCUprofileIDSelector.ComboWidth = 227;
            this.dtgLCUprofileIDSelector.CycleTimeCombo = 0;
            this.dtgLCUprofileIDSelector.DataSource = null;
            this.dtgLCUprofileIDSelector.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.dtgLCUprofileIDSelector.DropDownHeight = 106;
            this.dtgLCUprofileIDSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtgLCUprofileIDSelector.DropDownWidth = 100;
            this.dtgLCUprofileIDSelector.Editable = true;
            this.dtgLCUprofileIDSelector.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.dtgLCUprofileIDSelector.FormatInfo = null;
            this.dtgLCUprofileIDSelector.FormattingEnabled = true;
            this.dtgLCUprofileIDSelector.IntegralHeight = true;
            this.dtgLCUprofileIDSelector.ItemHeight = 13;
            this.dtgLCUprofileIDSelector.LabelTextId = "PROFILE_ID_SEL";
            this.dtgLCUprofileIDSelector.LeftCombo = 150;
            this.dtgLCUprofileIDSelector.LeftLabel = 0;
            this.dtgLCUprofileIDSelector.LeftUnit = 383;
            this.dtgLCUprofileIDSelector.Location = new System.Drawing.Point(31, 178);
            this.dtgLCUprofileIDSelector.MaxDropDownItems = 8;
            this.dtgLCUprofileIDSelector.MaxLength = 0;
            this.dtgLCUprofileIDSelector.Name = "dtgLCUprofileIDSelector";
            this.dtgLCUprofileIDSelector.ObjectNameCombo = "PB__ID_PROFILE_SELECT";
            this.dtgLCUprofileIDSelector.ObjectNameUnit = "";
            this.dtgLCUprofileIDSelector.RegisterStatusCombo = false;
            this.dtgLCUprofileIDSelector.RegisterStatusUnit = false;
            this.dtgLCUprofileIDSelector.SelectedIndex = -1;
            this.dtgLCUprofileIDSelector.SelectedItem = null;
            this.dtgLCUprofileIDSelector.SelectedValue = null;
            this.dtgLCUprofileIDSelector.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Writable;
            this.dtgLCUprofileIDSelector.ShowIcon = true;
            this.dtgLCUprofileIDSelector.Size = new System.Drawing.Size(378, 21);
            this.dtgLCUprofileIDSelector.Sorted = false;
            this.dtgLCUprofileIDSelector.SuppressResize = true;
            this.dtgLCUprofileIDSelector.TabIndex = 7;
            this.dtgLCUprofileIDSelector.ToolTipIcon = null;
            this.dtgLCUprofileIDSelector.ToolTipText = "";
            this.dtgLCUprofileIDSelector.UnitTextId = "";
            this.dtgLCUprofileIDSelector.VisibleLabel = true;
            this.dtgLCUprofileIDSelector.VisibleUnit = false;
            this.dtgLCUprofileIDSelector.WidthLabel = 120;
            this.dtgLCUprofileIDSelector.WidthUnit = 33;
            // 
            // rdoExpanded
            // 
            this.rdoExpanded.AutoSize = true;
            this.rdoExpanded.Location = new System.Drawing.Point(18, 252);
            this.rdoExpanded.Name = "rdoExpanded";
            this.rdoExpanded.Size = new System.Drawing.Size(133, 17);
            this.rdoExpanded.TabIndex = 21;
            this.rdoExpanded.TabStop = true;
            this.rdoExpanded.Text = "EXPANDED_STATUS";
            this.rdoExpanded.UseVisualStyleBackColor = true;
            this.rdoExpanded.Visible = false;
            // 
            // rdoCondensed
            // 
            this.rdoCondensed.AutoSize = true;
            this.rdoCondensed.Location = new System.Drawing.Point(183, 252);
            this.rdoCondensed.Name = "rdoCondensed";
            this.rdoCondensed.Size = new System.Drawing.Size(142, 17);
            this.rdoCondensed.TabIndex = 20;
            this.rdoCondensed.TabStop = true;
            this.rdoCondensed.Text = "CONDENSED_STATUS";
            this.rdoCondensed.UseVisualStyleBackColor = true;
            this.rdoCondensed.Visible = false;
            // 
            // WinAdvSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.rdoExpanded);
            this.Controls.Add(this.rdoCondensed);
            this.Controls.Add(this.gbWinAdvSettings);
            this.Name = "WinAdvSettings";
            this.Size = new System.Drawing.Size(603, 270);
            this.gbWinAdvSettings.ResumeLayout(false);
            this.gbWinAdvSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
