using DevComponents.DotNetBar;
using MPlayer.Properties;

namespace MPlayer.Forms
{
    /// <summary>
    /// The notice shown when no removable drive is there to export to.
    /// </summary>
    public partial class ErrorImageForm : OfficeForm
    {
        public ErrorImageForm()
        {
            InitializeComponent();

            this.Text = Resources.ErrTitle;
            picDrive.Image = Resources.p32_flashdisk;
            lblMessage.Text = Resources.ErrNoUSBDrive;
            btnClose.Text = Resources.BTN_Close;
        }
    }
}
