/*
 * Lets the user edit a caller-supplied BoardConfig and the global Preference image format. The
 * list of modules comes from a JSON file that is created with one placeholder entry if it is
 * missing. When the window handle is created, the form loads that module list and then wires the
 * controls and fills in their defaults. It then applies localized text and finally overwrites the
 * defaults with the board's saved values. Module changes are written into _boardConfig as soon as
 * the controls change. All other settings are copied only by BoardConfig_Update when OK is
 * clicked.
 */
using DevComponents.DotNetBar;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Options;
using MPlayer.Typeref;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MPlayer.Forms
{
    public partial class SetupForm : OfficeForm
    {
        #region Variable

        /// <summary>
        /// The caller's object, not a copy: every assignment made by this form is visible to the
        /// caller.
        /// </summary>
        private BoardConfig _boardConfig;
        private Signboard _signboard;

        /// <summary>
        /// A relative path, so it resolves against the process's current working directory rather
        /// than the executable's folder.
        /// </summary>
        private const string MODULE_CONFIG_PATH = "module.list";

        /// <summary>
        /// Each position must match the CLOCK enum value, because the combo index is cast to and
        /// from CLOCK directly.
        /// </summary>
        private String[] strClocks = { "6.4MM", "10M", "13.34M", "16M", "20M" };
        private String[] strPWMs = { "256", "512", "1024", "2048", "4096", "8192" };

        /// <summary>
        /// Filled once by InitializeModuleList, and its count sets txtModule's upper bound.
        /// ModuleForm receives this same list instance.
        /// </summary>
        private List<Module> _moduleList = new List<Module>();

        /// <summary>
        /// One of these two tooltips is attached to the help icon next to the image format combo,
        /// depending on the selected index.
        /// </summary>
        private SuperTooltipInfo ZlibTooltipInfo = new SuperTooltipInfo { BodyText = Properties.Resources.DLG_Setup_Tooltip_ImgFormat_Zlib };
        private SuperTooltipInfo JpegTooltipInfo = new SuperTooltipInfo { BodyText = Properties.Resources.DLG_Setup_Tooltip_ImgFormat_Jpeg };

        #endregion

        #region Constructor & Initialization & LifeCycle
        /// <summary>
        /// Only stores the references; all loading and control setup waits until the handle exists.
        /// </summary>
        public SetupForm(Signboard signboard, BoardConfig boardConfig)
        {
            InitializeComponent();

            _signboard = signboard;
            _boardConfig = boardConfig;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Must run before InitializeControl, because txtModule.Maximum is derived from
            // _moduleList.Count. For example, three modules give a range of 0..2.
            InitializeModuleList();

            InitializeControl();
            InitializeLocale();
            // Runs last so the combo items already exist and the saved values replace the defaults
            // set in InitializeControl.
            InitializeValue();
        }

        private void InitializeLocale()
        {
            //General
            tbpGeneral.Text = Properties.Resources.GeneralTab;

            lblLanguage.Text = Properties.Resources.Language;
            lblRows.Text = Properties.Resources.Rows;
            lblColumns.Text = Properties.Resources.Columns;
            chkModule.Text = Properties.Resources.Module;
            btnDetail.Text = Properties.Resources.Detail;

            lblBrightness.Text = Properties.Resources.Brightness;
            lblDay.Text = Properties.Resources.Day;
            lblNight.Text = Properties.Resources.Night;

            chkPowerSave.Text = Properties.Resources.PowerConfig;
            lblPowerOn.Text = Properties.Resources.PowerOn;
            lblPowerOff.Text = Properties.Resources.PowerOff;

            //Advanced
            tbpAdvanced.Text = Properties.Resources.AdvanceTab;

            chkRotate180.Text = Properties.Resources.Rotate;
            lblDirection.Text = Properties.Resources.Direction;
            lblImgFormat.Text = Properties.Resources.ImgFormat;

            lblLightness.Text = Properties.Resources.Lightness;
            chkBeep.Text = Properties.Resources.Beep;
            lblPWM.Text = Properties.Resources.PWM;
            lblClock.Text = Properties.Resources.Clock;
            lblSensor.Text = Properties.Resources.Sensor;

            //Button
            btnOK.Text = Properties.Resources.BTN_OK;
        }

        private void InitializeControl()
        {
            //General Tab
            cmbLanguage.Items.AddRange(Properties.Resources.LanguageItems.Split(';'));
            if (cmbLanguage.Items.Count > 0)
                cmbLanguage.SelectedIndex = 1;

            // These defaults stay visible only when _boardConfig is null; otherwise
            // InitializeValue replaces them.
            txtRows.Value = 3;
            txtColumns.Value = 12;
            btnDetail.Click += (s, e) => ModuleDetail();

            dtpDay.Value = DateTime.Today.AddHours(6);
            txtDayBright.Minimum = 1;
            txtDayBright.Maximum = 10;
            txtDayBright.Value = 10;

            dtpNight.Value = DateTime.Today.AddHours(18);
            txtNightBright.Minimum = 1;
            txtNightBright.Maximum = 10;
            txtNightBright.Value = 8;

            chkPowerSave.Checked = false;
            dtpPowerOn.Value = DateTime.Today.AddHours(6);
            dtpPowerOff.Value = DateTime.Today.AddHours(22);

            //Advanced Tab
            cmbClock.Items.AddRange(strClocks);
            if (cmbClock.Items.Count > 0)
            {
                // Requires _boardConfig.Clock to be between 0 and 4, since it indexes strClocks.
                cmbClock.SelectedIndex = (int)_boardConfig.Clock;
            }

            // The handlers are attached before InitializeValue, so setting chkModule and txtModule
            // there already runs EnableModule and ChangeModule.
            chkModule.CheckedChanged += (s, e) => EnableModule();
            txtModule.Minimum = 0;
            txtModule.Maximum = _moduleList.Count - 1;
            txtModule.ValueChanged += (s, e) => ChangeModule();

            cmbDirection.Items.AddRange(Properties.Resources.DirectionItems.Split(';'));

            cmbImgFormat.Items.AddRange(Properties.Resources.ImgFormatItems.Split(';'));
            cmbImgFormat.SelectedIndexChanged += (s, e) => superTooltip.SetSuperTooltip(ptbImageFormat,
                cmbImgFormat.SelectedIndex == 0 ? ZlibTooltipInfo : JpegTooltipInfo //zlib, jpg
                );

            btnOK.Click += (s, e) => BoardConfig_Update();
        }

        /// <summary>
        /// Times are stored as minutes after midnight. For example, BrightDayTime 390 becomes today
        /// at 06:30. NumericUpDown throws if a saved value is outside its range, so the brightness
        /// values must be 1..10 and ScanLine must be within 0..Count-1.
        /// </summary>
        private void InitializeValue()
        {
            if (_boardConfig != null)
            {
                chkModule.Checked = _boardConfig.UseModule;
                txtModule.Value = _boardConfig.ScanLine;
                // Called explicitly because CheckedChanged fires only on a change. A saved false
                // leaves the box unchanged, and without this call the enabled state of the module
                // controls would not be set.
                EnableModule();

                cmbLanguage.SelectedIndex = (int)_boardConfig.Language;

                dtpDay.Value = DateTime.Today + TimeSpan.FromMinutes(_boardConfig.BrightDayTime);
                txtDayBright.Value = _boardConfig.BrightDayValue;

                dtpNight.Value = DateTime.Today + TimeSpan.FromMinutes(_boardConfig.BrightNightTime);
                txtNightBright.Value = _boardConfig.BrightNightValue;

                chkPowerSave.Checked = _boardConfig.PowerSave;

                dtpPowerOn.Value = DateTime.Today + TimeSpan.FromMinutes(_boardConfig.OnTime);
                dtpPowerOff.Value = DateTime.Today + TimeSpan.FromMinutes(_boardConfig.OffTime);

                txtRows.Value = _boardConfig.Row;
                txtColumns.Value = _boardConfig.Column;

                chkRotate180.Checked = _boardConfig.Rotate;
                chkBeep.Checked = _boardConfig.Buzzer;

                if (cmbDirection.Items.Count > 0)
                    cmbDirection.SelectedIndex = _boardConfig.Direction ? 1 : 0;

                if (cmbImgFormat.Items.Count > 0)
                    cmbImgFormat.SelectedIndex = Singleton<Preference>.Instance.ImageFormat == IMAGE_FORMAT.ZLIB ? 0 : 1;
            }
        }

        private void EnableModule()
        {
            // Written immediately, not on OK.
            _boardConfig.UseModule = chkModule.Checked;

            txtModule.Enabled = chkModule.Checked;
            btnDetail.Enabled = chkModule.Checked;
        }

        private void ChangeModule()
        {
            // The control shows no decimal places, so the value is already whole and ToInt32 just
            // converts it.
            _boardConfig.ScanLine = decimal.ToInt32(txtModule.Value);
        }

        /// <summary>
        /// Runs on the OK click. Because btnOK has DialogResult.OK, the dialog closes after this
        /// handler returns.
        /// </summary>
        private void BoardConfig_Update()
        {
            if (_boardConfig == null)
                return;

            _boardConfig.Row = (int)txtRows.Value;
            _boardConfig.Column = (int)txtColumns.Value;

            _boardConfig.Language = (LANG)cmbLanguage.SelectedIndex;

            // Subtracting today's midnight gives minutes. For example, a picker showing 18:45
            // gives 1125.
            _boardConfig.BrightDayTime = (int)(dtpDay.Value - DateTime.Today).TotalMinutes;
            _boardConfig.BrightDayValue = (int)txtDayBright.Value;
            _boardConfig.BrightNightTime = (int)(dtpNight.Value - DateTime.Today).TotalMinutes;
            _boardConfig.BrightNightValue = (int)txtNightBright.Value;

            _boardConfig.PowerSave = chkPowerSave.Checked;
            _boardConfig.OnTime = (int)(dtpPowerOn.Value - DateTime.Today).TotalMinutes;
            _boardConfig.OffTime = (int)(dtpPowerOff.Value - DateTime.Today).TotalMinutes;

            _boardConfig.Clock = (CLOCK)cmbClock.SelectedIndex;

            // Casts the index straight to IMAGE_FORMAT, so the order of the ImgFormatItems entries
            // must follow the enum order, with ZLIB at 0.
            Singleton<Preference>.Instance.ImageFormat = (IMAGE_FORMAT)cmbImgFormat.SelectedIndex;
            _boardConfig.Buzzer = chkBeep.Checked;
            // Index 1 means true and any other index means false, mirroring how InitializeValue
            // selects the combo.
            _boardConfig.Direction = cmbDirection.SelectedIndex == 1;
            _boardConfig.Rotate = chkRotate180.Checked;
        }

        private void InitializeModuleList()
        {
            // Creating the template first guarantees the file exists before ReadAllText.
            if (File.Exists(MODULE_CONFIG_PATH) == false)
            {
                CreateModuleFile();
            }

            // The file must hold a JSON array. Each element is deserialized into a Module and
            // appended in file order.
            JArray array = JArray.Parse(File.ReadAllText(MODULE_CONFIG_PATH));

            foreach (JToken token in array)
            {
                _moduleList.Add(token.ToObject<Module>());
            }
        }

        /// <summary>
        /// Writes a one-element JSON array of placeholder strings, so a freshly created file yields
        /// exactly one module and a txtModule range of 0..0.
        /// </summary>
        private void CreateModuleFile()
        {
            Module module = new Module()
            {
                Type = "Type",
                Compatible = "Compatible",
                Port = "Port",
                Note = "Note",
                Description = "Description",
            };

            JToken token = JToken.FromObject(new List<Module>()
                {
                    module
                });

            File.WriteAllText(MODULE_CONFIG_PATH, token.ToString());
        }
        #endregion

        #region Callback
        /// <summary>
        /// Opens the module picker seeded with the shared list and the current ScanLine.
        /// </summary>
        private void ModuleDetail()
        {
            ModuleForm frm = new ModuleForm();
            frm.ModuleList = _moduleList;
            frm.ModuleConfig = _boardConfig.ScanLine;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Setting txtModule also raises ChangeModule, which writes the same ScanLine
                // again.
                txtModule.Value = frm.ModuleConfig;
                _boardConfig.ScanLine = frm.ModuleConfig;
            }
            // Forms shown with ShowDialog are not disposed when closed, so this frees it.
            frm.Dispose();
        }
        #endregion
    }
}
