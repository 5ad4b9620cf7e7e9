using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Jigfdt.Fdt100;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace BRALAVIK
{
    /// <summary>
    /// The parent view of the child pages: an FDT ActiveX view that creates the page its function
    /// call names, hands it the always-view, starts it with the item manager and runs its setup.
    /// The page's bound controls take this view as their IResource. Pages that have no write of
    /// their own get an OK / Cancel / Apply bar below them.
    /// </summary>
    public sealed class PageHost : UserControl, IDtmActiveXControl, IView, IResource
    {
        #region Fields

        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppManager;
        private IView objIView;
        private DTGSVItems objSvItems;
        private Control objPage;
        private string strFunctionCall;
        private string strInvokeId;
        private string strWriteSequence;
        private DTGButtonControl dtgButtonControl1;
        private DTGCtrlItemHandler dtgCtrlItemHandler1 = new DTGCtrlItemHandler { Visible = false };

        #endregion

        #region "activeX methods"

        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            this.objFDTManagerRef = dtm as IFDTManagerCallback;
            if (this.objFDTManagerRef == null)
            {
                return false;
            }
            this.objAlwaysView = (IAlwaysView)this.objFDTManagerRef.FetchStartAlwaysView();
            this.objIView = this;
            if (!this.objFDTManagerRef.InvokeSVAppletRegisterView(ref this.objIView, invokeId, functionCall))
            {
                return false;
            }
            this.objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();
            this.strFunctionCall = functionCall;
            this.strInvokeId = invokeId;

            // The page gets the always-view before it is started, since its SetAppletItemManagRef
            // uses it (the diagnosis tree takes it later, in Initialize).
            switch (functionCall)
            {
                case "TempTransducer":
                    TempTransducer objTempTransducer = new TempTransducer();
                    objTempTransducer.SetAlwaysViewObject(this.objAlwaysView);
                    this.objPage = objTempTransducer;
                    break;
                case "UserDefinedCurves":
                case "UserDefinedCurve2":
                case "CvdCoefficients":
                    UserDefinedCurves objCurves = new UserDefinedCurves();
                    objCurves.SetAlwaysViewObject(this.objAlwaysView);
                    this.objPage = objCurves;
                    break;
                case "WinAdvSettings":
                    WinAdvSettings objAdvSettings = new WinAdvSettings();
                    objAdvSettings.SetAlwaysViewObject(this.objAlwaysView);
                    this.objPage = objAdvSettings;
                    break;
                case "DiagnosisOverview":
                case "DiagnosisSimulation":
                    this.objPage = new DiagnosisTree { ConfigFileName = DiagConstants.XMLFILENAME };
                    break;
                case "DiagnosisOutput1":
                    this.objPage = new DiagnosisTree { ConfigFileName = DiagConstants.OUTPUT1_XMLFILENAME };
                    break;
                case "DiagnosisOutput2":
                    this.objPage = new DiagnosisTree { ConfigFileName = DiagConstants.OUTPUT2_XMLFILENAME };
                    break;
                case "DeviceReset":
                    DeviceReset objDeviceReset = new DeviceReset();
                    objDeviceReset.SetStartAlwView(this.objAlwaysView);
                    this.objPage = objDeviceReset;
                    break;
                case "PNO_ID":
                    PNO_ID objPnoId = new PNO_ID();
                    objPnoId.SetStartAlwaysViewObject(this.objAlwaysView);
                    this.objPage = objPnoId;
                    break;
                default:
                    return false;
            }
            this.Size = this.objPage.Size;
            this.objPage.Dock = DockStyle.Fill;
            this.Controls.Add(this.objPage);

            IView objPageView = (IView)this.objPage;
            if (this.objAppManager.fncStartFormbyRef(ref objPageView, "BRALAVIK." + this.objPage.GetType().Name) != GeneralCodes.OK)
            {
                return false;
            }
            SetupPage();
            return true;
        }

        /// <summary>
        /// The page's own setup after it is started, in the order its code needs; pages that do
        /// not register their bound controls themselves get them registered here.
        /// </summary>
        private void SetupPage()
        {
            bool blnConnected = this.objAlwaysView.IsConnected;
            switch (this.strFunctionCall)
            {
                case "TempTransducer":
                    ((TempTransducer)this.objPage).RefreshStrings(this.objAlwaysView);
                    AddButtons("PARAMETERIZE_DOWNLOAD");
                    RegisterControls(this.objPage);
                    break;
                case "UserDefinedCurves":
                case "UserDefinedCurve2":
                case "CvdCoefficients":
                    UserDefinedCurves objCurves = (UserDefinedCurves)this.objPage;
                    objCurves.RefreshStringsCurve1(this.objAlwaysView);
                    objCurves.RefreshStringsCurve2(this.objAlwaysView);
                    objCurves.RefreshStringsCvdCoeff(this.objAlwaysView);
                    if (this.strFunctionCall == "UserDefinedCurve2")
                    {
                        objCurves.ShowCurve2();
                    }
                    else if (this.strFunctionCall == "CvdCoefficients")
                    {
                        objCurves.ShowCvdCoeff();
                        AddButtons("PARAMETERIZE_DOWNLOAD");
                    }
                    else
                    {
                        objCurves.ShowCurve1();
                    }
                    objCurves.CheckAcess(blnConnected);
                    objCurves.IsFDTLocked(this.objAlwaysView.GetFDTLockStatus, blnConnected);
                    RegisterControls(this.objPage);
                    break;
                case "WinAdvSettings":
                    WinAdvSettings objAdvSettings = (WinAdvSettings)this.objPage;
                    objAdvSettings.RefreshStrings(this.objAlwaysView);
                    // This view is started too: its Connect notifications hand the page the connection state.
                    IView objHostView = this;
                    this.objAppManager.fncStartFormbyRef(ref objHostView, "BRALAVIK.PageHost");
                    objAdvSettings.EnableDisableChecBoxes(objAdvSettings.CheckLogin());
                    RegisterControls(this.objPage);
                    break;
                case "DiagnosisOverview":
                    ((DiagnosisTree)this.objPage).Initialize(this.objAlwaysView, DiagnosisControlType.Overview);
                    ((DiagnosisTree)this.objPage).EnableTimer(true);
                    RegisterControls(this);
                    break;
                case "DiagnosisSimulation":
                    ((DiagnosisTree)this.objPage).Initialize(this.objAlwaysView, DiagnosisControlType.OverviewSimulation);
                    ((DiagnosisTree)this.objPage).EnableTimer(true);
                    ShowCheckStates((DiagnosisTree)this.objPage);
                    // The device's simulation state is read again; the ticks follow it when the read ends.
                    this.objAlwaysView.OnDiagSimulate += new EventHandler<EventArgs>(this.objAlwaysView_OnDiagSimulate);
                    this.objAlwaysView.StartSequence("READ_DIAG_SIMLN", false);
                    AddButtons("WRITE_DIAG_SIMLN");
                    RegisterControls(this);
                    break;
                case "DiagnosisOutput1":
                    ((DiagnosisTree)this.objPage).Initialize(this.objAlwaysView, DiagnosisControlType.DiagOutput1);
                    ShowCheckStates((DiagnosisTree)this.objPage);
                    AddButtons("PARAMETERIZE_DOWNLOAD");
                    RegisterControls(this);
                    break;
                case "DiagnosisOutput2":
                    ((DiagnosisTree)this.objPage).Initialize(this.objAlwaysView, DiagnosisControlType.DiagOutput2);
                    ShowCheckStates((DiagnosisTree)this.objPage);
                    AddButtons("PARAMETERIZE_DOWNLOAD");
                    RegisterControls(this);
                    break;
                case "DeviceReset":
                    ((DeviceReset)this.objPage).UpdateDisplay();
                    break;
                case "PNO_ID":
                    ((PNO_ID)this.objPage).UpdateDisplay();
                    break;
            }
        }

        /// <summary>
        /// Shows the device's enable items (simulation or output mask) as the checks of the tree's
        /// message nodes, ticked or unticked. The tree counts check changes as edits once it is
        /// initialized, so the checks are then committed as its saved state and the page is marked
        /// up to date.
        /// </summary>
        private void ShowCheckStates(DiagnosisTree objTree)
        {
            foreach (RadTreeNode objArea in objTree.tvwDiagnosisSettings.Nodes[0].Nodes)
            {
                foreach (RadTreeNode objNode in objArea.Nodes)
                {
                    DiagNodeProperties objProperties = objNode.Tag as DiagNodeProperties;
                    if (objProperties != null && objProperties.objSvItemEnable != null)
                    {
                        if (Convert.ToBoolean(objProperties.objSvItems.GetItemCurrentValue(objProperties.objSvItemEnable), CultureInfo.InvariantCulture))
                        {
                            objTree.SetCheckState(objNode.Name);
                        }
                        else
                        {
                            objTree.SetUnCheckState(objNode.Name);
                        }
                    }
                }
            }
            objTree.CommitChanges();
            objTree.SetDataSetStatus();
        }

        private void objAlwaysView_OnDiagSimulate(object sender, EventArgs e)
        {
            ShowCheckStates((DiagnosisTree)this.objPage);
        }

        /// <summary>
        /// Adds the OK / Cancel / Apply bar below the page; Apply writes with the given sequence.
        /// This view is started too, for the item access through which it asks the frame to close it.
        /// </summary>
        private void AddButtons(string strSequence)
        {
            this.strWriteSequence = strSequence;
            IView objHostView = this;
            this.objAppManager.fncStartFormbyRef(ref objHostView, "BRALAVIK.PageHost");
            this.dtgButtonControl1 = new DTGButtonControl { Dock = DockStyle.Bottom, Height = 33, ShowButton4 = false };
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_CANCEL";
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button1Click += new EventHandler(this.dtgButtonControl1_OkButtonClick);
            this.dtgButtonControl1.Button2Click += new EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Button3Click += new EventHandler(this.dtgButtonControl1_ApplyButtonClick);
            this.Controls.Add(this.dtgButtonControl1);
            this.Height += this.dtgButtonControl1.Height;
            this.dtgButtonControl1.Register(this.objAppManager, this);
        }

        /// <summary>
        /// Commits the page's edits and, online, writes them to the device. Invalid edits are
        /// neither committed nor written (answering Yes discards them); false then.
        /// </summary>
        private bool SaveChanges()
        {
            if (this.dtgCtrlItemHandler1.ControlDataModifiedStatus() == DataState.DATA_INVALID)
            {
                if (this.objAlwaysView.GetDTGDlg.DTGMessageBox(this.objAlwaysView.LoadResString("MBOX_INVALID_DATA"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, this.objAlwaysView.LoadResString("INVALID_DATA"), "", 0) == DialogResult.Yes)
                {
                    this.dtgCtrlItemHandler1.DiscardDataChanges();
                }
                return false;
            }
            // On the diagnosis pages the handler holds the tree itself, so this commits its ticks too.
            this.dtgCtrlItemHandler1.CommitDataChanges();
            if (this.objPage is DiagnosisTree)
            {
                ((DiagnosisTree)this.objPage).SetDataSetStatus();
            }
            if (this.objAlwaysView.IsConnected)
            {
                this.objAlwaysView.StartSequence(this.strWriteSequence, false);
            }
            return true;
        }

        private void dtgButtonControl1_OkButtonClick(object sender, EventArgs e)
        {
            if (SaveChanges())
            {
                this.objSvItems.CloseActivex(this.strInvokeId);
            }
        }

        /// <summary>
        /// Discards the page's edits and closes; the tree's discard puts back the items only, so
        /// the ticks are shown again from them.
        /// </summary>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            this.dtgCtrlItemHandler1.DiscardDataChanges();
            if (this.objPage is DiagnosisTree)
            {
                ShowCheckStates((DiagnosisTree)this.objPage);
            }
            this.objSvItems.CloseActivex(this.strInvokeId);
        }

        private void dtgButtonControl1_ApplyButtonClick(object sender, EventArgs e)
        {
            SaveChanges();
        }

        /// <summary>
        /// Registers the bound controls of the owner (the page's, or the diagnosis tree itself when
        /// the owner is this view) with this view as their IResource.
        /// </summary>
        private void RegisterControls(Control objOwner)
        {
            objOwner.Controls.Add(this.dtgCtrlItemHandler1);
            this.dtgCtrlItemHandler1.Register(this.objAppManager, this);
        }

        /// <summary>
        /// Undoes the page's registrations through its own members; Destroy then hides and
        /// destroys it.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (this.objPage is WinAdvSettings)
            {
                ((WinAdvSettings)this.objPage).UnRegisterEvents();
            }
            else if (this.objPage is DeviceReset)
            {
                ((DeviceReset)this.objPage).UnRegisterEvents();
            }
            else if (this.objPage is PNO_ID)
            {
                ((PNO_ID)this.objPage).UnRegisterEvents();
            }
            this.dtgCtrlItemHandler1.UnRegister();
            if (this.objPage is DiagnosisTree)
            {
                ((DiagnosisTree)this.objPage).CleanUp();
                this.objAlwaysView.OnDiagSimulate -= new EventHandler<EventArgs>(this.objAlwaysView_OnDiagSimulate);
            }
            if (this.objAppManager != null)
            {
                if (this.objPage != null)
                {
                    this.objAppManager.fncUnRegisterView((IView)this.objPage);
                }
                this.objAppManager.fncUnRegisterView(this);
            }
            return true;
        }

        #endregion

        #region IView

        ViewResult IView.Destroy()
        {
            if (this.objPage != null)
            {
                ((IView)this.objPage).Hide();
                ((IView)this.objPage).Destroy();
            }
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            WinAdvSettings objAdvSettings = this.objPage as WinAdvSettings;
            if (objAdvSettings != null)
            {
                objAdvSettings.blnConnect = this.objAlwaysView.IsConnected;
                objAdvSettings.SetPNOIDSel_Active();
            }
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            this.objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            this.objSvItems.Register(DataTypeId.UInt16, "&&private&&Connect");
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion

        #region IResource

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return ((IResource)this.objAlwaysView).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)this.objAlwaysView).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)this.objAlwaysView).GetTextFromResource(ResourceId);
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion
    }
}
