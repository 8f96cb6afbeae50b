namespace MPlayer.Forms
{
    partial class MPlayerForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MPlayerForm));
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.statusBarProgress = new DevComponents.DotNetBar.ProgressBarItem();
            this.statusBarEmpty = new DevComponents.DotNetBar.LabelItem();
            this.statusBar = new DevComponents.DotNetBar.Bar();
            this.lblReady = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.sldZoom = new DevComponents.DotNetBar.SliderItem();
            this.progressBarItem1 = new DevComponents.DotNetBar.ProgressBarItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.docAdvertArea = new DevComponents.DotNetBar.DockContainerItem();
            this.docPanel = new System.Windows.Forms.Panel();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.menuManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite12 = new DevComponents.DotNetBar.DockSite();
            this.dockSite9 = new DevComponents.DotNetBar.DockSite();
            this.dockSite10 = new DevComponents.DotNetBar.DockSite();
            this.dockToolbar = new DevComponents.DotNetBar.DockSite();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.menuFile = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileNew = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileOpen = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileSave = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileClose = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileExport = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileExportUSB = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileExportTCP = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileExportWEB = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileExit = new DevComponents.DotNetBar.ButtonItem();
            this.menuEdit = new DevComponents.DotNetBar.ButtonItem();
            this.menuEditCopy = new DevComponents.DotNetBar.ButtonItem();
            this.menuEditCut = new DevComponents.DotNetBar.ButtonItem();
            this.menuEditPaste = new DevComponents.DotNetBar.ButtonItem();
            this.menuRes = new DevComponents.DotNetBar.ButtonItem();
            this.menuResImage = new DevComponents.DotNetBar.ButtonItem();
            this.menuResMovie = new DevComponents.DotNetBar.ButtonItem();
            this.menuResDelete = new DevComponents.DotNetBar.ButtonItem();
            this.menuHelp = new DevComponents.DotNetBar.ButtonItem();
            this.menuHelpExport = new DevComponents.DotNetBar.ButtonItem();
            this.tbBarFile = new DevComponents.DotNetBar.Bar();
            this.tbFileNew = new DevComponents.DotNetBar.ButtonItem();
            this.tbFileOpen = new DevComponents.DotNetBar.ButtonItem();
            this.tbFileSave = new DevComponents.DotNetBar.ButtonItem();
            this.tbBarView = new DevComponents.DotNetBar.Bar();
            this.tbViewZoom = new DevComponents.DotNetBar.ButtonItem();
            this.tbViewZoom50 = new DevComponents.DotNetBar.ButtonItem();
            this.tbViewZoom75 = new DevComponents.DotNetBar.ButtonItem();
            this.tbViewZoom100 = new DevComponents.DotNetBar.ButtonItem();
            this.tbViewZoom150 = new DevComponents.DotNetBar.ButtonItem();
            this.tbViewZoom200 = new DevComponents.DotNetBar.ButtonItem();
            this.tbViewZoom300 = new DevComponents.DotNetBar.ButtonItem();
            this.tbBarAdvert = new DevComponents.DotNetBar.Bar();
            this.tbNewAdvert = new DevComponents.DotNetBar.ButtonItem();
            this.tbText = new DevComponents.DotNetBar.ButtonItem();
            this.tbImage = new DevComponents.DotNetBar.ButtonItem();
            this.tbMovie = new DevComponents.DotNetBar.ButtonItem();
            this.tbDateTime = new DevComponents.DotNetBar.ButtonItem();
            this.tbTemp = new DevComponents.DotNetBar.ButtonItem();
            this.tbClock = new DevComponents.DotNetBar.ButtonItem();
            this.tbFileExportUSB = new DevComponents.DotNetBar.ButtonItem();
            this.tbFileExportTCP = new DevComponents.DotNetBar.ButtonItem();
            this.tbFileExportWEB = new DevComponents.DotNetBar.ButtonItem();
            this.tbSetup = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.lblStatus = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.dockToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarAdvert)).BeginInit();
            this.SuspendLayout();
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(1, 115, 199));
            // 
            // statusBarProgress
            // 
            this.statusBarProgress.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.statusBarProgress.ChunkGradientAngle = 0F;
            this.statusBarProgress.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.statusBarProgress.Name = "statusBarProgress";
            this.statusBarProgress.RecentlyUsed = false;
            this.statusBarProgress.Width = 160;
            // 
            // statusBarEmpty
            // 
            this.statusBarEmpty.Name = "statusBarEmpty";
            this.statusBarEmpty.Width = 16;
            // 
            // statusBar
            // 
            this.statusBar.AntiAlias = true;
            this.statusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblReady,
            this.labelItem3,
            this.lblStatus,
            this.sldZoom,
            this.progressBarItem1});
            this.statusBar.Location = new System.Drawing.Point(0, 728);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1264, 22);
            this.statusBar.Stretch = true;
            this.statusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.statusBar.TabIndex = 0;
            this.statusBar.TabStop = false;
            this.statusBar.Text = "Ready";
            // 
            // lblReady
            // 
            this.lblReady.Name = "lblReady";
            this.lblReady.Stretch = true;
            this.lblReady.Text = "Ready";
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Width = 10;
            // 
            // sldZoom
            // 
            this.sldZoom.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sldZoom.Maximum = 200;
            this.sldZoom.Name = "sldZoom";
            this.sldZoom.Step = 10;
            this.sldZoom.Text = "100%";
            this.sldZoom.Value = 100;
            // 
            // progressBarItem1
            // 
            this.progressBarItem1.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarItem1.ChunkGradientAngle = 0F;
            this.progressBarItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressBarItem1.Name = "progressBarItem1";
            this.progressBarItem1.RecentlyUsed = false;
            this.progressBarItem1.Visible = false;
            this.progressBarItem1.Width = 192;
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Width = 30;
            // 
            // docAdvertArea
            // 
            this.docAdvertArea.Name = "docAdvertArea";
            this.docAdvertArea.Text = "docAdvertArea";
            // 
            // docPanel
            // 
            this.docPanel.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.docPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docPanel.ForeColor = System.Drawing.Color.Black;
            this.docPanel.Location = new System.Drawing.Point(0, 86);
            this.docPanel.Name = "docPanel";
            this.docPanel.Size = new System.Drawing.Size(1264, 642);
            this.docPanel.TabIndex = 2;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.ForeColor = System.Drawing.Color.Black;
            this.dockSite2.Location = new System.Drawing.Point(1264, 86);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 642);
            this.dockSite2.TabIndex = 2;
            this.dockSite2.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.ForeColor = System.Drawing.Color.Black;
            this.dockSite1.Location = new System.Drawing.Point(0, 86);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 642);
            this.dockSite1.TabIndex = 1;
            this.dockSite1.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.ForeColor = System.Drawing.Color.Black;
            this.dockSite4.Location = new System.Drawing.Point(0, 750);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(1264, 0);
            this.dockSite4.TabIndex = 4;
            this.dockSite4.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.ForeColor = System.Drawing.Color.Black;
            this.dockSite3.Location = new System.Drawing.Point(0, 86);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(1264, 0);
            this.dockSite3.TabIndex = 3;
            this.dockSite3.TabStop = false;
            // 
            // menuManager
            // 
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.menuManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.menuManager.BottomDockSite = this.dockSite8;
            this.menuManager.EnableFullSizeDock = false;
            this.menuManager.LeftDockSite = this.dockSite5;
            this.menuManager.ParentForm = this;
            this.menuManager.RightDockSite = this.dockSite6;
            this.menuManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.menuManager.ToolbarBottomDockSite = this.dockSite12;
            this.menuManager.ToolbarLeftDockSite = this.dockSite9;
            this.menuManager.ToolbarRightDockSite = this.dockSite10;
            this.menuManager.ToolbarTopDockSite = this.dockToolbar;
            this.menuManager.TopDockSite = this.dockSite7;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite8.ForeColor = System.Drawing.Color.Black;
            this.dockSite8.Location = new System.Drawing.Point(0, 750);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(1264, 0);
            this.dockSite8.TabIndex = 8;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite5.ForeColor = System.Drawing.Color.Black;
            this.dockSite5.Location = new System.Drawing.Point(0, 86);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 642);
            this.dockSite5.TabIndex = 5;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite6.ForeColor = System.Drawing.Color.Black;
            this.dockSite6.Location = new System.Drawing.Point(1264, 86);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 642);
            this.dockSite6.TabIndex = 6;
            this.dockSite6.TabStop = false;
            // 
            // dockSite12
            // 
            this.dockSite12.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite12.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite12.ForeColor = System.Drawing.Color.Black;
            this.dockSite12.Location = new System.Drawing.Point(0, 750);
            this.dockSite12.Name = "dockSite12";
            this.dockSite12.Size = new System.Drawing.Size(1264, 0);
            this.dockSite12.TabIndex = 12;
            this.dockSite12.TabStop = false;
            // 
            // dockSite9
            // 
            this.dockSite9.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite9.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite9.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite9.ForeColor = System.Drawing.Color.Black;
            this.dockSite9.Location = new System.Drawing.Point(0, 86);
            this.dockSite9.Name = "dockSite9";
            this.dockSite9.Size = new System.Drawing.Size(0, 664);
            this.dockSite9.TabIndex = 9;
            this.dockSite9.TabStop = false;
            // 
            // dockSite10
            // 
            this.dockSite10.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite10.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite10.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite10.ForeColor = System.Drawing.Color.Black;
            this.dockSite10.Location = new System.Drawing.Point(1264, 86);
            this.dockSite10.Name = "dockSite10";
            this.dockSite10.Size = new System.Drawing.Size(0, 664);
            this.dockSite10.TabIndex = 10;
            this.dockSite10.TabStop = false;
            // 
            // dockToolbar
            // 
            this.dockToolbar.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockToolbar.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockToolbar.Controls.Add(this.bar2);
            this.dockToolbar.Controls.Add(this.tbBarFile);
            this.dockToolbar.Controls.Add(this.tbBarAdvert);
            this.dockToolbar.Controls.Add(this.tbBarView);
            this.dockToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockToolbar.ForeColor = System.Drawing.Color.Black;
            this.dockToolbar.Location = new System.Drawing.Point(0, 0);
            this.dockToolbar.Name = "dockToolbar";
            this.dockToolbar.Size = new System.Drawing.Size(1264, 86);
            this.dockToolbar.TabIndex = 11;
            this.dockToolbar.TabStop = false;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuRes,
            this.menuHelp});
            this.bar2.Location = new System.Drawing.Point(0, 0);
            this.bar2.MenuBar = true;
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(1264, 26);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // menuFile
            // 
            this.menuFile.Name = "menuFile";
            this.menuFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.menuFileClose,
            this.menuFileExport,
            this.menuFileExit});
            this.menuFile.Text = "&File";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.menuFileNew.Text = "&New";
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.menuFileOpen.Text = "&Open";
            // 
            // menuFileSave
            // 
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.menuFileSave.Text = "&Save";
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftS);
            this.menuFileSaveAs.Text = "Save As...";
            // 
            // menuFileClose
            // 
            this.menuFileClose.Name = "menuFileClose";
            this.menuFileClose.Text = "&Close";
            // 
            // menuFileExport
            // 
            this.menuFileExport.BeginGroup = true;
            this.menuFileExport.Name = "menuFileExport";
            this.menuFileExport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFileExportUSB,
            this.menuFileExportTCP,
            this.menuFileExportWEB});
            this.menuFileExport.Text = "&Export";
            // 
            // menuFileExportUSB
            // 
            this.menuFileExportUSB.Name = "menuFileExportUSB";
            this.menuFileExportUSB.Text = "USB";
            // 
            // menuFileExportTCP
            // 
            this.menuFileExportTCP.Name = "menuFileExportTCP";
            this.menuFileExportTCP.Text = "TCP";
            // 
            // menuFileExportWEB
            // 
            this.menuFileExportWEB.Name = "menuFileExportWEB";
            this.menuFileExportWEB.Text = "Web";
            // 
            // menuFileExit
            // 
            this.menuFileExit.BeginGroup = true;
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.AltF4);
            this.menuFileExit.Text = "E&xit";
            // 
            // menuEdit
            // 
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuEditCopy,
            this.menuEditCut,
            this.menuEditPaste});
            this.menuEdit.Text = "&Edit";
            this.menuEdit.Visible = false;
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.Text = "&Copy";
            // 
            // menuEditCut
            // 
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.Text = "&Cut";
            // 
            // menuEditPaste
            // 
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.Text = "&Paste";
            // 
            // menuRes
            // 
            this.menuRes.Name = "menuRes";
            this.menuRes.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuResImage,
            this.menuResMovie,
            this.menuResDelete});
            this.menuRes.Text = "&Resource";
            this.menuRes.Visible = false;
            // 
            // menuResImage
            // 
            this.menuResImage.Name = "menuResImage";
            this.menuResImage.Text = "Add &Image";
            // 
            // menuResMovie
            // 
            this.menuResMovie.Name = "menuResMovie";
            this.menuResMovie.Text = "Add &Movie";
            // 
            // menuResDelete
            // 
            this.menuResDelete.BeginGroup = true;
            this.menuResDelete.Name = "menuResDelete";
            this.menuResDelete.Text = "Delete";
            // 
            // menuHelp
            // 
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuHelpExport});
            this.menuHelp.Text = "&Help";
            // 
            // menuHelpExport
            // 
            this.menuHelpExport.Name = "menuHelpExport";
            this.menuHelpExport.Text = "Export";
            // 
            // tbBarFile
            // 
            this.tbBarFile.AccessibleDescription = "DotNetBar Bar (tbBarFile)";
            this.tbBarFile.AccessibleName = "DotNetBar Bar";
            this.tbBarFile.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.tbBarFile.DockLine = 1;
            this.tbBarFile.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.tbBarFile.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.tbBarFile.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.tbBarFile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbFileNew,
            this.tbFileOpen,
            this.tbFileSave});
            this.tbBarFile.Location = new System.Drawing.Point(0, 27);
            this.tbBarFile.Name = "tbBarFile";
            this.tbBarFile.Size = new System.Drawing.Size(132, 59);
            this.tbBarFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tbBarFile.TabIndex = 1;
            this.tbBarFile.TabStop = false;
            this.tbBarFile.Text = "bar3";
            // 
            // tbFileNew
            // 
            this.tbFileNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbFileNew.Image = global::MPlayer.Properties.Resources.p32_document_empty;
            this.tbFileNew.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbFileNew.Name = "tbFileNew";
            this.tbFileNew.Text = "New";
            // 
            // tbFileOpen
            // 
            this.tbFileOpen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbFileOpen.Image = global::MPlayer.Properties.Resources.p32_folder;
            this.tbFileOpen.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbFileOpen.Name = "tbFileOpen";
            this.tbFileOpen.Text = "Open";
            // 
            // tbFileSave
            // 
            this.tbFileSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbFileSave.Image = global::MPlayer.Properties.Resources.p32_disk;
            this.tbFileSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbFileSave.Name = "tbFileSave";
            this.tbFileSave.Text = "Save";
            // 
            // tbBarView
            // 
            this.tbBarView.AccessibleDescription = "DotNetBar Bar (tbBarView)";
            this.tbBarView.AccessibleName = "DotNetBar Bar";
            this.tbBarView.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.tbBarView.DockLine = 1;
            this.tbBarView.DockOffset = 132;
            this.tbBarView.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.tbBarView.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.tbBarView.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.tbBarView.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbViewZoom});
            this.tbBarView.Location = new System.Drawing.Point(629, 27);
            this.tbBarView.Name = "tbBarView";
            this.tbBarView.Size = new System.Drawing.Size(67, 59);
            this.tbBarView.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tbBarView.TabIndex = 3;
            this.tbBarView.TabStop = false;
            this.tbBarView.Text = "bar1";
            // 
            // tbViewZoom
            // 
            this.tbViewZoom.AutoExpandOnClick = true;
            this.tbViewZoom.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbViewZoom.Image = global::MPlayer.Properties.Resources.p32_zoom;
            this.tbViewZoom.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbViewZoom.Name = "tbViewZoom";
            this.tbViewZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbViewZoom50,
            this.tbViewZoom75,
            this.tbViewZoom100,
            this.tbViewZoom150,
            this.tbViewZoom200,
            this.tbViewZoom300});
            this.tbViewZoom.Text = "Zoom";
            // 
            // tbViewZoom50
            // 
            this.tbViewZoom50.Name = "tbViewZoom50";
            this.tbViewZoom50.Tag = "50";
            this.tbViewZoom50.Text = "50%";
            // 
            // tbViewZoom75
            // 
            this.tbViewZoom75.Name = "tbViewZoom75";
            this.tbViewZoom75.Tag = "75";
            this.tbViewZoom75.Text = "75%";
            // 
            // tbViewZoom100
            // 
            this.tbViewZoom100.Name = "tbViewZoom100";
            this.tbViewZoom100.Tag = "100";
            this.tbViewZoom100.Text = "100%";
            // 
            // tbViewZoom150
            // 
            this.tbViewZoom150.Name = "tbViewZoom150";
            this.tbViewZoom150.Tag = "150";
            this.tbViewZoom150.Text = "150%";
            // 
            // tbViewZoom200
            // 
            this.tbViewZoom200.Name = "tbViewZoom200";
            this.tbViewZoom200.Tag = "200";
            this.tbViewZoom200.Text = "200%";
            // 
            // tbViewZoom300
            // 
            this.tbViewZoom300.Name = "tbViewZoom300";
            this.tbViewZoom300.Tag = "300";
            this.tbViewZoom300.Text = "300%";
            // 
            // tbBarAdvert
            // 
            this.tbBarAdvert.AccessibleDescription = "DotNetBar Bar (tbBarAdvert)";
            this.tbBarAdvert.AccessibleName = "DotNetBar Bar";
            this.tbBarAdvert.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.tbBarAdvert.DockLine = 1;
            this.tbBarAdvert.DockOffset = 132;
            this.tbBarAdvert.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.tbBarAdvert.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.tbBarAdvert.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.tbBarAdvert.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbNewAdvert,
            this.tbText,
            this.tbImage,
            this.tbMovie,
            this.tbDateTime,
            this.tbTemp,
            this.tbClock,
            this.tbFileExportUSB,
            this.tbFileExportTCP,
            this.tbFileExportWEB,
            this.tbSetup});
            this.tbBarAdvert.Location = new System.Drawing.Point(134, 27);
            this.tbBarAdvert.Name = "tbBarAdvert";
            this.tbBarAdvert.Size = new System.Drawing.Size(493, 59);
            this.tbBarAdvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tbBarAdvert.TabIndex = 2;
            this.tbBarAdvert.TabStop = false;
            this.tbBarAdvert.Text = "bar3";
            this.tbBarAdvert.Visible = false;
            // 
            // tbNewAdvert
            // 
            this.tbNewAdvert.BeginGroup = true;
            this.tbNewAdvert.Image = global::MPlayer.Properties.Resources.p32_new_advert;
            this.tbNewAdvert.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbNewAdvert.Name = "tbNewAdvert";
            this.tbNewAdvert.Text = "Advert";
            // 
            // tbText
            // 
            this.tbText.BeginGroup = true;
            this.tbText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbText.Image = global::MPlayer.Properties.Resources.p32_text;
            this.tbText.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbText.Name = "tbText";
            this.tbText.Text = "Text";
            // 
            // tbImage
            // 
            this.tbImage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbImage.Image = global::MPlayer.Properties.Resources.p32_picture;
            this.tbImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbImage.Name = "tbImage";
            this.tbImage.Text = "Image";
            // 
            // tbMovie
            // 
            this.tbMovie.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbMovie.Image = global::MPlayer.Properties.Resources.p32_video;
            this.tbMovie.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbMovie.Name = "tbMovie";
            this.tbMovie.Text = "Movie";
            // 
            // tbDateTime
            // 
            this.tbDateTime.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbDateTime.Image = global::MPlayer.Properties.Resources.p32_date;
            this.tbDateTime.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbDateTime.Name = "tbDateTime";
            this.tbDateTime.Text = "Date";
            // 
            // tbTemp
            // 
            this.tbTemp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbTemp.Image = global::MPlayer.Properties.Resources.p32_temperature;
            this.tbTemp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbTemp.Name = "tbTemp";
            this.tbTemp.Text = "Temp";
            // 
            // tbClock
            // 
            this.tbClock.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbClock.Image = global::MPlayer.Properties.Resources.p32_clock;
            this.tbClock.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbClock.Name = "tbClock";
            this.tbClock.Text = "Clock";
            // 
            // tbFileExportUSB
            // 
            this.tbFileExportUSB.BeginGroup = true;
            this.tbFileExportUSB.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbFileExportUSB.Image = global::MPlayer.Properties.Resources.p32_flashdisk;
            this.tbFileExportUSB.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbFileExportUSB.Name = "tbFileExportUSB";
            this.tbFileExportUSB.Text = "USB";
            // 
            // tbFileExportTCP
            // 
            this.tbFileExportTCP.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbFileExportTCP.Image = global::MPlayer.Properties.Resources.p32_network_ip;
            this.tbFileExportTCP.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbFileExportTCP.Name = "tbFileExportTCP";
            this.tbFileExportTCP.Text = "TCP";
            // 
            // tbFileExportWEB
            // 
            this.tbFileExportWEB.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbFileExportWEB.Image = global::MPlayer.Properties.Resources.p32_upload;
            this.tbFileExportWEB.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbFileExportWEB.Name = "tbFileExportWEB";
            this.tbFileExportWEB.Text = "Web";
            // 
            // tbSetup
            // 
            this.tbSetup.BeginGroup = true;
            this.tbSetup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tbSetup.Image = global::MPlayer.Properties.Resources.p32_cog;
            this.tbSetup.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.tbSetup.Name = "tbSetup";
            this.tbSetup.Text = "Setup";
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite7.ForeColor = System.Drawing.Color.Black;
            this.dockSite7.Location = new System.Drawing.Point(0, 86);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(1264, 0);
            this.dockSite7.TabIndex = 7;
            this.dockSite7.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "StatusText";
            this.lblStatus.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblStatus.Width = 250;
            // 
            // MPlayerForm
            // 
            this.ClientSize = new System.Drawing.Size(1264, 750);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.docPanel);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Controls.Add(this.dockSite9);
            this.Controls.Add(this.dockSite10);
            this.Controls.Add(this.dockToolbar);
            this.Controls.Add(this.dockSite12);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "MPlayerForm";
            this.Text = "MPlayer";
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.dockToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarAdvert)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.StyleManager styleManager;
        private DevComponents.DotNetBar.ProgressBarItem statusBarProgress;
        private DevComponents.DotNetBar.LabelItem statusBarEmpty;
        private DevComponents.DotNetBar.Bar statusBar;
        private DevComponents.DotNetBar.LabelItem lblReady;
        private DevComponents.DotNetBar.ProgressBarItem progressBarItem1;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private System.Windows.Forms.Panel docPanel;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DotNetBarManager menuManager;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite9;
        private DevComponents.DotNetBar.DockSite dockSite10;
        private DevComponents.DotNetBar.DockSite dockToolbar;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem menuFile;
        private DevComponents.DotNetBar.ButtonItem menuFileNew;
        private DevComponents.DotNetBar.ButtonItem menuFileOpen;
        private DevComponents.DotNetBar.ButtonItem menuFileSave;
        private DevComponents.DotNetBar.ButtonItem menuFileSaveAs;
        private DevComponents.DotNetBar.ButtonItem menuFileExport;
        private DevComponents.DotNetBar.ButtonItem menuFileExit;
        private DevComponents.DotNetBar.ButtonItem menuEdit;
        private DevComponents.DotNetBar.ButtonItem menuHelp;
        private DevComponents.DotNetBar.DockSite dockSite12;
        private DevComponents.DotNetBar.ButtonItem menuEditCopy;
        private DevComponents.DotNetBar.ButtonItem menuEditCut;
        private DevComponents.DotNetBar.ButtonItem menuEditPaste;
        private DevComponents.DotNetBar.ButtonItem menuRes;
        private DevComponents.DotNetBar.ButtonItem menuResImage;
        private DevComponents.DotNetBar.ButtonItem menuResMovie;
        private DevComponents.DotNetBar.ButtonItem menuFileClose;
        private DevComponents.DotNetBar.ButtonItem menuResDelete;
        private DevComponents.DotNetBar.Bar tbBarFile;
        private DevComponents.DotNetBar.ButtonItem tbFileOpen;
        private DevComponents.DotNetBar.ButtonItem tbFileSave;
        private DevComponents.DotNetBar.Bar tbBarAdvert;
        private DevComponents.DotNetBar.ButtonItem tbNewAdvert;
        private DevComponents.DotNetBar.ButtonItem tbImage;
        private DevComponents.DotNetBar.ButtonItem tbMovie;
        private DevComponents.DotNetBar.ButtonItem tbFileExportUSB;
        private DevComponents.DotNetBar.ButtonItem tbText;
        private DevComponents.DotNetBar.ButtonItem tbFileExportTCP;
        private DevComponents.DotNetBar.ButtonItem menuFileExportUSB;
        private DevComponents.DotNetBar.ButtonItem menuFileExportTCP;
        private DevComponents.DotNetBar.ButtonItem tbSetup;
        private DevComponents.DotNetBar.DockContainerItem docAdvertArea;
        private DevComponents.DotNetBar.ButtonItem tbDateTime;
        private DevComponents.DotNetBar.ButtonItem tbTemp;
        private DevComponents.DotNetBar.ButtonItem tbClock;
        private DevComponents.DotNetBar.ButtonItem menuFileExportWEB;
        private DevComponents.DotNetBar.ButtonItem tbFileExportWEB;
        private DevComponents.DotNetBar.SliderItem sldZoom;
        private DevComponents.DotNetBar.Bar tbBarView;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom50;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom100;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom150;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom200;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom75;
        private DevComponents.DotNetBar.ButtonItem menuHelpExport;
        private DevComponents.DotNetBar.ButtonItem tbFileNew;
        private DevComponents.DotNetBar.ButtonItem tbViewZoom300;
        private DevComponents.DotNetBar.LabelItem lblStatus;
    }
}
