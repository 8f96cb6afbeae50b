/*
 * A base form for document views that holds the loaded document, its signboard size and zoom, and
 * a helper that draws a checkerboard tile. CheckSize compares the document's total size with its
 * limit and warns when the limit is exceeded. Save, Export and IsModify return false until a
 * subclass overrides them. StatusChanged, through StatusChangedEventArgs, hands a ResourceStatus
 * to listeners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MPlayer.Controls;
using MPlayer.Documents;
using MPlayer.Properties;

namespace MPlayer.Forms
{
    public class BaseDocForm : OfficeForm
    {
        public BaseDocForm()
        {
            DocZoom = 1;
        }

        protected bool DocLoaded { get; set; }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public PRIRORIODocument Document { get; internal set; }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int DocWidth => Document?.Signboard?.Width ?? 1;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int DocHeight => Document?.Signboard?.Height ?? 1;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual double DocZoom { get; set; }

        public EventHandler<StatusChangedEventArgs> StatusChanged;

        protected Bitmap MakeTransparentBitmap()
        {
            // Builds an 8x8 tile with a light grey background and darker 4x4 squares at the top
            // right and bottom left, which repeats into a checkerboard. The caller owns the bitmap
            // and disposes it.
            var bitmap = new Bitmap(8, 8);
            var color1 = Color.FromArgb(240, 240, 240);
            var color2 = Color.FromArgb(224, 224, 224);
            var graphics = Graphics.FromImage(bitmap);
            var br = new SolidBrush(color2);

            graphics.Clear(color1);

            Rectangle[] rect = {
                        new Rectangle(4, 0, 4, 4),
                        new Rectangle(0, 4, 4, 4),
                        };
            graphics.FillRectangles(br, rect);
            br.Dispose();
            graphics.Dispose();
            return bitmap;
        }

        public bool CheckSize()
        {
            if (Document == null) return false;

            var status = new ResourceStatus
            {
                TotalSize = Document.TotalSize,
                LimitSize = Document.LimitSize
            };

            // Percent comes from ResourceStatus, using the two sizes above. Above 100 the user is
            // warned and false is returned, just as false is returned when there is no document.
            if (status.Percent > 100)
            {
                MessageBoxEx.Show(this, Resources.DOC_MSG_Advert_Check_Capacity,
                    Resources.MSG_Caption_Warning, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        public virtual bool Save() { return false; }
        public virtual bool Export(string dir, bool remote = false, bool config = false) { return false; }

        public virtual bool IsModify() { return false; }
    }

    public class StatusChangedEventArgs : EventArgs
    {
        public StatusChangedEventArgs(ResourceStatus status)
        {
            Status = status;
        }

        public ResourceStatus Status { get; internal set; }
    }
}
