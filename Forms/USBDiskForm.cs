/*
 * Fills a list box from USBHelper.USB_DRIVES and selects the first drive when there is one. OK
 * stores the selected entry's text and closes the dialog with OK.
 */
using DevComponents.DotNetBar;
using MPlayer.Environment;
using MPlayer.Properties;
using System.Windows.Forms;

namespace MPlayer.Forms
{
    /// <summary>
    /// Lists the removable drives; OK hands out the chosen one as SelectedDrive.
    /// </summary>
    public partial class USBDiskForm : OfficeForm
    {
        public USBDiskForm()
        {
            InitializeComponent();

            this.Text = Resources.USB;
            lblDescription.Text = Resources.ExportUSBDescription;
            btnOK.Text = Resources.BTN_OK;
            btnCancel.Text = Resources.BTN_Cancel;

            lsbDrives.Items.AddRange(USBHelper.USB_DRIVES);
            if (lsbDrives.Items.Count > 0) lsbDrives.SelectedIndex = 0;
            btnOK.Click += (s, e) =>
            {
                // With no drives or no selection, OK leaves the dialog open and SelectedDrive
                // stays null.
                if (lsbDrives.SelectedItem == null) return;
                SelectedDrive = lsbDrives.SelectedItem.ToString();
                DialogResult = DialogResult.OK;
            };
        }

        public string SelectedDrive { get; private set; }
    }
}
