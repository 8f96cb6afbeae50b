/*
 * Control that stores a limiting rectangle given at construction, requests a transparent
 * background and paints as the base control does.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class RectTracker : Control
    {
        private Rectangle _limitRect { get; set; }

        public RectTracker(Rectangle limit)
        {
            _limitRect = limit;
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
