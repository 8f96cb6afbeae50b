namespace MPlayer.Forms
{
    partial class GroupEditForm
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
            this.lsbGroup = new DevComponents.DotNetBar.ListBoxAdv();
            this.listBoxItem1 = new DevComponents.DotNetBar.ListBoxItem();
            this.listBoxItem2 = new DevComponents.DotNetBar.ListBoxItem();
            this.listBoxItem3 = new DevComponents.DotNetBar.ListBoxItem();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnRename = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.tbGroupName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // lsbGroup
            // 
            this.lsbGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbGroup.AutoScroll = true;
            this.lsbGroup.BackgroundStyle.Class = "ListBoxAdv";
            this.lsbGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lsbGroup.CheckStateMember = null;
            this.lsbGroup.ContainerControlProcessDialogKey = true;
            this.lsbGroup.DragDropSupport = true;
            this.lsbGroup.Location = new System.Drawing.Point(12, 41);
            this.lsbGroup.Name = "lsbGroup";
            this.lsbGroup.Size = new System.Drawing.Size(213, 235);
            this.lsbGroup.TabIndex = 1;
            // 
            // listBoxItem1
            // 
            this.listBoxItem1.Name = "listBoxItem1";
            this.listBoxItem1.Text = "Item 1";
            // 
            // listBoxItem2
            // 
            this.listBoxItem2.IsSelected = true;
            this.listBoxItem2.Name = "listBoxItem2";
            this.listBoxItem2.Text = "Item 2";
            // 
            // listBoxItem3
            // 
            this.listBoxItem3.Name = "listBoxItem3";
            this.listBoxItem3.Text = "Item 3";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(231, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(231, 108);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            // 
            // btnRename
            // 
            this.btnRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRename.Location = new System.Drawing.Point(231, 41);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRename.TabIndex = 3;
            this.btnRename.Text = "Rename";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(231, 253);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            // 
            // tbGroupName
            // 
            this.tbGroupName.Border.Class = "TextBoxBorder";
            this.tbGroupName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbGroupName.Location = new System.Drawing.Point(13, 12);
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.PreventEnterBeep = true;
            this.tbGroupName.Size = new System.Drawing.Size(212, 21);
            this.tbGroupName.TabIndex = 0;
            // 
            // GroupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 288);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lsbGroup);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupEditForm";
            this.Text = "GroupEditForm";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ListBoxAdv lsbGroup;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnRemove;
        private DevComponents.DotNetBar.ButtonX btnRename;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ListBoxItem listBoxItem1;
        private DevComponents.DotNetBar.ListBoxItem listBoxItem2;
        private DevComponents.DotNetBar.ListBoxItem listBoxItem3;
        private DevComponents.DotNetBar.Controls.TextBoxX tbGroupName;
    }
}
