using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    partial class PNO_ID
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbPNO_ID = new System.Windows.Forms.GroupBox();
            this.dtgLCUidentNo = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.btnResetToDefault = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.gbPNO_ID.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPNO_ID
            // 
            this.gbPNO_ID.Controls.Add(this.dtgLCUidentNo);
            this.gbPNO_ID.Controls.Add(this.btnResetToDefault);
            this.gbPNO_ID.Controls.Add(this.btnApply);
            this.gbPNO_ID.Location = new System.Drawing.Point(18, 13);
            this.gbPNO_ID.Name = "gbPNO_ID";
            this.gbPNO_ID.Size = new System.Drawing.Size(539, 97);
            this.gbPNO_ID.TabIndex = 14;
            this.gbPNO_ID.TabStop = false;
            this.gbPNO_ID.Text = "PNO_ID_SETTING";
            // 
            // dtgLCUidentNo
            // 
            this.dtgLCUidentNo.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLCUidentNo.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLCUidentNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLCUidentNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLCUidentNo.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLCUidentNo.CaptionLabel = "PNO_ID";
            this.dtgLCUidentNo.CaptionUnit = null;
            this.dtgLCUidentNo.ComboWidth = 156;
            this.dtgLCUidentNo.CycleTimeCombo = 0;
            this.dtgLCUidentNo.DataSource = null;
            this.dtgLCUidentNo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.dtgLCUidentNo.DropDownHeight = 106;
            this.dtgLCUidentNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtgLCUidentNo.DropDownWidth = 100;
            this.dtgLCUidentNo.Editable = true;
            this.dtgLCUidentNo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.dtgLCUidentNo.FormatInfo = null;
            this.dtgLCUidentNo.FormattingEnabled = true;
            this.dtgLCUidentNo.IntegralHeight = true;
            this.dtgLCUidentNo.ItemHeight = 13;
            this.dtgLCUidentNo.LabelTextId = "PNO_ID";
            this.dtgLCUidentNo.LeftCombo = 130;
            this.dtgLCUidentNo.LeftLabel = 0;
            this.dtgLCUidentNo.LeftUnit = 292;
            this.dtgLCUidentNo.Location = new System.Drawing.Point(8, 21);
            this.dtgLCUidentNo.MaxDropDownItems = 8;
            this.dtgLCUidentNo.MaxLength = 0;
            this.dtgLCUidentNo.Name = "dtgLCUidentNo";
            this.dtgLCUidentNo.ObjectNameCombo = "PB__IDENT_NUMBER_SELECTOR";
            this.dtgLCUidentNo.ObjectNameUnit = "";
            this.dtgLCUidentNo.RegisterStatusCombo = false;
            this.dtgLCUidentNo.RegisterStatusUnit = false;
            this.dtgLCUidentNo.SelectedIndex = -1;
            this.dtgLCUidentNo.SelectedItem = null;
            this.dtgLCUidentNo.SelectedValue = null;
            this.dtgLCUidentNo.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Default;
            this.dtgLCUidentNo.ShowIcon = true;
            this.dtgLCUidentNo.Size = new System.Drawing.Size(286, 21);
            this.dtgLCUidentNo.Sorted = false;
            this.dtgLCUidentNo.SuppressResize = true;
            this.dtgLCUidentNo.TabIndex = 0;
            this.dtgLCUidentNo.ToolTipIcon = null;
            this.dtgLCUidentNo.ToolTipText = "";
            this.dtgLCUidentNo.UnitTextId = "";
            this.dtgLCUidentNo.VisibleLabel = true;
            this.dtgLCUidentNo.VisibleUnit = false;
            this.dtgLCUidentNo.WidthLabel = 100;
            this.dtgLCUidentNo.WidthUnit = 22;
            // 
            // btnResetToDefault
            // 
            this.btnResetToDefault.Location = new System.Drawing.Point(374, 19);
            this.btnResetToDefault.Name = "btnResetToDefault";
            this.btnResetToDefault.Size = new System.Drawing.Size(122, 23);
            this.btnResetToDefault.TabIndex = 1;
            this.btnResetToDefault.Text = "RESET_DEFAULT";
            this.btnResetToDefault.UseVisualStyleBackColor = true;
            this.btnResetToDefault.Click += new System.EventHandler(this.btnResetToDefault_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(374, 48);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(122, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "APPLY";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(76, 266);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(45, 24);
            this.dtgCtrlItemHandler1.TabIndex = 11;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // PNO_ID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.gbPNO_ID);
            this.Name = "PNO_ID";
            this.Size = new System.Drawing.Size(581, 144);
            this.gbPNO_ID.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPNO_ID;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLCUidentNo;
        internal System.Windows.Forms.Button btnResetToDefault;
        internal System.Windows.Forms.Button btnApply;
        private DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
    }
}
