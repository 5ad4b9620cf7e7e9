namespace BRALAVIK
{
    partial class Calibration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DRAVEVIO.DTM500.Library.DTGHeaderBar dtgHeaderBar1;
        private DRAVEVIO.DTM500.Library.DTGStatusBar dtgStatusBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel2;
        private DRAVEVIO.DTM500.Library.DTGButtonControl dtgButtonControl1;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.Label lblWindowTextName;
        private System.Windows.Forms.GroupBox gbCalibration;
        private System.Windows.Forms.Button btnSensorMatch;
        private System.Windows.Forms.GroupBox grpbxSensor2;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUSensor2Value;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUTrimHigh2;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTULowTrim2;
        private System.Windows.Forms.Button btnResetTrim2;
        private System.Windows.Forms.Button btnTrimHigh2;
        private System.Windows.Forms.Button btnTrimLow2;
        private System.Windows.Forms.GroupBox grpbxSensor1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUTrimHigh1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUSensor1Value;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTULowTrim1;
        private System.Windows.Forms.Button btnResetTrim1;
        private System.Windows.Forms.Button btnTrimHigh1;
        private System.Windows.Forms.Button btnTrimLow1;
        private System.Windows.Forms.ToolTip toolTip1;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbCalibration = new System.Windows.Forms.GroupBox();
            this.btnSensorMatch = new System.Windows.Forms.Button();
            this.grpbxSensor2 = new System.Windows.Forms.GroupBox();
            this.dtgLTUSensor2Value = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTUTrimHigh2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTULowTrim2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnResetTrim2 = new System.Windows.Forms.Button();
            this.btnTrimHigh2 = new System.Windows.Forms.Button();
            this.btnTrimLow2 = new System.Windows.Forms.Button();
            this.grpbxSensor1 = new System.Windows.Forms.GroupBox();
            this.dtgLTUTrimHigh1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTUSensor1Value = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTULowTrim1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnResetTrim1 = new System.Windows.Forms.Button();
            this.btnTrimHigh1 = new System.Windows.Forms.Button();
            this.btnTrimLow1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWindowTextName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.gbCalibration.SuspendLayout();
            this.grpbxSensor2.SuspendLayout();
            this.grpbxSensor1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 0;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // dtgHeaderBar1
            // 
            this.dtgHeaderBar1.BackColor = System.Drawing.Color.White;
            this.dtgHeaderBar1.CheckDataBase = false;
            this.dtgHeaderBar1.CheckDevice = false;
            this.dtgHeaderBar1.CheckFromDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = true;
            this.dtgHeaderBar1.CheckNavigationButton = true;
            this.dtgHeaderBar1.CheckToDevice = false;
            this.dtgHeaderBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            this.dtgHeaderBar1.EnableButtonCalibration = false;
            this.dtgHeaderBar1.EnableButtonDataBase = false;
            this.dtgHeaderBar1.EnableButtonDevice = false;
            this.dtgHeaderBar1.EnableButtonDevReset = false;
            this.dtgHeaderBar1.EnableButtonDiagnosis = false;
            this.dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            this.dtgHeaderBar1.EnableButtonNew = true;
            this.dtgHeaderBar1.EnableButtonObserve = false;
            this.dtgHeaderBar1.EnableButtonOptions = true;
            this.dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            this.dtgHeaderBar1.EnableButtonSimulation = false;
            this.dtgHeaderBar1.EnableButtonTrend = false;
            this.dtgHeaderBar1.EnableEditMenus = true;
            this.dtgHeaderBar1.EnableFromDeviceButton = true;
            this.dtgHeaderBar1.EnableIdentificationButton = true;
            this.dtgHeaderBar1.EnableNavigationButton = true;
            this.dtgHeaderBar1.EnableSepratorFirst = true;
            this.dtgHeaderBar1.EnableSepratorSecond = true;
            this.dtgHeaderBar1.EnableToDeviceButton = true;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 0;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartial";
            this.dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            this.dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            this.dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            this.dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            this.dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            this.dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            this.dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            this.dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            this.dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            this.dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            this.dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            this.dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            this.dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            this.dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            this.dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            this.dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            this.dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            this.dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            this.dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            this.dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            this.dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            this.dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevicePartial";
            this.dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            this.dtgHeaderBar1.VisibleButtonCalibration = false;
            this.dtgHeaderBar1.VisibleButtonDataBase = false;
            this.dtgHeaderBar1.VisibleButtonDevice = false;
            this.dtgHeaderBar1.VisibleButtonDevReset = false;
            this.dtgHeaderBar1.VisibleButtonDiagnosis = false;
            this.dtgHeaderBar1.VisibleButtonFromDevice = false;
            this.dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            this.dtgHeaderBar1.VisibleButtonNew = false;
            this.dtgHeaderBar1.VisibleButtonObserve = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            this.dtgHeaderBar1.VisibleButtonSimulation = false;
            this.dtgHeaderBar1.VisibleButtonToDevice = false;
            this.dtgHeaderBar1.VisibleButtonTrend = false;
            this.dtgHeaderBar1.VisibleSepratorFirst = false;
            this.dtgHeaderBar1.VisibleSepratorSecond = false;
            this.dtgHeaderBar1.HideNavClick += new System.EventHandler(this.dtgHeaderBar1_NavigationClick);
            this.dtgHeaderBar1.PrintButtonClick += new System.EventHandler(this.dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.HideIdentificationClick += new System.EventHandler(this.dtgHeaderBar1_HeaderClick);
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.dtgHeaderBar1_HelpButtonClick);
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = DRAVEVIO.DTM500.Library.ConnectionState.NotLoaded;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DRAVEVIO.DTM500.Library.DataSource.Database;
            this.dtgStatusBar1.DeviceDiagnosisStatus = default(DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus);
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = DRAVEVIO.DTM500.Library.InstanceDataSet.GV;
            this.dtgStatusBar1.IsCommunicationSet = false;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 622);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(758, 22);
            this.dtgStatusBar1.TabIndex = 0;
            this.dtgStatusBar1.UserRole = "";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 117);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(758, 505);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 501);
            this.panel1.TabIndex = 0;
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.AllowDefaultContextMenu = false;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radTreeView1.BackgroundImage")));
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(0, 0);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(4);
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(159, 499);
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = false;
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Enabled = false;
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 467);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = false;
            this.dtgButtonControl1.ShowButton2 = false;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(593, 33);
            this.dtgButtonControl1.TabIndex = 3;
            this.dtgButtonControl1.Leave += new System.EventHandler(this.dtgButtonControl1_Leave);
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.gbCalibration);
            this.pnlMain.Location = new System.Drawing.Point(0, 29);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(593, 434);
            this.pnlMain.TabIndex = 0;
            // 
            // gbCalibration
            // 
            this.gbCalibration.Controls.Add(this.btnSensorMatch);
            this.gbCalibration.Controls.Add(this.grpbxSensor2);
            this.gbCalibration.Controls.Add(this.grpbxSensor1);
            this.gbCalibration.Location = new System.Drawing.Point(18, 13);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(482, 295);
            this.gbCalibration.TabIndex = 0;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "CALIBRATION";
            // 
            // btnSensorMatch
            // 
            this.btnSensorMatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnSensorMatch.Location = new System.Drawing.Point(367, 265);
            this.btnSensorMatch.Name = "btnSensorMatch";
            this.btnSensorMatch.Size = new System.Drawing.Size(100, 23);
            this.btnSensorMatch.TabIndex = 2;
            this.btnSensorMatch.Text = "BTN_MATCH_SENSORS";
            this.btnSensorMatch.UseVisualStyleBackColor = false;
            this.btnSensorMatch.Click += new System.EventHandler(this.btnSensorMatch_Click);
            this.btnSensorMatch.MouseHover += new System.EventHandler(this.btnSensorMatch_MouseHover);
            // 
            // grpbxSensor2
            // 
            this.grpbxSensor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.grpbxSensor2.Controls.Add(this.dtgLTUSensor2Value);
            this.grpbxSensor2.Controls.Add(this.dtgLTUTrimHigh2);
            this.grpbxSensor2.Controls.Add(this.dtgLTULowTrim2);
            this.grpbxSensor2.Controls.Add(this.btnResetTrim2);
            this.grpbxSensor2.Controls.Add(this.btnTrimHigh2);
            this.grpbxSensor2.Controls.Add(this.btnTrimLow2);
            this.grpbxSensor2.Location = new System.Drawing.Point(18, 143);
            this.grpbxSensor2.Name = "grpbxSensor2";
            this.grpbxSensor2.Size = new System.Drawing.Size(455, 116);
            this.grpbxSensor2.TabIndex = 1;
            this.grpbxSensor2.TabStop = false;
            this.grpbxSensor2.Text = "CALIB_SENSOR2";
            // 
            // dtgLTUSensor2Value
            // 
            this.dtgLTUSensor2Value.AcceptsReturn = false;
            this.dtgLTUSensor2Value.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUSensor2Value.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUSensor2Value.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUSensor2Value.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUSensor2Value.AutoSize = true;
            this.dtgLTUSensor2Value.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUSensor2Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUSensor2Value.CaptionLabel = "SENSOR2_VALUE";
            this.dtgLTUSensor2Value.CaptionUnit = null;
            this.dtgLTUSensor2Value.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUSensor2Value.CycleTimeText = ((short)(10));
            this.dtgLTUSensor2Value.CycleTimeUnit = ((short)(10));
            this.dtgLTUSensor2Value.HideSelection = true;
            this.dtgLTUSensor2Value.LabelTextId = "SENSOR2_VALUE";
            this.dtgLTUSensor2Value.LeftLabel = 0;
            this.dtgLTUSensor2Value.LeftText = 130;
            this.dtgLTUSensor2Value.LeftUnit = 256;
            this.dtgLTUSensor2Value.Lines = new string[0];
            this.dtgLTUSensor2Value.Location = new System.Drawing.Point(8, 21);
            this.dtgLTUSensor2Value.MaxLength = 32767;
            this.dtgLTUSensor2Value.MaxLimt = "";
            this.dtgLTUSensor2Value.MinLimt = "";
            this.dtgLTUSensor2Value.Multiline = false;
            this.dtgLTUSensor2Value.Name = "dtgLTUSensor2Value";
            this.dtgLTUSensor2Value.ObjectNameDispVal = "";
            this.dtgLTUSensor2Value.ObjectNameText = "TB1__SECONDARY_VALUE_2__Value";
            this.dtgLTUSensor2Value.ObjectNameUnit = "SECONDARY_SENSOR_UNITS";
            this.dtgLTUSensor2Value.PasswordChar = '\0';
            this.dtgLTUSensor2Value.ReadOnly = false;
            this.dtgLTUSensor2Value.RegisterStatusText = false;
            this.dtgLTUSensor2Value.RegisterStatusUnit = false;
            this.dtgLTUSensor2Value.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUSensor2Value.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.WriteProtected;
            this.dtgLTUSensor2Value.SetPrecision = 2;
            this.dtgLTUSensor2Value.ShowIcon = true;
            this.dtgLTUSensor2Value.Size = new System.Drawing.Size(291, 20);
            this.dtgLTUSensor2Value.SuppressResize = true;
            this.dtgLTUSensor2Value.TabIndex = 0;
            this.dtgLTUSensor2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUSensor2Value.TextWidth = 120;
            this.dtgLTUSensor2Value.ToolTipIcon = null;
            this.dtgLTUSensor2Value.ToolTipText = "";
            this.dtgLTUSensor2Value.UnitTextId = "";
            this.dtgLTUSensor2Value.UseSystemPasswordChar = false;
            this.dtgLTUSensor2Value.VisibleLabel = true;
            this.dtgLTUSensor2Value.VisibleUnit = true;
            this.dtgLTUSensor2Value.WidthLabel = 100;
            this.dtgLTUSensor2Value.WidthUnit = 35;
            this.dtgLTUSensor2Value.WordWrap = true;
            // 
            // dtgLTUTrimHigh2
            // 
            this.dtgLTUTrimHigh2.AcceptsReturn = false;
            this.dtgLTUTrimHigh2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUTrimHigh2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUTrimHigh2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUTrimHigh2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUTrimHigh2.AutoSize = true;
            this.dtgLTUTrimHigh2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUTrimHigh2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUTrimHigh2.CaptionLabel = "CALIB_HIGHTRIM";
            this.dtgLTUTrimHigh2.CaptionUnit = null;
            this.dtgLTUTrimHigh2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUTrimHigh2.CycleTimeText = ((short)(0));
            this.dtgLTUTrimHigh2.CycleTimeUnit = ((short)(0));
            this.dtgLTUTrimHigh2.HideSelection = true;
            this.dtgLTUTrimHigh2.LabelTextId = "CALIB_HIGHTRIM";
            this.dtgLTUTrimHigh2.LeftLabel = 0;
            this.dtgLTUTrimHigh2.LeftText = 130;
            this.dtgLTUTrimHigh2.LeftUnit = 256;
            this.dtgLTUTrimHigh2.Lines = new string[0];
            this.dtgLTUTrimHigh2.Location = new System.Drawing.Point(8, 78);
            this.dtgLTUTrimHigh2.MaxLength = 32767;
            this.dtgLTUTrimHigh2.MaxLimt = "";
            this.dtgLTUTrimHigh2.MinLimt = "";
            this.dtgLTUTrimHigh2.Multiline = false;
            this.dtgLTUTrimHigh2.Name = "dtgLTUTrimHigh2";
            this.dtgLTUTrimHigh2.ObjectNameDispVal = "";
            this.dtgLTUTrimHigh2.ObjectNameText = "TB1__CAL_POINT_HI2";
            this.dtgLTUTrimHigh2.ObjectNameUnit = "TB1__CAL_UNIT2";
            this.dtgLTUTrimHigh2.PasswordChar = '\0';
            this.dtgLTUTrimHigh2.ReadOnly = false;
            this.dtgLTUTrimHigh2.RegisterStatusText = false;
            this.dtgLTUTrimHigh2.RegisterStatusUnit = false;
            this.dtgLTUTrimHigh2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUTrimHigh2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.WriteProtected;
            this.dtgLTUTrimHigh2.SetPrecision = 2;
            this.dtgLTUTrimHigh2.ShowIcon = false;
            this.dtgLTUTrimHigh2.Size = new System.Drawing.Size(292, 20);
            this.dtgLTUTrimHigh2.SuppressResize = true;
            this.dtgLTUTrimHigh2.TabIndex = 4;
            this.dtgLTUTrimHigh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUTrimHigh2.TextWidth = 120;
            this.dtgLTUTrimHigh2.ToolTipIcon = null;
            this.dtgLTUTrimHigh2.ToolTipText = "";
            this.dtgLTUTrimHigh2.UnitTextId = "";
            this.dtgLTUTrimHigh2.UseSystemPasswordChar = false;
            this.dtgLTUTrimHigh2.VisibleLabel = true;
            this.dtgLTUTrimHigh2.VisibleUnit = true;
            this.dtgLTUTrimHigh2.WidthLabel = 100;
            this.dtgLTUTrimHigh2.WidthUnit = 35;
            this.dtgLTUTrimHigh2.WordWrap = true;
            // 
            // dtgLTULowTrim2
            // 
            this.dtgLTULowTrim2.AcceptsReturn = false;
            this.dtgLTULowTrim2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTULowTrim2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTULowTrim2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTULowTrim2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTULowTrim2.AutoSize = true;
            this.dtgLTULowTrim2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTULowTrim2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTULowTrim2.CaptionLabel = "CALIB_LOWTRIM";
            this.dtgLTULowTrim2.CaptionUnit = null;
            this.dtgLTULowTrim2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTULowTrim2.CycleTimeText = ((short)(0));
            this.dtgLTULowTrim2.CycleTimeUnit = ((short)(0));
            this.dtgLTULowTrim2.HideSelection = true;
            this.dtgLTULowTrim2.LabelTextId = "CALIB_LOWTRIM";
            this.dtgLTULowTrim2.LeftLabel = 0;
            this.dtgLTULowTrim2.LeftText = 130;
            this.dtgLTULowTrim2.LeftUnit = 256;
            this.dtgLTULowTrim2.Lines = new string[0];
            this.dtgLTULowTrim2.Location = new System.Drawing.Point(8, 49);
            this.dtgLTULowTrim2.MaxLength = 32767;
            this.dtgLTULowTrim2.MaxLimt = "";
            this.dtgLTULowTrim2.MinLimt = "";
            this.dtgLTULowTrim2.Multiline = false;
            this.dtgLTULowTrim2.Name = "dtgLTULowTrim2";
            this.dtgLTULowTrim2.ObjectNameDispVal = "";
            this.dtgLTULowTrim2.ObjectNameText = "TB1__CAL_POINT_LO2";
            this.dtgLTULowTrim2.ObjectNameUnit = "TB1__CAL_UNIT2";
            this.dtgLTULowTrim2.PasswordChar = '\0';
            this.dtgLTULowTrim2.ReadOnly = false;
            this.dtgLTULowTrim2.RegisterStatusText = false;
            this.dtgLTULowTrim2.RegisterStatusUnit = false;
            this.dtgLTULowTrim2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTULowTrim2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.WriteProtected;
            this.dtgLTULowTrim2.SetPrecision = 2;
            this.dtgLTULowTrim2.ShowIcon = false;
            this.dtgLTULowTrim2.Size = new System.Drawing.Size(292, 20);
            this.dtgLTULowTrim2.SuppressResize = true;
            this.dtgLTULowTrim2.TabIndex = 2;
            this.dtgLTULowTrim2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTULowTrim2.TextWidth = 120;
            this.dtgLTULowTrim2.ToolTipIcon = null;
            this.dtgLTULowTrim2.ToolTipText = "";
            this.dtgLTULowTrim2.UnitTextId = "";
            this.dtgLTULowTrim2.UseSystemPasswordChar = false;
            this.dtgLTULowTrim2.VisibleLabel = true;
            this.dtgLTULowTrim2.VisibleUnit = true;
            this.dtgLTULowTrim2.WidthLabel = 100;
            this.dtgLTULowTrim2.WidthUnit = 35;
            this.dtgLTULowTrim2.WordWrap = true;
            // 
            // btnResetTrim2
            // 
            this.btnResetTrim2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnResetTrim2.Location = new System.Drawing.Point(349, 18);
            this.btnResetTrim2.Name = "btnResetTrim2";
            this.btnResetTrim2.Size = new System.Drawing.Size(100, 23);
            this.btnResetTrim2.TabIndex = 1;
            this.btnResetTrim2.Text = "BTN_RESET_TRIM";
            this.btnResetTrim2.UseVisualStyleBackColor = false;
            this.btnResetTrim2.Click += new System.EventHandler(this.btnResetTrim2_Click_1);
            // 
            // btnTrimHigh2
            // 
            this.btnTrimHigh2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnTrimHigh2.Location = new System.Drawing.Point(349, 74);
            this.btnTrimHigh2.Name = "btnTrimHigh2";
            this.btnTrimHigh2.Size = new System.Drawing.Size(100, 23);
            this.btnTrimHigh2.TabIndex = 5;
            this.btnTrimHigh2.Text = "BTN_TRIM_HIGH";
            this.btnTrimHigh2.UseVisualStyleBackColor = false;
            this.btnTrimHigh2.Click += new System.EventHandler(this.btnTrimHigh2_Click_1);
            // 
            // btnTrimLow2
            // 
            this.btnTrimLow2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnTrimLow2.Location = new System.Drawing.Point(349, 45);
            this.btnTrimLow2.Name = "btnTrimLow2";
            this.btnTrimLow2.Size = new System.Drawing.Size(100, 23);
            this.btnTrimLow2.TabIndex = 3;
            this.btnTrimLow2.Text = "BTN_TRIM_LOW";
            this.btnTrimLow2.UseVisualStyleBackColor = false;
            this.btnTrimLow2.Click += new System.EventHandler(this.btnTrimLow2_Click_1);
            // 
            // grpbxSensor1
            // 
            this.grpbxSensor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.grpbxSensor1.Controls.Add(this.dtgLTUTrimHigh1);
            this.grpbxSensor1.Controls.Add(this.dtgLTUSensor1Value);
            this.grpbxSensor1.Controls.Add(this.dtgLTULowTrim1);
            this.grpbxSensor1.Controls.Add(this.btnResetTrim1);
            this.grpbxSensor1.Controls.Add(this.btnTrimHigh1);
            this.grpbxSensor1.Controls.Add(this.btnTrimLow1);
            this.grpbxSensor1.Location = new System.Drawing.Point(18, 18);
            this.grpbxSensor1.Name = "grpbxSensor1";
            this.grpbxSensor1.Size = new System.Drawing.Size(455, 119);
            this.grpbxSensor1.TabIndex = 0;
            this.grpbxSensor1.TabStop = false;
            this.grpbxSensor1.Text = "CALIB_SENSOR1";
            // 
            // dtgLTUTrimHigh1
            // 
            this.dtgLTUTrimHigh1.AcceptsReturn = false;
            this.dtgLTUTrimHigh1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUTrimHigh1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUTrimHigh1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUTrimHigh1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUTrimHigh1.AutoSize = true;
            this.dtgLTUTrimHigh1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUTrimHigh1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUTrimHigh1.CaptionLabel = "CALIB_HIGHTRIM";
            this.dtgLTUTrimHigh1.CaptionUnit = null;
            this.dtgLTUTrimHigh1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUTrimHigh1.CycleTimeText = ((short)(0));
            this.dtgLTUTrimHigh1.CycleTimeUnit = ((short)(0));
            this.dtgLTUTrimHigh1.HideSelection = true;
            this.dtgLTUTrimHigh1.LabelTextId = "CALIB_HIGHTRIM";
            this.dtgLTUTrimHigh1.LeftLabel = 0;
            this.dtgLTUTrimHigh1.LeftText = 130;
            this.dtgLTUTrimHigh1.LeftUnit = 256;
            this.dtgLTUTrimHigh1.Lines = new string[0];
            this.dtgLTUTrimHigh1.Location = new System.Drawing.Point(8, 78);
            this.dtgLTUTrimHigh1.MaxLength = 32767;
            this.dtgLTUTrimHigh1.MaxLimt = "";
            this.dtgLTUTrimHigh1.MinLimt = "";
            this.dtgLTUTrimHigh1.Multiline = false;
            this.dtgLTUTrimHigh1.Name = "dtgLTUTrimHigh1";
            this.dtgLTUTrimHigh1.ObjectNameDispVal = "";
            this.dtgLTUTrimHigh1.ObjectNameText = "TB1__CAL_POINT_HI1";
            this.dtgLTUTrimHigh1.ObjectNameUnit = "TB1__CAL_UNIT1";
            this.dtgLTUTrimHigh1.PasswordChar = '\0';
            this.dtgLTUTrimHigh1.ReadOnly = false;
            this.dtgLTUTrimHigh1.RegisterStatusText = false;
            this.dtgLTUTrimHigh1.RegisterStatusUnit = false;
            this.dtgLTUTrimHigh1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUTrimHigh1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.WriteProtected;
            this.dtgLTUTrimHigh1.SetPrecision = 2;
            this.dtgLTUTrimHigh1.ShowIcon = false;
            this.dtgLTUTrimHigh1.Size = new System.Drawing.Size(292, 20);
            this.dtgLTUTrimHigh1.SuppressResize = true;
            this.dtgLTUTrimHigh1.TabIndex = 4;
            this.dtgLTUTrimHigh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUTrimHigh1.TextWidth = 120;
            this.dtgLTUTrimHigh1.ToolTipIcon = null;
            this.dtgLTUTrimHigh1.ToolTipText = "";
            this.dtgLTUTrimHigh1.UnitTextId = "";
            this.dtgLTUTrimHigh1.UseSystemPasswordChar = false;
            this.dtgLTUTrimHigh1.VisibleLabel = true;
            this.dtgLTUTrimHigh1.VisibleUnit = true;
            this.dtgLTUTrimHigh1.WidthLabel = 100;
            this.dtgLTUTrimHigh1.WidthUnit = 35;
            this.dtgLTUTrimHigh1.WordWrap = true;
            // 
            // dtgLTUSensor1Value
            // 
            this.dtgLTUSensor1Value.AcceptsReturn = false;
            this.dtgLTUSensor1Value.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUSensor1Value.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUSensor1Value.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUSensor1Value.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUSensor1Value.AutoSize = true;
            this.dtgLTUSensor1Value.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUSensor1Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUSensor1Value.CaptionLabel = "SENSOR1_VALUE";
            this.dtgLTUSensor1Value.CaptionUnit = null;
            this.dtgLTUSensor1Value.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUSensor1Value.CycleTimeText = ((short)(10));
            this.dtgLTUSensor1Value.CycleTimeUnit = ((short)(10));
            this.dtgLTUSensor1Value.HideSelection = true;
            this.dtgLTUSensor1Value.LabelTextId = "SENSOR1_VALUE";
            this.dtgLTUSensor1Value.LeftLabel = 0;
            this.dtgLTUSensor1Value.LeftText = 130;
            this.dtgLTUSensor1Value.LeftUnit = 256;
            this.dtgLTUSensor1Value.Lines = new string[0];
            this.dtgLTUSensor1Value.Location = new System.Drawing.Point(8, 21);
            this.dtgLTUSensor1Value.MaxLength = 32767;
            this.dtgLTUSensor1Value.MaxLimt = "";
            this.dtgLTUSensor1Value.MinLimt = "";
            this.dtgLTUSensor1Value.Multiline = false;
            this.dtgLTUSensor1Value.Name = "dtgLTUSensor1Value";
            this.dtgLTUSensor1Value.ObjectNameDispVal = "";
            this.dtgLTUSensor1Value.ObjectNameText = "TB1__SECONDARY_VALUE_1__Value";
            this.dtgLTUSensor1Value.ObjectNameUnit = "PRIMARY_SENSOR_UNITS";
            this.dtgLTUSensor1Value.PasswordChar = '\0';
            this.dtgLTUSensor1Value.ReadOnly = false;
            this.dtgLTUSensor1Value.RegisterStatusText = false;
            this.dtgLTUSensor1Value.RegisterStatusUnit = false;
            this.dtgLTUSensor1Value.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUSensor1Value.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.WriteProtected;
            this.dtgLTUSensor1Value.SetPrecision = 2;
            this.dtgLTUSensor1Value.ShowIcon = true;
            this.dtgLTUSensor1Value.Size = new System.Drawing.Size(291, 20);
            this.dtgLTUSensor1Value.SuppressResize = true;
            this.dtgLTUSensor1Value.TabIndex = 0;
            this.dtgLTUSensor1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUSensor1Value.TextWidth = 120;
            this.dtgLTUSensor1Value.ToolTipIcon = null;
            this.dtgLTUSensor1Value.ToolTipText = "";
            this.dtgLTUSensor1Value.UnitTextId = "";
            this.dtgLTUSensor1Value.UseSystemPasswordChar = false;
            this.dtgLTUSensor1Value.VisibleLabel = true;
            this.dtgLTUSensor1Value.VisibleUnit = true;
            this.dtgLTUSensor1Value.WidthLabel = 100;
            this.dtgLTUSensor1Value.WidthUnit = 35;
            this.dtgLTUSensor1Value.WordWrap = true;
            // 
            // dtgLTULowTrim1
            // 
            this.dtgLTULowTrim1.AcceptsReturn = false;
            this.dtgLTULowTrim1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTULowTrim1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTULowTrim1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTULowTrim1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTULowTrim1.AutoSize = true;
            this.dtgLTULowTrim1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTULowTrim1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTULowTrim1.CaptionLabel = "CALIB_LOWTRIM";
            this.dtgLTULowTrim1.CaptionUnit = null;
            this.dtgLTULowTrim1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTULowTrim1.CycleTimeText = ((short)(0));
            this.dtgLTULowTrim1.CycleTimeUnit = ((short)(0));
            this.dtgLTULowTrim1.HideSelection = true;
            this.dtgLTULowTrim1.LabelTextId = "CALIB_LOWTRIM";
            this.dtgLTULowTrim1.LeftLabel = 0;
            this.dtgLTULowTrim1.LeftText = 130;
            this.dtgLTULowTrim1.LeftUnit = 256;
            this.dtgLTULowTrim1.Lines = new string[0];
            this.dtgLTULowTrim1.Location = new System.Drawing.Point(8, 49);
            this.dtgLTULowTrim1.MaxLength = 32767;
            this.dtgLTULowTrim1.MaxLimt = "";
            this.dtgLTULowTrim1.MinLimt = "";
            this.dtgLTULowTrim1.Multiline = false;
            this.dtgLTULowTrim1.Name = "dtgLTULowTrim1";
            this.dtgLTULowTrim1.ObjectNameDispVal = "";
            this.dtgLTULowTrim1.ObjectNameText = "TB1__CAL_POINT_LO1";
            this.dtgLTULowTrim1.ObjectNameUnit = "TB1__CAL_UNIT1";
            this.dtgLTULowTrim1.PasswordChar = '\0';
            this.dtgLTULowTrim1.ReadOnly = false;
            this.dtgLTULowTrim1.RegisterStatusText = false;
            this.dtgLTULowTrim1.RegisterStatusUnit = false;
            this.dtgLTULowTrim1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTULowTrim1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.WriteProtected;
            this.dtgLTULowTrim1.SetPrecision = 2;
            this.dtgLTULowTrim1.ShowIcon = false;
            this.dtgLTULowTrim1.Size = new System.Drawing.Size(292, 20);
            this.dtgLTULowTrim1.SuppressResize = true;
            this.dtgLTULowTrim1.TabIndex = 2;
            this.dtgLTULowTrim1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTULowTrim1.TextWidth = 120;
            this.dtgLTULowTrim1.ToolTipIcon = null;
            this.dtgLTULowTrim1.ToolTipText = "";
            this.dtgLTULowTrim1.UnitTextId = "";
            this.dtgLTULowTrim1.UseSystemPasswordChar = false;
            this.dtgLTULowTrim1.VisibleLabel = true;
            this.dtgLTULowTrim1.VisibleUnit = true;
            this.dtgLTULowTrim1.WidthLabel = 100;
            this.dtgLTULowTrim1.WidthUnit = 35;
            this.dtgLTULowTrim1.WordWrap = true;
            // 
            // btnResetTrim1
            // 
            this.btnResetTrim1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnResetTrim1.Location = new System.Drawing.Point(349, 18);
            this.btnResetTrim1.Name = "btnResetTrim1";
            this.btnResetTrim1.Size = new System.Drawing.Size(100, 23);
            this.btnResetTrim1.TabIndex = 1;
            this.btnResetTrim1.Text = "BTN_RESET_TRIM";
            this.btnResetTrim1.UseVisualStyleBackColor = false;
            this.btnResetTrim1.Click += new System.EventHandler(this.btnResetTrim1_Click_1);
            // 
            // btnTrimHigh1
            // 
            this.btnTrimHigh1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnTrimHigh1.Location = new System.Drawing.Point(349, 78);
            this.btnTrimHigh1.Name = "btnTrimHigh1";
            this.btnTrimHigh1.Size = new System.Drawing.Size(100, 23);
            this.btnTrimHigh1.TabIndex = 5;
            this.btnTrimHigh1.Text = "BTN_TRIM_HIGH";
            this.btnTrimHigh1.UseVisualStyleBackColor = false;
            this.btnTrimHigh1.Click += new System.EventHandler(this.btnTrimHigh1_Click_1);
            // 
            // btnTrimLow1
            // 
            this.btnTrimLow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnTrimLow1.Location = new System.Drawing.Point(349, 49);
            this.btnTrimLow1.Name = "btnTrimLow1";
            this.btnTrimLow1.Size = new System.Drawing.Size(100, 23);
            this.btnTrimLow1.TabIndex = 3;
            this.btnTrimLow1.Text = "BTN_TRIM_LOW";
            this.btnTrimLow1.UseVisualStyleBackColor = false;
            this.btnTrimLow1.Click += new System.EventHandler(this.btnTrimLow1_Click_1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblWindowTextName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(593, 25);
            this.panel2.TabIndex = 0;
            // 
            // lblWindowTextName
            // 
            this.lblWindowTextName.AutoSize = true;
            this.lblWindowTextName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowTextName.Location = new System.Drawing.Point(20, 3);
            this.lblWindowTextName.Name = "lblWindowTextName";
            this.lblWindowTextName.Size = new System.Drawing.Size(109, 17);
            this.lblWindowTextName.TabIndex = 1;
            this.lblWindowTextName.Text = "CALIBRATION";
            // 
            // Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Calibration";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.gbCalibration.ResumeLayout(false);
            this.grpbxSensor2.ResumeLayout(false);
            this.grpbxSensor2.PerformLayout();
            this.grpbxSensor1.ResumeLayout(false);
            this.grpbxSensor1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
