// Stand-in for the DTM500 library's frame bars of a view: DTGHeaderBar (menu, toolbar, identification strip), DTGButtonControl (four buttons), DTGStatusBar; texts are resource ids shown through the parent's IResource once registered.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>What the bars share: no item of their own, texts through the parent's IResource once registered.</summary>
    public abstract class DTGBar : UserControl, IRegUnregister
    {
        internal readonly ItemBinding binding;

        protected DTGBar()
        {
            binding = new ItemBinding(this, () => { }, edited => { });
        }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            binding.Register(clsAppletItemManager, Parent);
            RefreshResourceString();
            return GeneralCodes.OK;
        }

        public GeneralCodes UnRegister() { return binding.UnRegister(); }
        public bool CommitParameterChange() { return true; }
        public bool DiscardParameterChange() { return true; }
        public DataState ControlDataChanged() { return DataState.DATA_UNCHANGED; }

        public abstract bool RefreshResourceString();
    }

    /// <summary>A menu strip, an identification strip and a toolbar (navigation, identification, print, help); the Show* setters pick which strips show.</summary>
    public class DTGHeaderBar : DTGBar
    {
        private readonly ToolStrip toolBar = new ToolStrip { Dock = DockStyle.Top };
        private readonly Label identification = new Label { Dock = DockStyle.Top, Height = 20 };
        private readonly ToolStripButton navigationButton = new ToolStripButton("Navigation") { CheckOnClick = true };
        private readonly ToolStripButton identificationButton = new ToolStripButton("Identification") { CheckOnClick = true };

        public event EventHandler HideNavClick;
        public event EventHandler HideIdentificationClick;
        public event EventHandler PrintButtonClick;
        public event EventHandler HelpButtonClick;

        public DTGHeaderBar()
        {
            HeaderBarMenuStrip = new MenuStrip { Dock = DockStyle.Top };
            NewToolStripMenuItem = new ToolStripMenuItem("New");
            ImpFileToolStripMenuItem = new ToolStripMenuItem("Import");
            ExpFileToolStripMenuItem = new ToolStripMenuItem("Export");
            LoadFromDatabaseToolStripMenuItem = new ToolStripMenuItem("Load from database");
            SaveToDatabaseToolStripMenuItem = new ToolStripMenuItem("Save to database");
            CloseToolStripMenuItem = new ToolStripMenuItem("Close");
            IdentficationToolStripMenuItem = new ToolStripMenuItem("Identification") { CheckOnClick = true };
            NavigationToolStripMenuItem = new ToolStripMenuItem("Navigation") { CheckOnClick = true };
            ToolBarToolStripMenuItem = new ToolStripMenuItem("Toolbar") { CheckOnClick = true, Checked = true };
            ViewSettingToolStripMenuItem = new ToolStripMenuItem("View settings");
            UsToolStripMenuItem = new ToolStripMenuItem("User settings");
            UsCrtnStngAllToolStripMenuItem = new ToolStripMenuItem("Current settings for all");
            UsDftStngToolStripMenuItem = new ToolStripMenuItem("Default settings");
            HelpDTMToolStripMenuItem = new ToolStripMenuItem("Help");
            AboutToolStripMenuItem = new ToolStripMenuItem("About");
            UsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { UsCrtnStngAllToolStripMenuItem, UsDftStngToolStripMenuItem });
            HeaderBarMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem("File", null, NewToolStripMenuItem, ImpFileToolStripMenuItem, ExpFileToolStripMenuItem, LoadFromDatabaseToolStripMenuItem, SaveToDatabaseToolStripMenuItem, CloseToolStripMenuItem),
                new ToolStripMenuItem("View", null, IdentficationToolStripMenuItem, NavigationToolStripMenuItem, ToolBarToolStripMenuItem, ViewSettingToolStripMenuItem, UsToolStripMenuItem),
                new ToolStripMenuItem("?", null, HelpDTMToolStripMenuItem, AboutToolStripMenuItem)
            });
            HeaderBarToolStripSeparator4 = new ToolStripSeparator();
            HeaderBarToolStripPrintButton = new ToolStripButton("Print");
            HeaderBarToolStripHelpButton = new ToolStripButton("Help");
            toolBar.Items.AddRange(new ToolStripItem[] { navigationButton, identificationButton, HeaderBarToolStripSeparator4, HeaderBarToolStripPrintButton, HeaderBarToolStripHelpButton });
            navigationButton.Click += (s, e) => HideNavClick?.Invoke(this, e);
            identificationButton.Click += (s, e) => HideIdentificationClick?.Invoke(this, e);
            HeaderBarToolStripPrintButton.Click += (s, e) => PrintButtonClick?.Invoke(this, e);
            HeaderBarToolStripHelpButton.Click += (s, e) => HelpButtonClick?.Invoke(this, e);
            Controls.AddRange(new Control[] { toolBar, identification, HeaderBarMenuStrip });
        }

        public MenuStrip HeaderBarMenuStrip { get; private set; }
        public ToolStripMenuItem NewToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ImpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ExpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem LoadFromDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SaveToDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem CloseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem IdentficationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem NavigationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ToolBarToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ViewSettingToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsCrtnStngAllToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsDftStngToolStripMenuItem { get; private set; }
        public ToolStripMenuItem HelpDTMToolStripMenuItem { get; private set; }
        public ToolStripMenuItem AboutToolStripMenuItem { get; private set; }
        public ToolStripSeparator HeaderBarToolStripSeparator4 { get; private set; }
        public ToolStripButton HeaderBarToolStripPrintButton { get; private set; }
        public ToolStripButton HeaderBarToolStripHelpButton { get; private set; }

        public bool CheckNavigationButton { get { return navigationButton.Checked; } set { navigationButton.Checked = value; } }
        public bool CheckIdentificationButton { get { return identificationButton.Checked; } set { identificationButton.Checked = value; } }
        public bool EnableNavigationButton { get { return navigationButton.Enabled; } set { navigationButton.Enabled = value; } }
        public bool EnableIdentificationButton { get { return identificationButton.Enabled; } set { identificationButton.Enabled = value; } }

        /// <summary>Menu and identification strip without the toolbar; false gives the full header (menu, identification, toolbar).</summary>
        public bool ShowMenuAndIdent
        {
            get { return HeaderBarMenuStrip.Visible && identification.Visible; }
            set { HeaderBarMenuStrip.Visible = true; identification.Visible = true; toolBar.Visible = !value; }
        }

        /// <summary>Menu and toolbar without the identification strip; false gives the full header.</summary>
        public bool ShowMenuAndTool
        {
            get { return HeaderBarMenuStrip.Visible && toolBar.Visible; }
            set { HeaderBarMenuStrip.Visible = true; toolBar.Visible = true; identification.Visible = !value; }
        }

        public bool ShowOnlyMenuBar
        {
            get { return HeaderBarMenuStrip.Visible && !toolBar.Visible && !identification.Visible; }
            set { if (value) { HeaderBarMenuStrip.Visible = true; toolBar.Visible = false; identification.Visible = false; } }
        }

        public bool ShowOnlyToolBar
        {
            get { return !HeaderBarMenuStrip.Visible && toolBar.Visible && !identification.Visible; }
            set { if (value) { HeaderBarMenuStrip.Visible = false; toolBar.Visible = true; identification.Visible = false; } }
        }

        public string ToolTipHideNavigation { get; set; }
        public string ToolTipHideIdentification { get; set; }
        public string ToolTipPrintButton { get; set; }
        public string ToolTipHelpButton { get; set; }

        // Kept only: the buttons these name are not part of this header bar.
        public bool CheckDataBase { get; set; }
        public bool CheckDevice { get; set; }
        public bool CheckFromDevice { get; set; }
        public bool CheckToDevice { get; set; }
        public bool EnableButtonAdjustSetValue { get; set; }
        public bool EnableButtonCalibration { get; set; }
        public bool EnableButtonDataBase { get; set; }
        public bool EnableButtonDevReset { get; set; }
        public bool EnableButtonDevice { get; set; }
        public bool EnableButtonDiagnosis { get; set; }
        public bool EnableButtonLoadFromDatabase { get; set; }
        public bool EnableButtonNew { get; set; }
        public bool EnableButtonObserve { get; set; }
        public bool EnableButtonOptions { get; set; }
        public bool EnableButtonSaveToDatabase { get; set; }
        public bool EnableButtonSimulation { get; set; }
        public bool EnableButtonTrend { get; set; }
        public bool EnableEditMenus { get; set; }
        public bool EnableFromDeviceButton { get; set; }
        public bool EnableToDeviceButton { get; set; }
        public bool EnableSepratorFirst { get; set; }
        public bool EnableSepratorSecond { get; set; }
        public bool VisibleButtonAdjustSetValue { get; set; }
        public bool VisibleButtonCalibration { get; set; }
        public bool VisibleButtonDataBase { get; set; }
        public bool VisibleButtonDevReset { get; set; }
        public bool VisibleButtonDevice { get; set; }
        public bool VisibleButtonDiagnosis { get; set; }
        public bool VisibleButtonFromDevice { get; set; }
        public bool VisibleButtonLoadFromDatabase { get; set; }
        public bool VisibleButtonNew { get; set; }
        public bool VisibleButtonObserve { get; set; }
        public bool VisibleButtonOptions { get; set; }
        public bool VisibleButtonSaveToDatabase { get; set; }
        public bool VisibleButtonSimulation { get; set; }
        public bool VisibleButtonToDevice { get; set; }
        public bool VisibleButtonTrend { get; set; }
        public bool VisibleSepratorFirst { get; set; }
        public bool VisibleSepratorSecond { get; set; }
        public string ToolTipFromDevice { get; set; }
        public string ToolTipToDevice { get; set; }
        public string ToolTipLoadFromDatabase { get; set; }
        public string ToolTipSaveToDatabase { get; set; }
        public string ToolTipNew { get; set; }
        public string ToolTipTextAdjustSetVal { get; set; }
        public string ToolTipTextCalibration { get; set; }
        public string ToolTipTextDataBase { get; set; }
        public string ToolTipTextDesc { get; set; }
        public string ToolTipTextDescValue { get; set; }
        public string ToolTipTextDevice { get; set; }
        public string ToolTipTextDeviceDataSet { get; set; }
        public string ToolTipTextDeviceReset { get; set; }
        public string ToolTipTextDeviceValue { get; set; }
        public string ToolTipTextDiagnosis { get; set; }
        public string ToolTipTextObserve { get; set; }
        public string ToolTipTextOptionButton { get; set; }
        public string ToolTipTextSimulation { get; set; }
        public string ToolTipTextTag { get; set; }
        public string ToolTipTextTagValue { get; set; }
        public string ToolTipTextTrend { get; set; }

        public override bool RefreshResourceString()
        {
            navigationButton.ToolTipText = binding.Text(ToolTipHideNavigation);
            identificationButton.ToolTipText = binding.Text(ToolTipHideIdentification);
            HeaderBarToolStripPrintButton.ToolTipText = binding.Text(ToolTipPrintButton);
            HeaderBarToolStripHelpButton.ToolTipText = binding.Text(ToolTipHelpButton);
            return true;
        }
    }

    /// <summary>Four buttons (OK, Cancel, Apply, Close in the views) right-aligned; ButtonNText is a resource id.</summary>
    public class DTGButtonControl : DTGBar
    {
        private readonly Button[] buttons = new Button[4];
        private readonly string[] texts = new string[4];

        public event EventHandler Button1Click;
        public event EventHandler Button2Click;
        public event EventHandler Button3Click;
        public event EventHandler Button4Click;

        public DTGButtonControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            for (int i = 3; i >= 0; i--)
            {
                buttons[i] = new Button { Width = 80 };
                panel.Controls.Add(buttons[i]);
            }
            buttons[0].Click += (s, e) => Button1Click?.Invoke(this, e);
            buttons[1].Click += (s, e) => Button2Click?.Invoke(this, e);
            buttons[2].Click += (s, e) => Button3Click?.Invoke(this, e);
            buttons[3].Click += (s, e) => Button4Click?.Invoke(this, e);
            Controls.Add(panel);
        }

        public string Button1Text { get { return texts[0]; } set { SetText(0, value); } }
        public string Button2Text { get { return texts[1]; } set { SetText(1, value); } }
        public string Button3Text { get { return texts[2]; } set { SetText(2, value); } }
        public string Button4Text { get { return texts[3]; } set { SetText(3, value); } }
        public bool Button1Enabled { get { return buttons[0].Enabled; } set { buttons[0].Enabled = value; } }
        public bool Button2Enabled { get { return buttons[1].Enabled; } set { buttons[1].Enabled = value; } }
        public bool Button3Enabled { get { return buttons[2].Enabled; } set { buttons[2].Enabled = value; } }
        public bool Button4Enabled { get { return buttons[3].Enabled; } set { buttons[3].Enabled = value; } }
        public bool ShowButton1 { get { return buttons[0].Visible; } set { buttons[0].Visible = value; } }
        public bool ShowButton2 { get { return buttons[1].Visible; } set { buttons[1].Visible = value; } }
        public bool ShowButton3 { get { return buttons[2].Visible; } set { buttons[2].Visible = value; } }
        public bool ShowButton4 { get { return buttons[3].Visible; } set { buttons[3].Visible = value; } }

        private void SetText(int index, string id)
        {
            texts[index] = id;
            buttons[index].Text = binding.Text(id);
        }

        public override bool RefreshResourceString()
        {
            for (int i = 0; i < 4; i++) buttons[i].Text = binding.Text(texts[i]);
            return true;
        }
    }

    /// <summary>A status line showing what it is given: connection state, data source, user role, device diagnosis, progress.</summary>
    public class DTGStatusBar : UserControl
    {
        private readonly Label status = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Right, Width = 120 };
        private ConnectionState connectionState;
        private DataSource dataSetSource;
        private string userRole = string.Empty;
        private DeviceDiagnosisStatus deviceDiagnosisStatus;

        public DTGStatusBar()
        {
            Controls.AddRange(new Control[] { status, progress });
            ShowStatus();
        }

        public ConnectionState ConnectionState { get { return connectionState; } set { connectionState = value; ShowStatus(); } }
        public DataSource DataSetSource { get { return dataSetSource; } set { dataSetSource = value; ShowStatus(); } }
        public string UserRole { get { return userRole; } set { userRole = value ?? string.Empty; ShowStatus(); } }
        public DeviceDiagnosisStatus DeviceDiagnosisStatus { get { return deviceDiagnosisStatus; } set { deviceDiagnosisStatus = value; ShowStatus(); } }
        public int ProgressBarMinimum { get { return progress.Minimum; } set { progress.Minimum = value; } }
        public int ProgressBarMaximum { get { return progress.Maximum; } set { progress.Maximum = value; } }
        public int ProgressBarValue { get { return progress.Value; } set { progress.Value = value; } }
        public bool CommunicationActive { get; set; }
        public bool CommunicationInProgress { get; set; }
        public bool ChangeDirectOnDevice { get; set; }
        public bool CustomSequenceRegiser { get; set; }
        public bool DirectMode { get; set; }
        public bool IsCommunicationSet { get; set; }
        public InstanceDataSet InstanceDataSet { get; set; }
        public string[] SequenceObjects { get; set; }

        private void ShowStatus()
        {
            status.Text = connectionState + " | " + dataSetSource + " | " + userRole + " | " + deviceDiagnosisStatus;
        }
    }
}
