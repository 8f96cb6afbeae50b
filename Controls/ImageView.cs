/*
 * Control that paints from its own off-screen bitmap, sized to the client area and filled with the
 * background colour. A Windows Forms timer ticking every 10 ms on the UI thread disposes and drops
 * _viewImage, refills the buffer with the background and invalidates. OnPaint then copies the
 * buffer to the screen, and the empty OnPaintBackground skips erasing first. Image information is
 * read and written under _viewLock.
 */
using MPlayer.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class ImageView : Control
    {
        private readonly object _viewLock = new object();

        private Timer _refreshTimer;
        private Bitmap _viewImage;
        private Graphics _memGraph;
        private Bitmap _memBitmap;

        SolidBrush _bkgndBrush = new SolidBrush(Color.Black);
        private ImageInfo _imageInfo;
        /// <summary>
        /// Assigning a non-null info rewinds its FrameIndex to 0 under the lock.
        /// </summary>
        public ImageInfo ImageViewInfo
        {
            get
            {
                lock(_viewLock)
                {
                    return this._imageInfo;
                }
            }
            set
            {
                lock (_viewLock)
                {
                    this._imageInfo = value;
                    if (_imageInfo != null)
                    {
                        _imageInfo.FrameIndex = 0;
                    }
                }
            }
        }
        public Color BackgroundColor { get { return _bkgndBrush.Color; } set { _bkgndBrush.Color = value; } }
        public ImageView()
        {
            _refreshTimer = new Timer()
            {
                Interval = 10
            };
            _refreshTimer.Tick += (s, e) =>
            {
                if (_viewImage != null)
                {
                    _viewImage.Dispose();
                }
                _viewImage = null;
                // Nothing is drawn until OnSizeChanged has made the buffer.
                if (_memGraph != null)
                {
                    var clientRect = this.ClientRectangle;
                    _memGraph.FillRectangle(_bkgndBrush, clientRect);
                    Invalidate();
                }
            };
            _refreshTimer.Start();
        }
        /// <summary>
        /// The Graphics is disposed before the bitmap it draws on, then both are recreated at the
        /// current client size and filled with the background.
        /// </summary>
        void CreateMemoryBitmap()
        {
            if (_memGraph != null) { _memGraph.Dispose(); }
            if (_memBitmap != null) { _memBitmap.Dispose(); }
            _memBitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
            _memGraph = Graphics.FromImage(_memBitmap);
            _memGraph.FillRectangle(_bkgndBrush, ClientRectangle);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A view of no size, such as one in a minimized form, keeps the buffer it has.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0) CreateMemoryBitmap();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_memBitmap != null)
            {
                e.Graphics.DrawImage(_memBitmap, 0, 0);
            }
        }
    }
}
