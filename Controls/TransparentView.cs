/*
 * Control whose background is a grey checkerboard, built once by the static constructor as a
 * shared 32-pixel tile and repeated by BackgroundImage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class TransparentView : Control
    {
        static Bitmap bmpBkgndTile = null;
        static Color clrTrans1 = Color.FromArgb(240, 240, 240);
        static Color clrTrans2 = Color.FromArgb(224, 224, 224);
        private const int tileSize = 32;
        static TransparentView()
        {
            if(bmpBkgndTile == null)
            {
                // The half tile is 16: the light tile gets darker 16 by 16 squares at the
                // top-right (16, 0) and bottom-left (0, 16), giving a two-by-two checkerboard.
                int h = tileSize / 2;
                Rectangle[] rc = new Rectangle[]{
                    new Rectangle(h, 0, h, h), new Rectangle(0, h, h, h)
                };
                bmpBkgndTile = new Bitmap(tileSize, tileSize);
                using (var g = Graphics.FromImage(bmpBkgndTile))
                using (var br = new SolidBrush(clrTrans2))
                {
                    g.Clear(clrTrans1);
                    g.FillRectangles(br, rc);
                }
            }
        }

        public TransparentView()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // The tile repeats as the background.
            BackgroundImage = bmpBkgndTile;
            // Keeps the view at least one full tile in each direction.
            MinimumSize = new Size(tileSize, tileSize);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
