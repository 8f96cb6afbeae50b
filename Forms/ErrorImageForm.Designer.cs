namespace MPlayer.Forms
{
    partial class ErrorImageForm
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
            this.picDrive = new System.Windows.Forms.PictureBox();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.picDrive)).BeginInit();
            this.SuspendLayout();
            // 
            // picDrive
            // 
            this.picDrive.Location = new System.Drawing.Point(12, 12);
            this.picDrive.Name = "picDrive";
            this.picDrive.Size = new System.Drawing.Size(32, 32);
            this.picDrive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDrive.TabIndex = 0;
            this.picDrive.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(56, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(256, 40);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "No removable drive";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(222, 62);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            // 
            // ErrorImageForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 100);
            this.Controls.Add(this.picDrive);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorImageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Error";
            ((System.ComponentModel.ISupportInitialize)(this.picDrive)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picDrive;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
