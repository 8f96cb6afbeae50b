/*
 * Runs the New Project dialog: it localizes the designer's labels, fills the model, duty and data
 * line lists, and keeps the chosen signboard model, size, duty and data line in public properties
 * as the user edits them. Choosing a model sets the width and height ceilings from SboardInfos. On
 * the two smaller models, a width or height above half its ceiling caps the other dimension at
 * half its own ceiling. On OK, the name and the 16-pixel size rule are checked; only if both pass
 * is a PRIRORIODocument created and configured, and the dialog closed with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MPlayer.Documents;
using MPlayer.Options;
using MPlayer.Typeref;
using Common = MPlayer.Library.Common;
using LocalizedResources = MPlayer.Properties.Resources;
using Resources = MPlayer.Properties.Resources;

namespace MPlayer.Forms
{
    public partial class NewProjectForm : OfficeForm
    {
        /// <summary>
        /// Set from the name box when OK is clicked, then checked by CheckValue and passed to
        /// PRIRORIODocument.Create.
        /// </summary>
        private string strProjectName;
        
        public PRIRORIODocument Document { get; internal set; }
        public SIGNBOARD Signboard { get; internal set; }
        public DUTY Duty { get; internal set; }
        public DATA_LINE DataLine { get; internal set; }
        /// <summary>
        /// Kept equal to the width input by UpdateValue, and copied into the new document on OK.
        /// </summary>
        public int SignboardWidth { get; set; }
        public int SignboardHeight { get; set; }

        /// <summary>
        /// Pairs a model with the largest width and height the size inputs may take for it.
        /// </summary>
        private struct SBOARD_INFO
        {
            public SIGNBOARD sboard;
            public int MaxWidth;
            public int MaxHeight;
            public SBOARD_INFO(SIGNBOARD sb, int cx, int cy)
            {
                sboard = sb;
                MaxWidth = cx;
                MaxHeight = cy;
            }
        }

        /// <summary>
        /// Indexed by cmbLedModel.SelectedIndex, so its order must match the order of the model
        /// list, which InitValue builds from this array.
        /// </summary>
        private readonly SBOARD_INFO[] SboardInfos = new []
        {
            new SBOARD_INFO(SIGNBOARD.UNI_512x64, 512, 64),
            new SBOARD_INFO(SIGNBOARD.UNI_576x96, 576, 96),
            new SBOARD_INFO(SIGNBOARD.UNI_1280X720, 1280, 720),
        };

        
        public NewProjectForm(int numOfDocument)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes localized text into the controls
            // created there.
            InitializeControl();
            
            InitValue(numOfDocument);
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        private void InitializeControl()
        {
            this.Text = Resources.DLG_NewDoc_Title;
            groupLedSignBoard.Text = Resources.DLG_NewDoc_LED;
            lblModel.Text = Resources.DLG_NewDoc_Model;
            lblWidth.Text = Resources.DLG_NewDoc_Width;
            lblHeight.Text = Resources.DLG_NewDoc_Height;
            lblDuty.Text = Resources.DLG_NewDoc_Duty;
            lblDataLine.Text = Resources.DLG_NewDoc_DataLine;

            lblProjectName.Text = Resources.DLG_NewDoc_Name;
            chkShowStartup.Text = Resources.DLG_NewDoc_ShowStartup;

            btnCancel.Text = Resources.Cancel;
            btnOk.Text = Resources.OK;
        }

        /// <summary>
        /// 设置初始值
        /// </summary>
        private void InitValue(int numOfDocument)
        {
            cmbLedModel.Items.Clear();
            // The list shows enum names, so the selection handlers can turn the item text back
            // into the enum with Enum.Parse.
            var name = SboardInfos.Select(sb => Enum.GetName(typeof(SIGNBOARD), sb.sboard)).ToArray();
            cmbLedModel.Items.AddRange(name);
            cmbLedModel.SelectedIndexChanged += (s, e) =>
            {
                this.Signboard = (SIGNBOARD)Enum.Parse(typeof(SIGNBOARD), cmbLedModel.Items[cmbLedModel.SelectedIndex].ToString());
                var si = SboardInfos[cmbLedModel.SelectedIndex];
                txtLedWidth.MaxValue = si.MaxWidth;
                txtLedHeight.MaxValue = si.MaxHeight;
            };

            // The handler is attached before the default model is selected, so a change of
            // SelectedIndex made here sets Signboard and the size ceilings.
            Library.Common.Utils.ComboBox_SelectIndex(cmbLedModel, Enum.GetName(typeof(SIGNBOARD), SIGNBOARD.UNI_1280X720));
            // Both start values are multiples of 16 and are set before the ValueChanged handlers
            // are attached, so the checks do not run during setup.
            txtLedWidth.Value = 192;
            txtLedWidth.ValueChanged += (s, e) => { CheckWidth(); };

            txtLedHeight.Value = 48;
            txtLedHeight.ValueChanged += (s, e) => { CheckHeight(); };

            cmbLedDuty.Items.Clear();
            cmbLedDuty.Items.AddRange(Enum.GetNames(typeof(DUTY)));
            // The duty and data line lists are hidden and disabled, so these properties keep the
            // defaults DUTY_8 and DATALINE_1.
            cmbLedDuty.SelectedIndexChanged += (s, e) =>
            {
                this.Duty = (DUTY)Enum.Parse(typeof(DUTY), cmbLedDuty.Items[cmbLedDuty.SelectedIndex].ToString());
            };
            Library.Common.Utils.ComboBox_SelectIndex(cmbLedDuty, Enum.GetName(typeof(DUTY), DUTY.DUTY_8));

            cmbLedDataLine.Items.Clear();
            cmbLedDataLine.Items.AddRange(Enum.GetNames(typeof(DATA_LINE)));
            cmbLedDataLine.SelectedIndexChanged += (s, e) =>
            {
                this.DataLine = (DATA_LINE)Enum.Parse(typeof(DATA_LINE), cmbLedDataLine.Items[cmbLedDataLine.SelectedIndex].ToString());
            };
            Library.Common.Utils.ComboBox_SelectIndex(cmbLedDataLine, Enum.GetName(typeof(DATA_LINE), DATA_LINE.DATALINE_1));
            
            txtProjectName.Text = Resources.NewDocument;
            this.chkShowStartup.Checked = true;

            // Fills SignboardWidth, SignboardHeight and the unit labels from the start values; no
            // ValueChanged handler has run yet to do this.
            this.CheckWidth();
        }

        /// <summary>
        /// 检测输入的宽度值是否合法
        /// </summary>
        private void CheckWidth()
        {
            switch (Signboard)
            {
                case SIGNBOARD.UNI_512x64:
                case SIGNBOARD.UNI_576x96:
                    // For example, on UNI_512x64 a width of 272 is above 256, so a height of 48 is
                    // lowered to 32, the smaller of 32 and 48.
                    if (this.txtLedWidth.Value > SboardInfos[cmbLedModel.SelectedIndex].MaxWidth / 2)
                    {
                        this.txtLedHeight.Value = Math.Min(SboardInfos[cmbLedModel.SelectedIndex].MaxHeight / 2, this.txtLedHeight.Value);
                    }
                    break;
                // The largest model leaves width and height independent, bounded only by the input
                // ceilings.
                case SIGNBOARD.UNI_1280X720:
                    break;
            }
            this.UpdateValue();
        }

        /// <summary>
        /// 检测输入的高度值是否合法
        /// </summary>
        private void CheckHeight()
        {
            switch (Signboard)
            {
                case SIGNBOARD.UNI_512x64:
                case SIGNBOARD.UNI_576x96:
                    // Mirror of CheckWidth: on UNI_576x96, a height above 48 lowers the width to
                    // at most 288.
                    if (this.txtLedHeight.Value > SboardInfos[cmbLedModel.SelectedIndex].MaxHeight / 2)
                    {
                        this.txtLedWidth.Value = Math.Min(SboardInfos[cmbLedModel.SelectedIndex].MaxWidth / 2, this.txtLedWidth.Value);
                    }
                    break;
                case SIGNBOARD.UNI_1280X720:
                    break;
            }
            this.UpdateValue();
        }

        /// <summary>
        /// 更新值
        /// </summary>
        private void UpdateValue()
        {
            var nW = txtLedWidth.Value;
            var nH = txtLedHeight.Value;
            this.SignboardWidth = nW;
            // Shows the width in 16-dot units using integer division: 192 shows [12], and 200
            // would also show [12].
            this.lblWidthValue.Text = string.Format("[{0}]", nW / 16);  //按照16点阵显示

            this.SignboardHeight = nH;
            this.lblHeightValue.Text = string.Format("[{0}]", nH/16);  //按照16点阵显示
        }

        /// <summary>
        /// 检测输入的值是否合法
        /// </summary>
        private bool CheckValue()
        {
            // An empty name fails silently, with no message, and the dialog stays open.
            if (string.IsNullOrEmpty(strProjectName))
            {
                return false;
            }

            // For example, a width of 200 leaves 200 % 16 = 8, so the error toast appears and
            // creation is refused.
            if ((txtLedWidth.Value % 16 > 0) || (txtLedHeight.Value % 16 > 0))  //按16点像素显示
            {
                Toast.Show(ToastLevel.Error, Resources.ErrTitle, Resources.ErrSplitSize);
                return false;
            }
            return true;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            strProjectName = this.txtProjectName.Text;

            // On failure the method returns early, so no document is created and DialogResult is
            // left unchanged.
            if (!this.CheckValue())
            {
                return;
            }

            Preference pf = Singleton<Preference>.Instance;
            // Created under the PRIRORIODirectory setting from the shared Preference instance. The
            // signboard settings are then copied from the dialog's properties.
            Document = PRIRORIODocument.Create(pf.PRIRORIODirectory, strProjectName);
            Document.Signboard.Model = Signboard;
            Document.Signboard.Width = SignboardWidth;
            Document.Signboard.Height = SignboardHeight;
            Document.Signboard.Duty = Duty;
            Document.Signboard.DataLine = DataLine;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void TxtLocation_ButtonCustomClick(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();
            fbd.Description = LocalizedResources.MsgSelProjectPath;
            fbd.ShowNewFolderButton = true;
        }
    }
}
