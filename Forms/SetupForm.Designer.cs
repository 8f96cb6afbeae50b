namespace MPlayer.Forms
{
    partial class SetupForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.tabSetup = new System.Windows.Forms.TabControl();
            this.tbpGeneral = new System.Windows.Forms.TabPage();
            this.txtColumns = new System.Windows.Forms.NumericUpDown();
            this.txtRows = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.lblRows = new System.Windows.Forms.Label();
            this.lblPowerOn = new System.Windows.Forms.Label();
            this.chkPowerSave = new System.Windows.Forms.CheckBox();
            this.dtpPowerOn = new System.Windows.Forms.DateTimePicker();
            this.lblPowerOff = new System.Windows.Forms.Label();
            this.dtpPowerOff = new System.Windows.Forms.DateTimePicker();
            this.txtNightBright = new System.Windows.Forms.NumericUpDown();
            this.txtDayBright = new System.Windows.Forms.NumericUpDown();
            this.dtpNight = new System.Windows.Forms.DateTimePicker();
            this.lblNight = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.dtpDay = new System.Windows.Forms.DateTimePicker();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.tbpAdvanced = new System.Windows.Forms.TabPage();
            this.cmbImgFormat = new System.Windows.Forms.ComboBox();
            this.lblImgFormat = new System.Windows.Forms.Label();
            this.chkModule = new System.Windows.Forms.CheckBox();
            this.txtModule = new System.Windows.Forms.NumericUpDown();
            this.btnDetail = new System.Windows.Forms.Button();
            this.cmbClock = new System.Windows.Forms.ComboBox();
            this.lblClock = new System.Windows.Forms.Label();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.chkRotate180 = new System.Windows.Forms.CheckBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.txtLightness = new System.Windows.Forms.NumericUpDown();
            this.cmbPWM = new System.Windows.Forms.ComboBox();
            this.cmbSensor = new System.Windows.Forms.ComboBox();
            this.lblPWM = new System.Windows.Forms.Label();
            this.lblLightness = new System.Windows.Forms.Label();
            this.lblSensor = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.ptbImageFormat = new System.Windows.Forms.PictureBox();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.tabSetup.SuspendLayout();
            this.tbpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNightBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayBright)).BeginInit();
            this.tbpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImageFormat)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(9, 13);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(69, 20);
            this.lblLanguage.TabIndex = 9;
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(81, 13);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(121, 20);
            this.cmbLanguage.TabIndex = 10;
            // 
            // tabSetup
            // 
            this.tabSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSetup.Controls.Add(this.tbpGeneral);
            this.tabSetup.Controls.Add(this.tbpAdvanced);
            this.tabSetup.Location = new System.Drawing.Point(12, 12);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.SelectedIndex = 0;
            this.tabSetup.Size = new System.Drawing.Size(284, 322);
            this.tabSetup.TabIndex = 11;
            // 
            // tbpGeneral
            // 
            this.tbpGeneral.Controls.Add(this.txtColumns);
            this.tbpGeneral.Controls.Add(this.txtRows);
            this.tbpGeneral.Controls.Add(this.lblColumns);
            this.tbpGeneral.Controls.Add(this.lblRows);
            this.tbpGeneral.Controls.Add(this.lblPowerOn);
            this.tbpGeneral.Controls.Add(this.chkPowerSave);
            this.tbpGeneral.Controls.Add(this.dtpPowerOn);
            this.tbpGeneral.Controls.Add(this.lblPowerOff);
            this.tbpGeneral.Controls.Add(this.dtpPowerOff);
            this.tbpGeneral.Controls.Add(this.txtNightBright);
            this.tbpGeneral.Controls.Add(this.txtDayBright);
            this.tbpGeneral.Controls.Add(this.dtpNight);
            this.tbpGeneral.Controls.Add(this.lblNight);
            this.tbpGeneral.Controls.Add(this.lblDay);
            this.tbpGeneral.Controls.Add(this.dtpDay);
            this.tbpGeneral.Controls.Add(this.lblBrightness);
            this.tbpGeneral.Controls.Add(this.cmbLanguage);
            this.tbpGeneral.Controls.Add(this.lblLanguage);
            this.tbpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tbpGeneral.Name = "tbpGeneral";
            this.tbpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGeneral.Size = new System.Drawing.Size(276, 296);
            this.tbpGeneral.TabIndex = 0;
            this.tbpGeneral.Text = "General";
            this.tbpGeneral.UseVisualStyleBackColor = true;
            // 
            // txtColumns
            // 
            this.txtColumns.Enabled = false;
            this.txtColumns.Location = new System.Drawing.Point(81, 73);
            this.txtColumns.Name = "txtColumns";
            this.txtColumns.ReadOnly = true;
            this.txtColumns.Size = new System.Drawing.Size(104, 21);
            this.txtColumns.TabIndex = 27;
            this.txtColumns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRows
            // 
            this.txtRows.Enabled = false;
            this.txtRows.Location = new System.Drawing.Point(81, 43);
            this.txtRows.Name = "txtRows";
            this.txtRows.ReadOnly = true;
            this.txtRows.Size = new System.Drawing.Size(104, 21);
            this.txtRows.TabIndex = 26;
            this.txtRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(9, 73);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(69, 20);
            this.lblColumns.TabIndex = 25;
            this.lblColumns.Text = "Columns";
            this.lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(9, 43);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(69, 21);
            this.lblRows.TabIndex = 24;
            this.lblRows.Text = "Rows";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPowerOn
            // 
            this.lblPowerOn.Location = new System.Drawing.Point(28, 222);
            this.lblPowerOn.Name = "lblPowerOn";
            this.lblPowerOn.Size = new System.Drawing.Size(34, 21);
            this.lblPowerOn.TabIndex = 19;
            this.lblPowerOn.Text = "On";
            this.lblPowerOn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPowerSave
            // 
            this.chkPowerSave.AutoSize = true;
            this.chkPowerSave.Location = new System.Drawing.Point(9, 196);
            this.chkPowerSave.Name = "chkPowerSave";
            this.chkPowerSave.Size = new System.Drawing.Size(100, 16);
            this.chkPowerSave.TabIndex = 20;
            this.chkPowerSave.Text = "Power Config";
            this.chkPowerSave.UseVisualStyleBackColor = true;
            // 
            // dtpPowerOn
            // 
            this.dtpPowerOn.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPowerOn.Location = new System.Drawing.Point(81, 222);
            this.dtpPowerOn.Name = "dtpPowerOn";
            this.dtpPowerOn.ShowUpDown = true;
            this.dtpPowerOn.Size = new System.Drawing.Size(110, 21);
            this.dtpPowerOn.TabIndex = 21;
            // 
            // lblPowerOff
            // 
            this.lblPowerOff.Location = new System.Drawing.Point(28, 253);
            this.lblPowerOff.Name = "lblPowerOff";
            this.lblPowerOff.Size = new System.Drawing.Size(34, 21);
            this.lblPowerOff.TabIndex = 22;
            this.lblPowerOff.Text = "Off";
            this.lblPowerOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpPowerOff
            // 
            this.dtpPowerOff.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPowerOff.Location = new System.Drawing.Point(81, 253);
            this.dtpPowerOff.Name = "dtpPowerOff";
            this.dtpPowerOff.ShowUpDown = true;
            this.dtpPowerOff.Size = new System.Drawing.Size(110, 21);
            this.dtpPowerOff.TabIndex = 23;
            // 
            // txtNightBright
            // 
            this.txtNightBright.Location = new System.Drawing.Point(197, 165);
            this.txtNightBright.Name = "txtNightBright";
            this.txtNightBright.Size = new System.Drawing.Size(62, 21);
            this.txtNightBright.TabIndex = 17;
            this.txtNightBright.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNightBright.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // txtDayBright
            // 
            this.txtDayBright.Location = new System.Drawing.Point(197, 134);
            this.txtDayBright.Name = "txtDayBright";
            this.txtDayBright.Size = new System.Drawing.Size(62, 21);
            this.txtDayBright.TabIndex = 16;
            this.txtDayBright.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDayBright.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // dtpNight
            // 
            this.dtpNight.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpNight.Location = new System.Drawing.Point(81, 165);
            this.dtpNight.Name = "dtpNight";
            this.dtpNight.ShowUpDown = true;
            this.dtpNight.Size = new System.Drawing.Size(110, 21);
            this.dtpNight.TabIndex = 15;
            // 
            // lblNight
            // 
            this.lblNight.Location = new System.Drawing.Point(28, 165);
            this.lblNight.Name = "lblNight";
            this.lblNight.Size = new System.Drawing.Size(34, 21);
            this.lblNight.TabIndex = 14;
            this.lblNight.Text = "Night";
            this.lblNight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDay
            // 
            this.lblDay.Location = new System.Drawing.Point(28, 134);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(34, 21);
            this.lblDay.TabIndex = 13;
            this.lblDay.Text = "Day";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDay
            // 
            this.dtpDay.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpDay.Location = new System.Drawing.Point(81, 134);
            this.dtpDay.Name = "dtpDay";
            this.dtpDay.ShowUpDown = true;
            this.dtpDay.Size = new System.Drawing.Size(110, 21);
            this.dtpDay.TabIndex = 12;
            // 
            // lblBrightness
            // 
            this.lblBrightness.Location = new System.Drawing.Point(9, 104);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(69, 20);
            this.lblBrightness.TabIndex = 11;
            this.lblBrightness.Text = "Brightness";
            this.lblBrightness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbpAdvanced
            // 
            this.tbpAdvanced.Controls.Add(this.ptbImageFormat);
            this.tbpAdvanced.Controls.Add(this.cmbImgFormat);
            this.tbpAdvanced.Controls.Add(this.lblImgFormat);
            this.tbpAdvanced.Controls.Add(this.chkModule);
            this.tbpAdvanced.Controls.Add(this.txtModule);
            this.tbpAdvanced.Controls.Add(this.btnDetail);
            this.tbpAdvanced.Controls.Add(this.cmbClock);
            this.tbpAdvanced.Controls.Add(this.lblClock);
            this.tbpAdvanced.Controls.Add(this.cmbDirection);
            this.tbpAdvanced.Controls.Add(this.chkRotate180);
            this.tbpAdvanced.Controls.Add(this.lblDirection);
            this.tbpAdvanced.Controls.Add(this.chkBeep);
            this.tbpAdvanced.Controls.Add(this.txtLightness);
            this.tbpAdvanced.Controls.Add(this.cmbPWM);
            this.tbpAdvanced.Controls.Add(this.cmbSensor);
            this.tbpAdvanced.Controls.Add(this.lblPWM);
            this.tbpAdvanced.Controls.Add(this.lblLightness);
            this.tbpAdvanced.Controls.Add(this.lblSensor);
            this.tbpAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tbpAdvanced.Name = "tbpAdvanced";
            this.tbpAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAdvanced.Size = new System.Drawing.Size(276, 296);
            this.tbpAdvanced.TabIndex = 1;
            this.tbpAdvanced.Text = "Advanced";
            this.tbpAdvanced.UseVisualStyleBackColor = true;
            // 
            // cmbImgFormat
            // 
            this.cmbImgFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImgFormat.FormattingEnabled = true;
            this.cmbImgFormat.Location = new System.Drawing.Point(104, 150);
            this.cmbImgFormat.Name = "cmbImgFormat";
            this.cmbImgFormat.Size = new System.Drawing.Size(121, 20);
            this.cmbImgFormat.TabIndex = 37;
            // 
            // lblImgFormat
            // 
            this.lblImgFormat.Location = new System.Drawing.Point(6, 150);
            this.lblImgFormat.Name = "lblImgFormat";
            this.lblImgFormat.Size = new System.Drawing.Size(92, 21);
            this.lblImgFormat.TabIndex = 36;
            this.lblImgFormat.Text = "ImageFormat";
            this.lblImgFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkModule
            // 
            this.chkModule.Location = new System.Drawing.Point(6, 16);
            this.chkModule.Name = "chkModule";
            this.chkModule.Size = new System.Drawing.Size(87, 21);
            this.chkModule.TabIndex = 35;
            this.chkModule.Text = "Module";
            this.chkModule.UseVisualStyleBackColor = true;
            // 
            // txtModule
            // 
            this.txtModule.Location = new System.Drawing.Point(104, 16);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(65, 21);
            this.txtModule.TabIndex = 34;
            this.txtModule.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(175, 15);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(77, 22);
            this.btnDetail.TabIndex = 32;
            this.btnDetail.Text = "Detail";
            this.btnDetail.UseVisualStyleBackColor = true;
            // 
            // cmbClock
            // 
            this.cmbClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClock.FormattingEnabled = true;
            this.cmbClock.Location = new System.Drawing.Point(172, 238);
            this.cmbClock.Name = "cmbClock";
            this.cmbClock.Size = new System.Drawing.Size(98, 20);
            this.cmbClock.TabIndex = 31;
            this.cmbClock.Visible = false;
            // 
            // lblClock
            // 
            this.lblClock.Location = new System.Drawing.Point(74, 238);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(69, 20);
            this.lblClock.TabIndex = 30;
            this.lblClock.Text = "Clock";
            this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClock.Visible = false;
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(104, 83);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(121, 20);
            this.cmbDirection.TabIndex = 28;
            // 
            // chkRotate180
            // 
            this.chkRotate180.AutoSize = true;
            this.chkRotate180.Location = new System.Drawing.Point(6, 52);
            this.chkRotate180.Name = "chkRotate180";
            this.chkRotate180.Size = new System.Drawing.Size(85, 16);
            this.chkRotate180.TabIndex = 27;
            this.chkRotate180.Text = "Rotate 180˚";
            this.chkRotate180.UseVisualStyleBackColor = true;
            // 
            // lblDirection
            // 
            this.lblDirection.Location = new System.Drawing.Point(6, 83);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(92, 21);
            this.lblDirection.TabIndex = 26;
            this.lblDirection.Text = "Direction";
            this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Location = new System.Drawing.Point(6, 119);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(53, 16);
            this.chkBeep.TabIndex = 25;
            this.chkBeep.Text = "Beep";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // txtLightness
            // 
            this.txtLightness.Location = new System.Drawing.Point(172, 185);
            this.txtLightness.Name = "txtLightness";
            this.txtLightness.Size = new System.Drawing.Size(98, 21);
            this.txtLightness.TabIndex = 23;
            this.txtLightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLightness.Visible = false;
            // 
            // cmbPWM
            // 
            this.cmbPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPWM.FormattingEnabled = true;
            this.cmbPWM.Location = new System.Drawing.Point(172, 212);
            this.cmbPWM.Name = "cmbPWM";
            this.cmbPWM.Size = new System.Drawing.Size(98, 20);
            this.cmbPWM.TabIndex = 22;
            this.cmbPWM.Visible = false;
            // 
            // cmbSensor
            // 
            this.cmbSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensor.FormattingEnabled = true;
            this.cmbSensor.Location = new System.Drawing.Point(172, 264);
            this.cmbSensor.Name = "cmbSensor";
            this.cmbSensor.Size = new System.Drawing.Size(98, 20);
            this.cmbSensor.TabIndex = 20;
            this.cmbSensor.Visible = false;
            // 
            // lblPWM
            // 
            this.lblPWM.Location = new System.Drawing.Point(74, 212);
            this.lblPWM.Name = "lblPWM";
            this.lblPWM.Size = new System.Drawing.Size(69, 20);
            this.lblPWM.TabIndex = 16;
            this.lblPWM.Text = "PWM";
            this.lblPWM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPWM.Visible = false;
            // 
            // lblLightness
            // 
            this.lblLightness.Location = new System.Drawing.Point(76, 183);
            this.lblLightness.Name = "lblLightness";
            this.lblLightness.Size = new System.Drawing.Size(67, 20);
            this.lblLightness.TabIndex = 15;
            this.lblLightness.Text = "Lightness";
            this.lblLightness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLightness.Visible = false;
            // 
            // lblSensor
            // 
            this.lblSensor.Location = new System.Drawing.Point(74, 264);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(69, 20);
            this.lblSensor.TabIndex = 14;
            this.lblSensor.Text = "Sensor";
            this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensor.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(221, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(140, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Visible = false;
            // 
            // ptbImageFormat
            // 
            this.ptbImageFormat.Image = global::MPlayer.Properties.Resources.Question;
            this.ptbImageFormat.Location = new System.Drawing.Point(231, 148);
            this.ptbImageFormat.Name = "ptbImageFormat";
            this.ptbImageFormat.Size = new System.Drawing.Size(24, 24);
            this.ptbImageFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ptbImageFormat.TabIndex = 38;
            this.ptbImageFormat.TabStop = false;
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            // 
            // SetupForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 375);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabSetup);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.tabSetup.ResumeLayout(false);
            this.tbpGeneral.ResumeLayout(false);
            this.tbpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNightBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayBright)).EndInit();
            this.tbpAdvanced.ResumeLayout(false);
            this.tbpAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImageFormat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.TabControl tabSetup;
        private System.Windows.Forms.TabPage tbpGeneral;
        private System.Windows.Forms.NumericUpDown txtNightBright;
        private System.Windows.Forms.NumericUpDown txtDayBright;
        private System.Windows.Forms.DateTimePicker dtpNight;
        private System.Windows.Forms.Label lblNight;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.DateTimePicker dtpDay;
        private System.Windows.Forms.Label lblBrightness;
        private System.Windows.Forms.TabPage tbpAdvanced;
        private System.Windows.Forms.Label lblPowerOn;
        private System.Windows.Forms.CheckBox chkPowerSave;
        private System.Windows.Forms.DateTimePicker dtpPowerOn;
        private System.Windows.Forms.Label lblPowerOff;
        private System.Windows.Forms.DateTimePicker dtpPowerOff;
        private System.Windows.Forms.NumericUpDown txtLightness;
        private System.Windows.Forms.ComboBox cmbPWM;
        private System.Windows.Forms.ComboBox cmbSensor;
        private System.Windows.Forms.Label lblPWM;
        private System.Windows.Forms.Label lblLightness;
        private System.Windows.Forms.Label lblSensor;
        private System.Windows.Forms.NumericUpDown txtColumns;
        private System.Windows.Forms.NumericUpDown txtRows;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.CheckBox chkRotate180;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.CheckBox chkBeep;
        private System.Windows.Forms.ComboBox cmbClock;
        private System.Windows.Forms.Label lblClock;
        private System.Windows.Forms.CheckBox chkModule;
        private System.Windows.Forms.NumericUpDown txtModule;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.ComboBox cmbImgFormat;
        private System.Windows.Forms.Label lblImgFormat;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.PictureBox ptbImageFormat;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
    }
}
