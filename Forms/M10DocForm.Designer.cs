namespace MPlayer.Forms
{
    partial class M10DocForm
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
            this.lblDocument = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblDocument
            // 
            this.lblDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.TabIndex = 0;
            this.lblDocument.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // M10DocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblDocument);
            this.Name = "M10DocForm";
            this.Text = "M10DocForm";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX lblDocument;
    }
}
