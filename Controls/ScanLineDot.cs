/*
 * A 20-by-20 user control that paints itself as a square, red when a private flag is set and black
 * otherwise, with a dark gray outline, and holds integer X and Y values that Reset zeroes.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MPlayer.Controls
{
    public class ScanLineDot : UserControl
    {
        public int Y { get; set; }
        public int X { get; set; }

        private bool bCheck;

        private System.ComponentModel.IContainer components;

        public ScanLineDot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reset does not invalidate the control, so the black color appears only at the next
        /// repaint.
        /// </summary>
        public void Reset()
        {
            this.Y = 0;
            this.X = 0;
            bCheck = false;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle ClipRect = e.ClipRectangle;
            // Fills the clip rectangle rather than the client area, so a partial repaint colors
            // only the invalidated region.
            e.Graphics.FillRectangle((bCheck == false ? Brushes.Black : Brushes.Red), ClipRect);
            // Shrinking by one pixel per side keeps the outline inside the clip, e.g. 20x20
            // becomes 18x18 at offset (1,1).
            ClipRect.Inflate(-1, -1);
            e.Graphics.DrawRectangle(Pens.DarkGray, ClipRect);
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ScanLineDot";
            this.Size = new Size(20, 20);
            this.ResumeLayout(false);
        }
    }
}
