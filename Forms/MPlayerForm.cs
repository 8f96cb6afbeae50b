/*
 * Hosts at most one signboard document editor inside docPanel and routes menu, toolbar and
 * status-bar actions to it. Shared Command objects are bound to both menu and toolbar items, and
 * their handlers reach the open editor through DocForm, the first control in docPanel. Opening a
 * project always closes the current one first (auto-saving it if modified), then embeds an
 * M10DocForm or M30DocForm chosen by signboard model and reshapes the toolbars for that model.
 * Window bounds and the last opened project are written back to the shared Preference singleton,
 * and the constructor restores them on the next start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Environment;
using MPlayer.Interfaces;
using MPlayer.Options;
using MPlayer.Typeref;

namespace MPlayer.Forms
{
    public partial class MPlayerForm : MetroForm
    {
        #region Constant Field

        /// <summary>
        /// Lower bound of the zoom slider, in percent.
        /// </summary>
        private const int ZoomMin = 50;
        /// <summary>
        /// Upper bound of the zoom slider in percent; Zoom_Executed also clamps its mapped result
        /// to this value.
        /// </summary>
        private const int ZoomMax = 300;

        #endregion

        #region Private Field

        /// <summary>
        /// The shared Preference singleton; AppRect is written on every move or resize in normal
        /// state and read back by InitStartPosition.
        /// </summary>
        private Preference preference;
        /// <summary>
        /// Each Command is assigned to a menu item, a toolbar item or both in InitCommands, so
        /// setting its Visible or Text changes every item bound to it at once.
        /// </summary>
        private Command cmdFileNew;
        private Command cmdFileOpen;
        private Command cmdFileSave;
        private Command cmdFileSaveAs;
        private Command cmdFileClose;
        private Command cmdFileExit;

        private Command cmdNewAdvert;
        private Command cmdAddText;
        private Command cmdAddImage;
        private Command cmdAddMovie;
        private Command cmdAddDate;
        private Command cmdAddTemp;
        private Command cmdAddClock;
        private Command cmdDelete;

        private Command cmdFileExportUSB;
        private Command cmdFileExportTCP;
        private Command cmdFileExportWEB;

        private Command cmdSetup;
        private Command cmdZoom;

        private Command cmdHelpExport;

        /// <summary>
        /// Counts documents embedded by AddDocument during this session; it is never decremented
        /// and is passed to NewProjectForm.
        /// </summary>
        private int documentIndex;

        #endregion

        #region Private Property

        /// <summary>
        /// The editor currently embedded in docPanel, or null when the panel is empty or its first
        /// control is not a BaseDocForm. Only Controls[0] is checked, so every handler depends on
        /// OpenDocument and FileNew_Executed closing the old editor before adding a new one.
        /// </summary>
        private BaseDocForm DocForm
        {
            get
            {
                if (this.docPanel.Controls.Count > 0)
                {
                    return this.docPanel.Controls[0] as BaseDocForm;
                }
                return null;
            }
        }

        #endregion

        #region Constructor, Destructor

        public MPlayerForm()
        {
            // Forms Preference
            preference = Singleton<Preference>.Instance;

            // Must run after preference is set and before InitCommands and InitStartPosition,
            // which use the designer-created items and form bounds.
            InitializeComponent();

            // Commands
            InitCommands();

            // Init StartPosition
            InitStartPosition();

            // Event Handler
            InitEventHandler();

            menuManager.DefinitionName = @"mplayer.manager";

            // Init Title
            SetTitle(string.Empty);

            // Toast Initialize
            Singleton<Toast>.Instance.SetParent(this);

            // Form Attributes.
            this.AllowDrop = true;

            styleManager.ManagerStyle = eStyle.Metro;
        }

        /// <summary>
        /// The chained this() constructor runs first, so commands and layout exist before a project
        /// is opened. A non-null filename is opened as given; with null, the last project from
        /// Preference is reopened unless that setting is empty.
        /// </summary>
        public MPlayerForm(string filename) : this()
        {
            if (filename != null)
            {
                this.OpenFile(filename);
            }
            else
            {
                if (!string.IsNullOrEmpty(this.preference.LastProject))
                {
                    this.OpenFile(this.preference.LastProject);
                }
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Creates every Command with its resource text and icon and binds it to the designer's
        /// menu and toolbar items. FileSaveAs, FileExportWEB and HelpExport start hidden, and
        /// cmdDelete and cmdHelpExport carry no text or image of their own.
        /// </summary>
        private void InitCommands()
        {
            // Command for File Menu.
            cmdFileNew = new Command(FileNew_Executed)
            {
                Text = Properties.Resources.FileNew,
                Image = Properties.Resources.p32_document_empty,
            };
            cmdFileOpen = new Command(FileOpen_Executed)
            {
                Text = Properties.Resources.FileOpen,
                Image = Properties.Resources.p32_folder,
            };
            cmdFileSave = new Command(FileSave_Executed)
            {
                Text = Properties.Resources.FileSave,
                Image = Properties.Resources.p32_disk,
            };
            cmdFileSaveAs = new Command(FileSaveAs_Executed)
            {
                Visible = false,
            };
            cmdFileClose = new Command(FileClose_Executed)
            {
                Text = Properties.Resources.FileClose
            };
            cmdFileExit = new Command(FileExit_Executed)
            {
                Text = Properties.Resources.FileExit
            };

            // Command for Advertisement Pack
            cmdNewAdvert = new Command(NewAdvert_Executed)
            {
                Text = Properties.Resources.NewAdvert,
                Image = Properties.Resources.p32_new_advert,
            };
            cmdAddText = new Command(AddText_Executed)
            {
                Text = Properties.Resources.AdvertText,
                Image = Properties.Resources.p32_text,
            };
            cmdAddImage = new Command(AddImage_Executed)
            {
                Text = Properties.Resources.AdvertImage,
                Image = Properties.Resources.p32_picture,
            };
            cmdAddMovie = new Command(AddMovie_Executed)
            {
                Text = Properties.Resources.AdvertMovie,
                Image = Properties.Resources.p32_video,
            };
            cmdAddDate = new Command(AddDate_Executed)
            {
                Text = Properties.Resources.AdvertDateTime,
                Image = Properties.Resources.p32_date,
            };
            cmdAddTemp = new Command(AddTemp_Executed)
            {
                Text = Properties.Resources.AdvertTempHumi,
                Image = Properties.Resources.p32_temperature,
            };
            cmdAddClock = new Command(AddClock_Executed)
            {
                Text = Properties.Resources.AdvertClock,
                Image = Properties.Resources.p32_clock,
            };
            cmdDelete = new Command(Delete_Executed);

            // Command for Export Menu.
            cmdFileExportUSB = new Command(FileExportUSB_Executed)
            {
                Text = Properties.Resources.USB,
                Image = Properties.Resources.p32_flashdisk,
            };
            cmdFileExportTCP = new Command(FileExportTCP_Executed)
            {
                Text = Properties.Resources.Network,
                Image = Properties.Resources.p32_network_ip,
            };
            cmdFileExportWEB = new Command(FileExportWEB_Executed)
            {
                Text = Properties.Resources.Remote,
                Image = Properties.Resources.p32_upload,
                Visible = false,
            };

            // Commands for Options
            cmdSetup = new Command(Setup_Executed)
            {
                Text = Properties.Resources.Setup,
                Image = Properties.Resources.p32_cog,
            };
            cmdZoom = new Command(Zoom_Executed)
            {
                Text = Properties.Resources.Zoom,
                Image = Properties.Resources.p32_zoom,
            };

            // Commands for Export Menu.
            cmdHelpExport = new Command(HelpExport_Executed);
            cmdHelpExport.Visible = false;

            // File Menu
            menuFile.Text = Properties.Resources.File;
            menuFileNew.Command = cmdFileNew;
            menuFileOpen.Command = cmdFileOpen;
            menuFileSave.Command = cmdFileSave;
            menuFileSaveAs.Command = cmdFileSaveAs;
            menuFileClose.Command = cmdFileClose;
            menuFileExport.Text = Properties.Resources.FileExport;
            menuFileExportUSB.Command = cmdFileExportUSB;
            menuFileExportTCP.Command = cmdFileExportTCP;
            menuFileExportWEB.Command = cmdFileExportWEB;
            menuFileExit.Command = cmdFileExit;

            // Resource Menu
            menuResImage.Command = cmdAddImage;
            menuResMovie.Command = cmdAddMovie;
            menuResDelete.Command = cmdDelete;

            // Help Menu
            menuHelp.Text = Properties.Resources.Help;
            menuHelpExport.Command = cmdHelpExport;

            //  Toobar File Menu
            tbFileNew.Command = cmdFileNew;
            tbFileOpen.Command = cmdFileOpen;
            tbFileSave.Command = cmdFileSave;

            // Advert Menu
            tbNewAdvert.Command = cmdNewAdvert;
            tbText.Command = cmdAddText;
            tbImage.Command = cmdAddImage;
            tbMovie.Command = cmdAddMovie;
            tbDateTime.Command = cmdAddDate;
            tbTemp.Command = cmdAddTemp;
            tbClock.Command = cmdAddClock;

            // Export
            tbFileExportUSB.Command = cmdFileExportUSB;
            tbFileExportTCP.Command = cmdFileExportTCP;
            tbFileExportWEB.Command = cmdFileExportWEB;

            // Setup & Zoom Menu
            tbSetup.Command = cmdSetup;
            tbViewZoom.Command = cmdZoom;
            // Each zoom drop-down entry stores its percentage in Tag, for example "150"; a Tag
            // that does not parse as an integer falls back to 100.
            foreach (BaseItem bItem in tbViewZoom.SubItems)
            {
                if (bItem is ButtonItem btn)
                {
                    btn.Click += (s, e) =>
                    {
                        this.SetViewZoom(int.TryParse(btn.Tag.ToString(), out var zoom) ? zoom : 100);
                    };
                }
            }

            // Overrides the designer's slider range (maximum 200) with 50 to 300.
            sldZoom.Minimum = ZoomMin;
            sldZoom.Maximum = ZoomMax;
            // SetViewZoom writes Value back only when it differs, so this handler does not set the
            // slider value again for the change that triggered it.
            sldZoom.ValueChanged += (s, e) => SetViewZoom(sldZoom.Value);
        }
        
        /// <summary>
        /// Restores the saved window bounds only when some screen's working area fully contains
        /// them; a saved rectangle that is Rectangle.Empty, or that spans monitors or lies on a
        /// disconnected one, leaves placement to Windows.
        /// </summary>
        private void InitStartPosition()
        {
            if (this.preference.AppRect == Rectangle.Empty)
            {
                this.StartPosition = FormStartPosition.WindowsDefaultLocation;
            }
            else
            {
                bool startWindowsDefaultLocation = false;
                foreach (Screen screen in Screen.AllScreens)
                {
                    // OR-accumulates across all screens, so one containing screen is enough;
                    // despite its name, true here selects manual placement.
                    startWindowsDefaultLocation |= screen.WorkingArea.Contains(this.preference.AppRect);
                }

                if (startWindowsDefaultLocation)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = this.preference.AppRect.Location;
                    this.Size = this.preference.AppRect.Size;
                }
                else
                {
                    this.StartPosition = FormStartPosition.WindowsDefaultLocation;
                }
            }

            // Hooked after the start position is applied, so the restore itself does not run
            // UpdatePos through these handlers.
            this.SizeChanged += (s, ev) => UpdatePos();
            this.LocationChanged += (s, ev) => UpdatePos();
        }

        private void InitEventHandler()
        {
        }

        #endregion

        #region UI Method

        // Set Form title. Application name, project name.
        protected void SetTitle(string docName)
        {
            var assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            var procName = string.Format(@"{0} v{1}.{2}.{3}", Application.ProductName, 
                assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
            this.TitleText = string.IsNullOrEmpty(docName) ? procName : procName + " - " + docName;
        }

        // Set Form Status Text.
        protected void SetStatus(string text, Color color)
        {
            // Called with text and color from the embedded editor's StatusChanged events, and
            // cleared to empty black text by CloseFile.
            this.lblStatus.Text = text;
            this.lblStatus.ForeColor = color;
        }

        /// <summary>
        /// Embeds an editor form as a borderless child filling docPanel, forwards its status
        /// changes to the status bar, adapts the toolbars to the signboard model and updates the
        /// title and LastProject. Callers must close any previous editor first, because DocForm
        /// only looks at the first control.
        /// </summary>
        protected void AddDocument(BaseDocForm form)
        {
            form.StatusChanged += (s, e) =>
            {
                this.SetStatus(e.Status.Text, e.Status.TextColor);
            };

            form.FormBorderStyle = FormBorderStyle.None;
            // A form must stop being top-level before it can be added to another control's
            // Controls collection.
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            form.Show();
            form.Focus();
            this.docPanel.Controls.Add(form);
            ++this.documentIndex;

            // The advert toolbar is made visible here, since ShowToolbar is called with its
            // default show value of true.
            this.ShowToolbar(form.Document.Signboard.Model);

            PRIRORIODocument document = form.Document;
            // AppTitle is a format resource taking model, board rows, board columns and document
            // name as arguments 0 to 3.
            this.SetTitle(string.Format(Properties.Resources.AppTitle, document.Signboard.Model,
                document.BoardConfig.Row, document.BoardConfig.Column, document.Name));
            // Saved so the filename-less constructor path can reopen this project on the next
            // start.
            Singleton<Preference>.Instance.LastProject = document.Filename;
        }

        private void UpdatePos()
        {
            // Maximized or minimized bounds are not recorded, so the restored rectangle stays the
            // last normal-state window.
            if (WindowState == FormWindowState.Normal)
            {
                this.preference.AppRect = new Rectangle(this.Location, this.Size);
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Create New PRIRORIODocument Form
        /// </summary>
        /// <param name="doc"></param>
        private void OpenDocument(PRIRORIODocument doc)
        {
            // Closing first keeps docPanel to a single editor, which DocForm relies on.
            this.CloseFile();

            // A null document, or a model other than M10, M30, T1000 or the UNI boards, opens
            // nothing. The previous document has already been closed at that point.
            switch (doc?.Signboard.Model)
            {
                case SIGNBOARD.M10:
                    this.AddDocument(new M10DocForm(doc));
                    break;
                case SIGNBOARD.M30:
                case SIGNBOARD.T1000:
                case SIGNBOARD.UNI_512x64:
                case SIGNBOARD.UNI_576x96:
                case SIGNBOARD.UNI_1280X720:
                    this.AddDocument(new M30DocForm(doc));
                    break;
            }
        }

        /// <summary>
        /// Parse PRIRORIO Project File.
        /// </summary>
        /// <param name="filename"></param>
        private void OpenFile(string filename)
        {
            try
            {
                // The document is rooted in the project directory taken from Preference.
                PRIRORIODocument doc = new PRIRORIODocument(Singleton<Preference>.Instance.PRIRORIODirectory);
                // If Open throws, OpenDocument is never reached, so the currently open project
                // stays open and the error is only logged and toasted.
                doc.Open(filename);
                this.OpenDocument(doc);
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
                Toast.Show(ToastLevel.Verbose, "Error", ex.Message);
            }
        }

        /// <summary>
        /// Close PRIRORIO Project File.
        /// </summary>
        private void CloseFile()
        {
            // Tears down the current editor: hides the advert toolbar, saves a modified document
            // without asking, removes the form from docPanel and closes it. Title and status are
            // reset even when no editor was open, so calling this repeatedly is harmless.
            BaseDocForm doc = this.DocForm;

            if (doc != null)
            {
                this.tbBarAdvert.Visible = false;

                if (doc.IsModify())
                {
                    doc.Save();
                }

                // Removed from the panel before Close so DocForm returns null from here on.
                docPanel.Controls.Remove(doc);
                doc.Close();
            }

            this.SetTitle(string.Empty);
            this.SetStatus(string.Empty, Color.Black);
        }

        /// <summary>
        /// Single entry point for zoom from the drop-down, the slider and Zoom_Executed: updates
        /// the slider's caption and value, then applies the scale to the open editor if there is
        /// one.
        /// </summary>
        private void SetViewZoom(int zoom)
        {
            this.sldZoom.Text = $"{zoom}%";
            if (this.sldZoom.Value != zoom)
            {
                this.sldZoom.Value = zoom;
            }

            if (this.DocForm != null)
            {
                // Converts percent to a scale factor. For example, 150 becomes 1.5f.
                this.DocForm.DocZoom = zoom / 100.0f;
            }
        }

        /// <summary>
        /// Reconfigures toolbar and status-bar items for a signboard model. The local m30 is true
        /// only for the M10 model, and in that case the advert-item buttons, setup, the view
        /// toolbar, the zoom slider and TCP export are all hidden.
        /// </summary>
        private void ShowToolbar(SIGNBOARD signboard, bool show = true)
        {
            bool m30 = (signboard == SIGNBOARD.M10);

            this.cmdFileExportTCP.Visible = !m30;
            this.cmdFileExportWEB.Visible = m30 ? false : false;

            tbNewAdvert.Visible = !m30;
            tbText.Visible = !m30;
            // When the text button is hidden, the image button opens the group instead, so a group
            // separator still appears before the first visible item.
            tbImage.BeginGroup = !tbText.Visible;
            tbImage.Visible = !m30;
            tbMovie.Visible = !m30;
            tbDateTime.Visible = !m30;
            tbTemp.Visible = !m30;
            tbClock.Visible = !m30;
            tbSetup.Visible = !m30;

            tbBarAdvert.Visible = show;
            // The bars recompute their layout only when asked, so each one whose items or
            // visibility changed is recalculated: the advert bar, the toolbar dock and the status
            // bar.
            tbBarAdvert.RecalcLayout();

            tbBarView.Visible = !m30;
            dockToolbar.RecalcLayout();

            sldZoom.Visible = !m30;

            statusBar.RecalcLayout();
        }

        #endregion

        #region File Menu Command

        /// <summary>
        /// Shows the new-project dialog, passing documentIndex, and saves the created document
        /// before anything else; only when that save reports success is the current project closed
        /// and the new editor embedded, choosing the form type by model as OpenDocument does.
        /// </summary>
        private void FileNew_Executed(object sender, EventArgs e)
        {
            NewProjectForm form = new NewProjectForm(documentIndex);

            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            PRIRORIODocument document = form.Document;

            if (document.Save())
            {
                this.CloseFile();
                switch (document.Signboard.Model)
                {
                    case SIGNBOARD.M10:
                        this.AddDocument(new M10DocForm(document));
                        break;
                    case SIGNBOARD.M30:
                    case SIGNBOARD.T1000:
                    case SIGNBOARD.UNI_512x64:
                    case SIGNBOARD.UNI_576x96:
                    case SIGNBOARD.UNI_1280X720:
                        this.AddDocument(new M30DocForm(document));
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the project browser. If the user removes the project that is currently open, it is
        /// closed at once so the editor never outlives its file. On OK the selected document is
        /// opened, and a null selection just closes the current project.
        /// </summary>
        private void FileOpen_Executed(object sender, EventArgs e)
        {
            OpenDocForm form = new OpenDocForm() { StartPosition = FormStartPosition.CenterParent };
            form.DocumentRemoving += (frmSender, frmEvent) =>
            {
                PRIRORIODocument doc = frmEvent.Document;
                // Projects are matched by Filename, not by object identity, since the browser
                // hands over its own document instance.
                if (doc != null && this.DocForm != null && doc.Filename == this.DocForm.Document.Filename)
                {
                    this.CloseFile();
                }
            };
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.OpenDocument(form.SelectedDocument);
            }
        }

        private void FileSave_Executed(object sender, EventArgs e)
        {
            this.DocForm?.Save();
        }

        private void FileSaveAs_Executed(object sender, EventArgs e)
        {
            return;
        }

        private void FileClose_Executed(object sender, EventArgs e)
        {
            this.CloseFile();
        }

        private void FileExit_Executed(object sender, EventArgs e)
        {
            // CloseFile runs here and again through OnFormClosing; the second call finds docPanel
            // empty and only resets title and status.
            this.CloseFile();
            this.Close();
        }

        #endregion

        #region Resource Menu Command

        private void NewAdvert_Executed(object sender, EventArgs e)
        {
            // Each resource command forwards to the editor only when it implements ISignboardMenu;
            // with no editor, or one that does not implement it, nothing happens.
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.NewAdvertPack();
        }

        private void AddText_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.AddText();

        }

        private void AddImage_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.AddImage();
        }

        private void AddMovie_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.AddMovie();
        }

        private void AddDate_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.AddDate();
        }

        private void AddTemp_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.AddTemp();
        }

        private void AddClock_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.AddClock();
        }

        private void Delete_Executed(object sender, EventArgs e)
        {
            ISignboardMenu form = this.DocForm as ISignboardMenu;
            form?.Delete();
        }
        #endregion

        #region Export

        /// <summary>
        /// USB export asks only when an editor is open: no detected drives shows ErrorImageForm,
        /// otherwise the editor's CheckSize must pass before the drive picker opens. The export
        /// includes the configuration (config: true) and is not remote.
        /// </summary>
        private void FileExportUSB_Executed(object sender, EventArgs e)
        {
            BaseDocForm docForm = this.DocForm;

            if (docForm != null)
            {
                if (USBHelper.USB_DRIVES.Length == 0)
                {
                    new ErrorImageForm() { Owner = this, StartPosition = FormStartPosition.CenterParent}.ShowDialog();
                }
                else if (docForm.CheckSize())
                {
                    USBDiskForm form = new USBDiskForm() { StartPosition = FormStartPosition.CenterParent};
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (docForm.Export(form.SelectedDrive, remote: false, config: true))
                        {
                            MessageBoxEx.Show(Properties.Resources.ExportSuccess);
                        }
                        else
                        {
                            MessageBoxEx.Show(Properties.Resources.ExportFail);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// TCP export needs the editor to be an M30DocForm; for any other form the cast gives null
        /// and the command does nothing, which matches ShowToolbar hiding it for M10.
        /// </summary>
        private void FileExportTCP_Executed(object sender, EventArgs e)
        {
            M30DocForm docForm = this.DocForm as M30DocForm;

            if (docForm != null && docForm.CheckSize())
            {
                docForm.ShowClient();
            }
        }

        /// <summary>
        /// Exports to a user-chosen folder with remote: true and config: false, the opposite flags
        /// to the USB export, and reports success or failure in a message box.
        /// </summary>
        private void FileExportWEB_Executed(object sender, EventArgs e)
        {
            BaseDocForm docForm = this.DocForm;

            if (docForm != null)
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog()
                {
                    ShowNewFolderButton = true,
                    Description = Properties.Resources.ExportWebDescription,
                    RootFolder = System.Environment.SpecialFolder.Desktop,
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (docForm.Export(dialog.SelectedPath, remote: true, config: false))
                    {
                        MessageBoxEx.Show(Properties.Resources.ExportSuccess);
                    }
                    else
                    {
                        MessageBoxEx.Show(Properties.Resources.ExportFail);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each of the 26 bkgnd resources through PRIRORIOBinary to a fixed directory,
        /// naming files by position with a two-digit index, so entry 0 becomes bg_00.bmp and entry
        /// 25 becomes bg_25.bmp. Its command is created hidden.
        /// </summary>
        private void HelpExport_Executed(object sender, EventArgs e)
        {
            byte[][] bgraw = new byte[][]
            {
                Properties.Resources.bkgnd_00,
                Properties.Resources.bkgnd_01,
                Properties.Resources.bkgnd_02,
                Properties.Resources.bkgnd_03,
                Properties.Resources.bkgnd_04,
                Properties.Resources.bkgnd_05,
                Properties.Resources.bkgnd_06,
                Properties.Resources.bkgnd_07,
                Properties.Resources.bkgnd_08,
                Properties.Resources.bkgnd_09,
                Properties.Resources.bkgnd_10,
                Properties.Resources.bkgnd_11,
                Properties.Resources.bkgnd_12,
                Properties.Resources.bkgnd_13,
                Properties.Resources.bkgnd_14,
                Properties.Resources.bkgnd_15,
                Properties.Resources.bkgnd_16,
                Properties.Resources.bkgnd_17,
                Properties.Resources.bkgnd_18,
                Properties.Resources.bkgnd_19,
                Properties.Resources.bkgnd_20,
                Properties.Resources.bkgnd_21,
                Properties.Resources.bkgnd_22,
                Properties.Resources.bkgnd_23,
                Properties.Resources.bkgnd_24,
                Properties.Resources.bkgnd_25,
            };

            int index = 0;
            foreach (byte[] bkg in bgraw)
            {
                PRIRORIOBinary mb = new PRIRORIOBinary(bkg);
                mb.Export(string.Format(@"e:\export_bg\bg_{0:D2}.bmp", index++));
            }
        }

        #endregion

        #region Options Menu Command

        /// <summary>
        /// Opens the setup dialog for the current document's signboard and board configuration.
        /// Whatever the dialog result, the document is then marked modified, so the next CloseFile
        /// saves it.
        /// </summary>
        private void Setup_Executed(object sender, EventArgs e)
        {
            PRIRORIODocument doc = this.DocForm?.Document;
            if (doc == null)
            {
                return;
            }
            SetupForm form = new SetupForm(doc.Signboard, doc.BoardConfig);
            form.ShowDialog();
            this.DocForm.Document.Modify();
        }

        /// <summary>
        /// Maps the slider's linear position to a zoom value that grows faster above 100. Below
        /// 100, 80 maps to 50*0.8+50 = 90 and 50 maps to 75. Above 100, 150 maps to 200*0.5+100 =
        /// 200 and 200 maps to 300. At 300 the raw result is 500, which the clamp reduces to 300.
        /// </summary>
        private void Zoom_Executed(object sender, EventArgs e)
        {
            int zoom = this.sldZoom.Value;
            if (zoom < 100)
            {
                zoom = (int)(50 * (zoom / 100.0f) + 50);
            } else if (zoom > 100)
            {
                zoom = (int)(200 * ((zoom - 100) / 100.0f) + 100);
            }

            // The slider ends at ZoomMax, so the view stops there with it.
            this.SetViewZoom(Math.Min(zoom, ZoomMax));
        }

        #endregion

        #region Context Override Method 

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Override

        /// <summary>
        /// Running the close command before the base call means a modified document is saved by
        /// CloseFile whenever the window closes, including through the title bar.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.cmdFileClose.Execute();
            base.OnFormClosing(e);
        }

        #endregion
    }
}
