/*
 * A read-only grid dialog over ModuleList. OnLoad adds one row per module, numbered by its list
 * index, and moves the current cell to the row at ModuleConfig when that index is in range. The OK
 * handler writes the current row's index back to ModuleConfig. Callers set both properties before
 * showing the form and read ModuleConfig after it closes with OK.
 */
using DevComponents.DotNetBar;
using MPlayer.Data;
using MPlayer.Properties;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MPlayer.Forms
{
    /// <summary>
    /// Shows the LED modules of module.list; the chosen row's index is ModuleConfig.
    /// </summary>
    public partial class ModuleForm : OfficeForm
    {
        public ModuleForm()
        {
            InitializeComponent();

            this.Text = Resources.Module;
            colNo.HeaderText = Resources.DG_ModuleNo;
            colType.HeaderText = Resources.DG_ModuleType;
            colCompatible.HeaderText = Resources.DG_ModuleCompatible;
            colPort.HeaderText = Resources.DG_ModulePort;
            colNote.HeaderText = Resources.DG_ModuleNote;
            btnOK.Text = Resources.BTN_OK;
            btnCancel.Text = Resources.BTN_Cancel;

            btnOK.Click += (s, e) =>
            {
                // btnOK has no DialogResult of its own, so only this handler closes the dialog.
                // With no current row, the dialog stays open.
                if (dgModules.CurrentRow == null) return;
                ModuleConfig = dgModules.CurrentRow.Index;
                DialogResult = DialogResult.OK;
            };
        }

        public List<Module> ModuleList { get; set; } = new List<Module>();

        /// <summary>The index of the chosen module in ModuleList.</summary>
        public int ModuleConfig { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            dgModules.Rows.Clear();
            for (int i = 0; i < ModuleList.Count; i++)
                dgModules.Rows.Add(i, ModuleList[i].Type, ModuleList[i].Compatible, ModuleList[i].Port, ModuleList[i].Note);
            if (ModuleConfig >= 0 && ModuleConfig < dgModules.Rows.Count)
                dgModules.CurrentCell = dgModules.Rows[ModuleConfig].Cells[0];
        }
    }
}
