namespace MPlayer.Forms
{
    partial class NewProjectForm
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

        private void InitializeComponent()
        {
            this.txtProjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblProjectName = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.chkShowStartup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.lblHeightValue = new DevComponents.DotNetBar.LabelX();
            this.lblWidthValue = new DevComponents.DotNetBar.LabelX();
            this.cmbLedDataLine = new System.Windows.Forms.ComboBox();
            this.cmbLedDuty = new System.Windows.Forms.ComboBox();
            this.cmbLedModel = new System.Windows.Forms.ComboBox();
            this.txtLedHeight = new DevComponents.Editors.IntegerInput();
            this.txtLedWidth = new DevComponents.Editors.IntegerInput();
            this.lblDataLine = new DevComponents.DotNetBar.LabelX();
            this.lblModel = new DevComponents.DotNetBar.LabelX();
            this.lblDuty = new DevComponents.DotNetBar.LabelX();
            this.lblHeight = new DevComponents.DotNetBar.LabelX();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.groupLedSignBoard = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.line2 = new DevComponents.DotNetBar.Controls.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtLedHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLedWidth)).BeginInit();
            this.groupLedSignBoard.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectName.BackColor = System.Drawing.Color.White;
            this.txtProjectName.Border.Class = "TextBoxBorder";
            this.txtProjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProjectName.DisabledBackColor = System.Drawing.Color.White;
            this.txtProjectName.ForeColor = System.Drawing.Color.Black;
            this.txtProjectName.Location = new System.Drawing.Point(118, 12);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.PreventEnterBeep = true;
            this.txtProjectName.Size = new System.Drawing.Size(183, 21);
            this.txtProjectName.TabIndex = 1;
            // 
            // lblProjectName
            // 
            this.lblProjectName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProjectName.ForeColor = System.Drawing.Color.Black;
            this.lblProjectName.Location = new System.Drawing.Point(12, 12);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(100, 21);
            this.lblProjectName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Text = "Project &Name";
            this.lblProjectName.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(226, 260);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // chkShowStartup
            // 
            this.chkShowStartup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowStartup.BackColor = System.Drawing.Color.Transparent;
            this.chkShowStartup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowStartup.Checked = true;
            this.chkShowStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowStartup.CheckValue = "Y";
            this.chkShowStartup.ForeColor = System.Drawing.Color.Black;
            this.chkShowStartup.Location = new System.Drawing.Point(12, 260);
            this.chkShowStartup.Name = "chkShowStartup";
            this.chkShowStartup.Size = new System.Drawing.Size(126, 23);
            this.chkShowStartup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkShowStartup.TabIndex = 3;
            this.chkShowStartup.Text = "&Show startup";
            this.chkShowStartup.Visible = false;
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(12, 243);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(289, 12);
            this.line1.TabIndex = 6;
            this.line1.Text = "line1";
            // 
            // lblHeightValue
            // 
            this.lblHeightValue.BackColor = System.Drawing.Color.Transparent;
            this.lblHeightValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeightValue.ForeColor = System.Drawing.Color.Black;
            this.lblHeightValue.Location = new System.Drawing.Point(214, 62);
            this.lblHeightValue.Name = "lblHeightValue";
            this.lblHeightValue.Size = new System.Drawing.Size(69, 21);
            this.lblHeightValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblHeightValue.TabIndex = 19;
            this.lblHeightValue.Text = "[0]";
            this.lblHeightValue.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblWidthValue
            // 
            this.lblWidthValue.BackColor = System.Drawing.Color.Transparent;
            this.lblWidthValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidthValue.ForeColor = System.Drawing.Color.Black;
            this.lblWidthValue.Location = new System.Drawing.Point(214, 36);
            this.lblWidthValue.Name = "lblWidthValue";
            this.lblWidthValue.Size = new System.Drawing.Size(69, 21);
            this.lblWidthValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWidthValue.TabIndex = 16;
            this.lblWidthValue.Text = "[0]";
            this.lblWidthValue.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // cmbLedDataLine
            // 
            this.cmbLedDataLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmbLedDataLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLedDataLine.Enabled = false;
            this.cmbLedDataLine.ForeColor = System.Drawing.Color.Black;
            this.cmbLedDataLine.FormattingEnabled = true;
            this.cmbLedDataLine.Location = new System.Drawing.Point(99, 117);
            this.cmbLedDataLine.Name = "cmbLedDataLine";
            this.cmbLedDataLine.Size = new System.Drawing.Size(121, 20);
            this.cmbLedDataLine.TabIndex = 23;
            this.cmbLedDataLine.Visible = false;
            // 
            // cmbLedDuty
            // 
            this.cmbLedDuty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmbLedDuty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLedDuty.Enabled = false;
            this.cmbLedDuty.ForeColor = System.Drawing.Color.Black;
            this.cmbLedDuty.FormattingEnabled = true;
            this.cmbLedDuty.Location = new System.Drawing.Point(99, 90);
            this.cmbLedDuty.Name = "cmbLedDuty";
            this.cmbLedDuty.Size = new System.Drawing.Size(121, 20);
            this.cmbLedDuty.TabIndex = 21;
            this.cmbLedDuty.Visible = false;
            // 
            // cmbLedModel
            // 
            this.cmbLedModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmbLedModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLedModel.ForeColor = System.Drawing.Color.Black;
            this.cmbLedModel.FormattingEnabled = true;
            this.cmbLedModel.Location = new System.Drawing.Point(99, 9);
            this.cmbLedModel.Name = "cmbLedModel";
            this.cmbLedModel.Size = new System.Drawing.Size(121, 20);
            this.cmbLedModel.TabIndex = 13;
            // 
            // txtLedHeight
            // 
            this.txtLedHeight.BackColor = System.Drawing.Color.White;
            this.txtLedHeight.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtLedHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLedHeight.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtLedHeight.ForeColor = System.Drawing.Color.Black;
            this.txtLedHeight.Increment = 16;
            this.txtLedHeight.Location = new System.Drawing.Point(99, 62);
            this.txtLedHeight.MaxValue = 720;
            this.txtLedHeight.MinValue = 16;
            this.txtLedHeight.Name = "txtLedHeight";
            this.txtLedHeight.ShowUpDown = true;
            this.txtLedHeight.Size = new System.Drawing.Size(109, 21);
            this.txtLedHeight.TabIndex = 18;
            this.txtLedHeight.Value = 64;
            // 
            // txtLedWidth
            // 
            this.txtLedWidth.BackColor = System.Drawing.Color.White;
            this.txtLedWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtLedWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLedWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtLedWidth.ForeColor = System.Drawing.Color.Black;
            this.txtLedWidth.Increment = 16;
            this.txtLedWidth.Location = new System.Drawing.Point(99, 35);
            this.txtLedWidth.MaxValue = 1280;
            this.txtLedWidth.MinValue = 16;
            this.txtLedWidth.Name = "txtLedWidth";
            this.txtLedWidth.ShowUpDown = true;
            this.txtLedWidth.Size = new System.Drawing.Size(109, 21);
            this.txtLedWidth.TabIndex = 15;
            this.txtLedWidth.Value = 128;
            // 
            // lblDataLine
            // 
            this.lblDataLine.BackColor = System.Drawing.Color.Transparent;
            this.lblDataLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataLine.ForeColor = System.Drawing.Color.Black;
            this.lblDataLine.Location = new System.Drawing.Point(9, 117);
            this.lblDataLine.Name = "lblDataLine";
            this.lblDataLine.Size = new System.Drawing.Size(84, 20);
            this.lblDataLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDataLine.TabIndex = 22;
            this.lblDataLine.Text = "&Data Line:";
            this.lblDataLine.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblDataLine.Visible = false;
            // 
            // lblModel
            // 
            this.lblModel.BackColor = System.Drawing.Color.Transparent;
            this.lblModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModel.ForeColor = System.Drawing.Color.Black;
            this.lblModel.Location = new System.Drawing.Point(9, 9);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(84, 20);
            this.lblModel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblModel.TabIndex = 12;
            this.lblModel.Text = "&Model:";
            this.lblModel.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDuty
            // 
            this.lblDuty.BackColor = System.Drawing.Color.Transparent;
            this.lblDuty.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDuty.ForeColor = System.Drawing.Color.Black;
            this.lblDuty.Location = new System.Drawing.Point(9, 90);
            this.lblDuty.Name = "lblDuty";
            this.lblDuty.Size = new System.Drawing.Size(84, 20);
            this.lblDuty.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDuty.TabIndex = 20;
            this.lblDuty.Text = "Du&ty:";
            this.lblDuty.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblDuty.Visible = false;
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeight.ForeColor = System.Drawing.Color.Black;
            this.lblHeight.Location = new System.Drawing.Point(9, 63);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(84, 20);
            this.lblHeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblHeight.TabIndex = 17;
            this.lblHeight.Text = "&Height:";
            this.lblHeight.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.ForeColor = System.Drawing.Color.Black;
            this.lblWidth.Location = new System.Drawing.Point(9, 36);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(84, 20);
            this.lblWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWidth.TabIndex = 14;
            this.lblWidth.Text = "&Width:";
            this.lblWidth.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // groupLedSignBoard
            // 
            this.groupLedSignBoard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLedSignBoard.BackColor = System.Drawing.Color.Transparent;
            this.groupLedSignBoard.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupLedSignBoard.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupLedSignBoard.Controls.Add(this.lblModel);
            this.groupLedSignBoard.Controls.Add(this.lblWidth);
            this.groupLedSignBoard.Controls.Add(this.lblHeightValue);
            this.groupLedSignBoard.Controls.Add(this.lblHeight);
            this.groupLedSignBoard.Controls.Add(this.lblWidthValue);
            this.groupLedSignBoard.Controls.Add(this.lblDuty);
            this.groupLedSignBoard.Controls.Add(this.cmbLedDataLine);
            this.groupLedSignBoard.Controls.Add(this.lblDataLine);
            this.groupLedSignBoard.Controls.Add(this.cmbLedDuty);
            this.groupLedSignBoard.Controls.Add(this.txtLedWidth);
            this.groupLedSignBoard.Controls.Add(this.cmbLedModel);
            this.groupLedSignBoard.Controls.Add(this.txtLedHeight);
            this.groupLedSignBoard.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupLedSignBoard.Location = new System.Drawing.Point(12, 57);
            this.groupLedSignBoard.Name = "groupLedSignBoard";
            this.groupLedSignBoard.Padding = new System.Windows.Forms.Padding(6);
            this.groupLedSignBoard.Size = new System.Drawing.Size(289, 181);
            this.groupLedSignBoard.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupLedSignBoard.Style.BackColorGradientAngle = 90;
            this.groupLedSignBoard.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupLedSignBoard.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLedSignBoard.Style.BorderBottomWidth = 1;
            this.groupLedSignBoard.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupLedSignBoard.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLedSignBoard.Style.BorderLeftWidth = 1;
            this.groupLedSignBoard.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLedSignBoard.Style.BorderRightWidth = 1;
            this.groupLedSignBoard.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLedSignBoard.Style.BorderTopWidth = 1;
            this.groupLedSignBoard.Style.CornerDiameter = 4;
            this.groupLedSignBoard.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupLedSignBoard.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupLedSignBoard.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupLedSignBoard.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupLedSignBoard.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupLedSignBoard.TabIndex = 24;
            this.groupLedSignBoard.Text = "LED Signboard";
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(12, 39);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(289, 12);
            this.line2.TabIndex = 25;
            this.line2.Text = "line2";
            // 
            // NewProjectForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(313, 295);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.groupLedSignBoard);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.chkShowStartup);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.lblProjectName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Project";
            ((System.ComponentModel.ISupportInitialize)(this.txtLedHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLedWidth)).EndInit();
            this.groupLedSignBoard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.TextBoxX txtProjectName;
        private DevComponents.DotNetBar.LabelX lblProjectName;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowStartup;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.LabelX lblHeightValue;
        private DevComponents.DotNetBar.LabelX lblWidthValue;
        private System.Windows.Forms.ComboBox cmbLedDataLine;
        private System.Windows.Forms.ComboBox cmbLedDuty;
        private System.Windows.Forms.ComboBox cmbLedModel;
        private DevComponents.Editors.IntegerInput txtLedHeight;
        private DevComponents.Editors.IntegerInput txtLedWidth;
        private DevComponents.DotNetBar.LabelX lblDataLine;
        private DevComponents.DotNetBar.LabelX lblModel;
        private DevComponents.DotNetBar.LabelX lblDuty;
        private DevComponents.DotNetBar.LabelX lblHeight;
        private DevComponents.DotNetBar.LabelX lblWidth;
        private DevComponents.DotNetBar.Controls.GroupPanel groupLedSignBoard;
        private DevComponents.DotNetBar.Controls.Line line2;
    }
}
