namespace MPlayer.Panels
{
    partial class AdvertPackEditPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbPlayTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblWaitTime = new DevComponents.DotNetBar.LabelX();
            this.lblPlayTime = new DevComponents.DotNetBar.LabelX();
            this.tbWaitTime = new DevComponents.Editors.IntegerInput();
            this.lblBkgnd = new DevComponents.DotNetBar.LabelX();
            this.cmbBkgndType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pnlContainer = new DevComponents.DotNetBar.PanelEx();
            this.lblEffect = new DevComponents.DotNetBar.LabelX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            ((System.ComponentModel.ISupportInitialize)(this.tbWaitTime)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // cmbPlayTime
            this.cmbPlayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmbPlayTime.DisplayMember = "Text";
            this.cmbPlayTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPlayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlayTime.FormattingEnabled = true;
            this.cmbPlayTime.ItemHeight = 15;
            this.cmbPlayTime.Location = new System.Drawing.Point(111, 32);
            this.cmbPlayTime.Name = "cmbPlayTime";
            this.cmbPlayTime.Size = new System.Drawing.Size(117, 21);
            this.cmbPlayTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.cmbPlayTime.TabIndex = 1;
            // lblWaitTime
            this.lblWaitTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWaitTime.Location = new System.Drawing.Point(12, 58);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(93, 20);
            this.lblWaitTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.lblWaitTime.TabIndex = 2;
            this.lblWaitTime.Text = "Wait Time";
            this.lblWaitTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // lblPlayTime
            this.lblPlayTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlayTime.Location = new System.Drawing.Point(12, 32);
            this.lblPlayTime.Name = "lblPlayTime";
            this.lblPlayTime.Size = new System.Drawing.Size(93, 20);
            this.lblPlayTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.lblPlayTime.TabIndex = 0;
            this.lblPlayTime.Text = "Play Time";
            this.lblPlayTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // tbWaitTime
            this.tbWaitTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tbWaitTime.BackColor = System.Drawing.Color.White;
            this.tbWaitTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tbWaitTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbWaitTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.tbWaitTime.ForeColor = System.Drawing.Color.Black;
            this.tbWaitTime.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.tbWaitTime.Location = new System.Drawing.Point(111, 58);
            this.tbWaitTime.MaxValue = 9999;
            this.tbWaitTime.MinValue = 0;
            this.tbWaitTime.Name = "tbWaitTime";
            this.tbWaitTime.ShowUpDown = true;
            this.tbWaitTime.Size = new System.Drawing.Size(117, 21);
            this.tbWaitTime.TabIndex = 3;
            this.tbWaitTime.Value = 99;
            // lblBkgnd
            this.lblBkgnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBkgnd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBkgnd.Location = new System.Drawing.Point(3, 101);
            this.lblBkgnd.Name = "lblBkgnd";
            this.lblBkgnd.Size = new System.Drawing.Size(93, 20);
            this.lblBkgnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.lblBkgnd.TabIndex = 3;
            this.lblBkgnd.Text = "Background";
            this.lblBkgnd.TextAlignment = System.Drawing.StringAlignment.Center;
            // cmbBkgndType
            this.cmbBkgndType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmbBkgndType.DisplayMember = "Text";
            this.cmbBkgndType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBkgndType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBkgndType.FormattingEnabled = true;
            this.cmbBkgndType.ItemHeight = 15;
            this.cmbBkgndType.Location = new System.Drawing.Point(111, 100);
            this.cmbBkgndType.Name = "cmbBkgndType";
            this.cmbBkgndType.Size = new System.Drawing.Size(117, 21);
            this.cmbBkgndType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.cmbBkgndType.TabIndex = 4;
            // pnlContainer
            this.pnlContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.pnlContainer.Controls.Add(this.lblEffect);
            this.pnlContainer.Controls.Add(this.cmbPlayTime);
            this.pnlContainer.Controls.Add(this.lblPlayTime);
            this.pnlContainer.Controls.Add(this.lblWaitTime);
            this.pnlContainer.Controls.Add(this.line1);
            this.pnlContainer.Controls.Add(this.tbWaitTime);
            this.pnlContainer.Controls.Add(this.cmbBkgndType);
            this.pnlContainer.Controls.Add(this.lblBkgnd);
            this.pnlContainer.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 32);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(240, 185);
            this.pnlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContainer.Style.GradientAngle = 90;
            this.pnlContainer.TabIndex = 5;
            // lblEffect
            this.lblEffect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEffect.Location = new System.Drawing.Point(3, 6);
            this.lblEffect.Name = "lblEffect";
            this.lblEffect.Size = new System.Drawing.Size(93, 20);
            this.lblEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.lblEffect.TabIndex = 6;
            this.lblEffect.Text = "Effect";
            this.lblEffect.TextAlignment = System.Drawing.StringAlignment.Center;
            // line1
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.line1.Location = new System.Drawing.Point(3, 85);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(234, 10);
            this.line1.TabIndex = 5;
            this.line1.Text = "line1";
            // AdvertPackEditPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Name = "AdvertPackEditPanel";
            this.Size = new System.Drawing.Size(240, 217);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbWaitTime)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.Editors.IntegerInput tbWaitTime;
        private DevComponents.DotNetBar.LabelX lblPlayTime;
        private DevComponents.DotNetBar.LabelX lblWaitTime;
        private DevComponents.DotNetBar.LabelX lblBkgnd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPlayTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBkgndType;
        private DevComponents.DotNetBar.PanelEx pnlContainer;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.LabelX lblEffect;
    }
}
