namespace MPlayer.Forms
{
	partial class ClientsForm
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgClients = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.line1 = new DevComponents.DotNetBar.Controls.Line();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
			this.btnSelectAll = new DevComponents.DotNetBar.ButtonX();
			this.btnAddClient = new DevComponents.DotNetBar.ButtonX();
			this.btnSendChecked = new DevComponents.DotNetBar.ButtonX();
			this.btnRemoveClient = new DevComponents.DotNetBar.ButtonX();
			this.lblViewMode = new DevComponents.DotNetBar.LabelX();
			this.cmbViewMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.btnEditGroup = new DevComponents.DotNetBar.ButtonX();
			this.txtNumCores = new DevComponents.Editors.IntegerInput();
			this.lblNumCores = new DevComponents.DotNetBar.LabelX();
			this.ptbClientButton = new System.Windows.Forms.PictureBox();
			this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
			this.btnRename = new DevComponents.DotNetBar.ButtonX();
			this.btnIPChange = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.dgClients)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumCores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ptbClientButton)).BeginInit();
			this.SuspendLayout();
			// 
			// dgClients
			// 
			this.dgClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgClients.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgClients.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgClients.ColumnHeadersHeight = 24;
			this.dgClients.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgClients.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this.dgClients.Location = new System.Drawing.Point(12, 47);
			this.dgClients.Name = "dgClients";
			this.dgClients.RowHeadersWidth = 32;
			this.dgClients.RowTemplate.Height = 32;
			this.dgClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgClients.Size = new System.Drawing.Size(810, 351);
			this.dgClients.TabIndex = 7;
			// 
			// line1
			// 
			this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.line1.BackColor = System.Drawing.Color.Transparent;
			this.line1.ForeColor = System.Drawing.Color.Black;
			this.line1.Location = new System.Drawing.Point(12, 404);
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(810, 10);
			this.line1.TabIndex = 8;
			this.line1.Text = "line1";
			// 
			// btnClose
			// 
			this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClose.Location = new System.Drawing.Point(732, 420);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 29);
			this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Close";
			// 
			// btnRefresh
			// 
			this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRefresh.Location = new System.Drawing.Point(12, 420);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(90, 29);
			this.btnRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRefresh.TabIndex = 9;
			this.btnRefresh.Text = "Refresh";
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSelectAll.Location = new System.Drawing.Point(500, 420);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(90, 29);
			this.btnSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSelectAll.TabIndex = 12;
			this.btnSelectAll.Text = "Select All";
			// 
			// btnAddClient
			// 
			this.btnAddClient.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAddClient.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAddClient.Location = new System.Drawing.Point(314, 12);
			this.btnAddClient.Name = "btnAddClient";
			this.btnAddClient.Size = new System.Drawing.Size(90, 29);
			this.btnAddClient.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAddClient.TabIndex = 3;
			this.btnAddClient.Text = "Add";
			// 
			// btnSendChecked
			// 
			this.btnSendChecked.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSendChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSendChecked.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSendChecked.Location = new System.Drawing.Point(596, 420);
			this.btnSendChecked.Name = "btnSendChecked";
			this.btnSendChecked.Size = new System.Drawing.Size(90, 29);
			this.btnSendChecked.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSendChecked.TabIndex = 13;
			this.btnSendChecked.Text = "Send Checked";
			// 
			// btnRemoveClient
			// 
			this.btnRemoveClient.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRemoveClient.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRemoveClient.Location = new System.Drawing.Point(410, 12);
			this.btnRemoveClient.Name = "btnRemoveClient";
			this.btnRemoveClient.Size = new System.Drawing.Size(90, 29);
			this.btnRemoveClient.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRemoveClient.TabIndex = 4;
			this.btnRemoveClient.Text = "Remove";
			// 
			// lblViewMode
			// 
			this.lblViewMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblViewMode.Location = new System.Drawing.Point(12, 16);
			this.lblViewMode.Name = "lblViewMode";
			this.lblViewMode.Size = new System.Drawing.Size(98, 21);
			this.lblViewMode.TabIndex = 0;
			this.lblViewMode.Text = "View Mode:";
			this.lblViewMode.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// cmbViewMode
			// 
			this.cmbViewMode.DisplayMember = "Text";
			this.cmbViewMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbViewMode.FormattingEnabled = true;
			this.cmbViewMode.ItemHeight = 15;
			this.cmbViewMode.Location = new System.Drawing.Point(116, 16);
			this.cmbViewMode.Name = "cmbViewMode";
			this.cmbViewMode.Size = new System.Drawing.Size(136, 21);
			this.cmbViewMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbViewMode.TabIndex = 1;
			// 
			// btnEditGroup
			// 
			this.btnEditGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEditGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnEditGroup.Image = global::MPlayer.Properties.Resources.p16_cog;
			this.btnEditGroup.Location = new System.Drawing.Point(258, 12);
			this.btnEditGroup.Name = "btnEditGroup";
			this.btnEditGroup.Size = new System.Drawing.Size(29, 29);
			this.btnEditGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnEditGroup.TabIndex = 2;
			// 
			// txtNumCores
			// 
			this.txtNumCores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNumCores.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txtNumCores.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtNumCores.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.txtNumCores.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
			this.txtNumCores.Location = new System.Drawing.Point(742, 16);
			this.txtNumCores.MinValue = 1;
			this.txtNumCores.Name = "txtNumCores";
			this.txtNumCores.ShowUpDown = true;
			this.txtNumCores.Size = new System.Drawing.Size(80, 21);
			this.txtNumCores.TabIndex = 6;
			this.txtNumCores.Value = 5;
			// 
			// lblNumCores
			// 
			this.lblNumCores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNumCores.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblNumCores.Location = new System.Drawing.Point(514, 15);
			this.lblNumCores.Name = "lblNumCores";
			this.lblNumCores.Size = new System.Drawing.Size(222, 23);
			this.lblNumCores.TabIndex = 5;
			this.lblNumCores.Text = "Number of transmissions:";
			this.lblNumCores.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// ptbClientButton
			// 
			this.ptbClientButton.Image = global::MPlayer.Properties.Resources.Question;
			this.ptbClientButton.Location = new System.Drawing.Point(506, 14);
			this.ptbClientButton.Name = "ptbClientButton";
			this.ptbClientButton.Size = new System.Drawing.Size(24, 24);
			this.ptbClientButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ptbClientButton.TabIndex = 17;
			this.ptbClientButton.TabStop = false;
			// 
			// superTooltip
			// 
			this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, false, false, new System.Drawing.Size(0, 0));
			// 
			// btnRename
			// 
			this.btnRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRename.Location = new System.Drawing.Point(132, 420);
			this.btnRename.Name = "btnRename";
			this.btnRename.Size = new System.Drawing.Size(90, 29);
			this.btnRename.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnRename.TabIndex = 10;
			this.btnRename.Text = "Rename";
			// 
			// btnIPChange
			// 
			this.btnIPChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnIPChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnIPChange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnIPChange.Location = new System.Drawing.Point(228, 420);
			this.btnIPChange.Name = "btnIPChange";
			this.btnIPChange.Size = new System.Drawing.Size(90, 29);
			this.btnIPChange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnIPChange.TabIndex = 11;
			this.btnIPChange.Text = "IP Change";
			// 
			// ClientsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834, 461);
			this.Controls.Add(this.btnIPChange);
			this.Controls.Add(this.btnRename);
			this.Controls.Add(this.ptbClientButton);
			this.Controls.Add(this.lblNumCores);
			this.Controls.Add(this.txtNumCores);
			this.Controls.Add(this.btnEditGroup);
			this.Controls.Add(this.cmbViewMode);
			this.Controls.Add(this.lblViewMode);
			this.Controls.Add(this.btnRemoveClient);
			this.Controls.Add(this.btnSendChecked);
			this.Controls.Add(this.btnAddClient);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.line1);
			this.Controls.Add(this.dgClients);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(850, 500);
			this.Name = "ClientsForm";
			this.ShowIcon = false;
			this.Text = "ClientsForm";
			((System.ComponentModel.ISupportInitialize)(this.dgClients)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumCores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ptbClientButton)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevComponents.DotNetBar.Controls.DataGridViewX dgClients;
		private DevComponents.DotNetBar.Controls.Line line1;
		private DevComponents.DotNetBar.ButtonX btnClose;
		private DevComponents.DotNetBar.ButtonX btnRefresh;
		private DevComponents.DotNetBar.ButtonX btnSelectAll;
		private DevComponents.DotNetBar.ButtonX btnAddClient;
		private DevComponents.DotNetBar.ButtonX btnSendChecked;
		private DevComponents.DotNetBar.ButtonX btnRemoveClient;
		private DevComponents.DotNetBar.LabelX lblViewMode;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbViewMode;
		private DevComponents.DotNetBar.ButtonX btnEditGroup;
		private DevComponents.Editors.IntegerInput txtNumCores;
		private DevComponents.DotNetBar.LabelX lblNumCores;
		private System.Windows.Forms.PictureBox ptbClientButton;
		private DevComponents.DotNetBar.SuperTooltip superTooltip;
		private DevComponents.DotNetBar.ButtonX btnRename;
		private DevComponents.DotNetBar.ButtonX btnIPChange;
	}
}
