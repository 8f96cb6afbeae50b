namespace MPlayer.Forms
{
    partial class AddClientForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblClientName = new System.Windows.Forms.Label();
            this.txtIPAddr = new DevComponents.Editors.IpAddressInput();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.ckbMultiIP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtIPAddrEnd = new DevComponents.Editors.IntegerInput();
            this.label1 = new System.Windows.Forms.Label();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new DevComponents.Editors.IntegerInput();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddrEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.Location = new System.Drawing.Point(12, 39);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(82, 21);
            this.lblIPAddress.TabIndex = 2;
            this.lblIPAddress.Text = "IP Address";
            this.lblIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new System.Drawing.Point(12, 12);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(82, 21);
            this.lblClientName.TabIndex = 0;
            this.lblClientName.Text = "Name";
            this.lblClientName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIPAddr
            // 
            this.txtIPAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIPAddr.AutoOverwrite = true;
            // 
            // 
            // 
            this.txtIPAddr.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtIPAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtIPAddr.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtIPAddr.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.txtIPAddr.Location = new System.Drawing.Point(100, 39);
            this.txtIPAddr.Name = "txtIPAddr";
            this.txtIPAddr.Size = new System.Drawing.Size(147, 21);
            this.txtIPAddr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.txtIPAddr.TabIndex = 3;
            this.txtIPAddr.Value = "255.255.255.255";
            // 
            // txtClientName
            // 
            this.txtClientName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientName.Location = new System.Drawing.Point(100, 12);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(147, 21);
            this.txtClientName.TabIndex = 1;
            // 
            // ckbMultiIP
            // 
            // 
            // 
            // 
            this.ckbMultiIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbMultiIP.Location = new System.Drawing.Point(60, 66);
            this.ckbMultiIP.Name = "ckbMultiIP";
            this.ckbMultiIP.Size = new System.Drawing.Size(89, 23);
            this.ckbMultiIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ckbMultiIP.TabIndex = 4;
            this.ckbMultiIP.Text = "Multiple";
            // 
            // txtIPAddrEnd
            // 
            this.txtIPAddrEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtIPAddrEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtIPAddrEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtIPAddrEnd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtIPAddrEnd.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.txtIPAddrEnd.Location = new System.Drawing.Point(192, 66);
            this.txtIPAddrEnd.MaxValue = 255;
            this.txtIPAddrEnd.MinValue = 0;
            this.txtIPAddrEnd.Name = "txtIPAddrEnd";
            this.txtIPAddrEnd.Size = new System.Drawing.Size(55, 21);
            this.txtIPAddrEnd.TabIndex = 6;
            this.txtIPAddrEnd.Value = 255;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(155, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 21);
            this.label1.TabIndex = 5;
            this.label1.Text = "~";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(14, 120);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(235, 10);
            this.line1.TabIndex = 7;
            this.line1.Text = "line1";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(93, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(174, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 93);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(82, 21);
            this.lblPort.TabIndex = 10;
            this.lblPort.Text = "Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPort.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtPort.Enabled = false;
            this.txtPort.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.txtPort.Location = new System.Drawing.Point(157, 93);
            this.txtPort.MaxValue = 65535;
            this.txtPort.MinValue = 1;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(90, 21);
            this.txtPort.TabIndex = 11;
            this.txtPort.Value = 7531;
            this.txtPort.Visible = false;
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            // 
            // AddClientForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(259, 170);
            this.ControlBox = false;
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIPAddrEnd);
            this.Controls.Add(this.ckbMultiIP);
            this.Controls.Add(this.txtClientName);
            this.Controls.Add(this.txtIPAddr);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.lblIPAddress);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AddClientForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Client";
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddrEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblClientName;
        private DevComponents.Editors.IpAddressInput txtIPAddr;
        private System.Windows.Forms.TextBox txtClientName;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbMultiIP;
        private DevComponents.Editors.IntegerInput txtIPAddrEnd;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.IntegerInput txtPort;
        private System.Windows.Forms.Label lblPort;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
    }
}
