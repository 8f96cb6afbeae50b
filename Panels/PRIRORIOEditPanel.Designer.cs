namespace MPlayer.Panels
{
    partial class PRIRORIOEditPanel
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改 
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIRORIOEditPanel));
            this.pnlContainer = new DevComponents.DotNetBar.PanelEx();
            this.flpResource = new System.Windows.Forms.FlowLayoutPanel();
            this.btnResRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnResAdd = new DevComponents.DotNetBar.ButtonX();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlContainer.Controls.Add(this.flpResource);
            this.pnlContainer.Controls.Add(this.btnResRemove);
            this.pnlContainer.Controls.Add(this.btnResAdd);
            this.pnlContainer.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 32);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(240, 200);
            // 
            // 
            // 
            this.pnlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContainer.Style.GradientAngle = 90;
            this.pnlContainer.TabIndex = 2;
            // 
            // flpResource
            // 
            this.flpResource.AllowDrop = true;
            this.flpResource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpResource.AutoScroll = true;
            this.flpResource.BackColor = System.Drawing.SystemColors.Window;
            this.flpResource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpResource.Location = new System.Drawing.Point(54, 6);
            this.flpResource.Name = "flpResource";
            this.flpResource.Size = new System.Drawing.Size(180, 188);
            this.flpResource.TabIndex = 3;
            // 
            // btnResRemove
            // 
            this.btnResRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnResRemove.AutoSize = true;
            this.btnResRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnResRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnResRemove.Image")));
            this.btnResRemove.Location = new System.Drawing.Point(7, 50);
            this.btnResRemove.Name = "btnResRemove";
            this.btnResRemove.Size = new System.Drawing.Size(41, 38);
            this.btnResRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnResRemove.TabIndex = 1;
            // 
            // btnResAdd
            // 
            this.btnResAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnResAdd.AutoSize = true;
            this.btnResAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnResAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnResAdd.Image")));
            this.btnResAdd.Location = new System.Drawing.Point(7, 6);
            this.btnResAdd.Name = "btnResAdd";
            this.btnResAdd.Size = new System.Drawing.Size(41, 38);
            this.btnResAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnResAdd.TabIndex = 0;
            // 
            // PRIRORIOEditPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Name = "PRIRORIOEditPanel";
            this.Size = new System.Drawing.Size(240, 232);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlContainer;
        private DevComponents.DotNetBar.ButtonX btnResAdd;
        private DevComponents.DotNetBar.ButtonX btnResRemove;
        private System.Windows.Forms.FlowLayoutPanel flpResource;
    }
}
