/*
 * Shows an advert pack scaled by a zoom factor and lets the user select, move and resize one
 * advert's rectangle with an eight-handle tracker. A worker thread started by the constructor
 * redraws the pack into an off-screen layer every Interval milliseconds under thLocker, then posts
 * an invalidate to the UI thread. OnPaint takes the same lock, stretches the layer over the client
 * area and draws the tracker on top. The tracker lives in zoomed control pixels (rcTracker) while
 * Rect holds unzoomed advert pixels; the Rect setter scales one way and MouseUp divides back.
 * Mouse down records a point, and each left-button move applies the delta since the last point to
 * the border HitTest last chose. Mouse up reports either a finished drag or a click outside the
 * selected advert.
 */
using MPlayer.Data;
using MPlayer.Drawing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class AdvertView : Control
    {
        /// <summary>
        /// Raised on mouse up after a drag, carrying the tracker converted back to unzoomed
        /// coordinates.
        /// </summary>
        public EventHandler<TrackerChangedEventArgs> OnTrackerChanged;
        /// <summary>
        /// Raised on mouse up without a drag when the point lies outside the selected advert or
        /// nothing is selected; its coordinates are divided by the zoom.
        /// </summary>
        public EventHandler<MouseEventArgs> OnScreenClick;
        /// <summary>
        /// Polled by the redraw loop on each pass; Dispose clears it and then joins the thread.
        /// </summary>
        private bool thRunning;
        private Thread thUpdate;
        /// <summary>
        /// Guards viewLayer between the redraw thread, OnPaint and UpdateZoom.
        /// </summary>
        private object thLocker;
        private AdvertPack advertPack;
        /// <summary>
        /// Assigning a pack calls its UpdateEffect; assigning null just clears it.
        /// </summary>
        public AdvertPack AdvertPack
        {
            get => advertPack;
            set
            {
                advertPack = value;
                advertPack?.UpdateEffect();
            }
        }
        /// <summary>
        /// Milliseconds the redraw loop sleeps between frames; it is read on every pass, so a
        /// change applies from the next frame.
        /// </summary>
        public int Interval { get; set; }
        /// <summary>
        /// Unzoomed layer size; falls back to 1 when no layer exists yet, matching the minimum
        /// SetViewSize enforces.
        /// </summary>
        public int ViewWidth { get => viewLayer?.Width ?? 1; }
        public int ViewHeight { get => viewLayer?.Height ?? 1; }
        private Layer viewLayer;
        private double fZoom;
        private Rectangle rcAdvert;
        /// <summary>
        /// Tracker in zoomed control pixels; the eight handle rectangles are derived from it by
        /// SetRectangles.
        /// </summary>
        private Rectangle rcTracker;
        public bool TrackerVisible { get; set; } = true;
        /// <summary>
        /// Smallest tracker width or height, in zoomed pixels, that the resize helpers will leave.
        /// </summary>
        public int TrackerMinSize { get; set; }
        private Advert curAdvert;
        /// <summary>
        /// Write-only: a non-null advert moves the tracker to its rectangle through Rect, while
        /// null deselects and leaves the tracker where it is.
        /// </summary>
        public Advert SelectedAdvert
        {
            set
            {
                curAdvert = value;
                if(curAdvert != null)
                {
                    Rect = curAdvert.Rect;
                }
            }
        }
        /// <summary>
        /// Handle square size in unzoomed pixels; SetRectangles scales it by the zoom, and hit
        /// boxes are twice that.
        /// </summary>
        public Size SqareSize { get; set; }
        /// <summary>
        /// Both arrays are indexed top-left, top, top-right, left, right, bottom-left, bottom,
        /// bottom-right, the order HitTest checks them in.
        /// </summary>
        private Rectangle[] rcSmall = new Rectangle[8];
        private Rectangle[] rcHitBox = new Rectangle[8];
        private Pen pnNormal = new Pen(Color.White);
        private Pen pnTracker = new Pen(Color.Black);
        private SolidBrush sbTracker = new SolidBrush(Color.Black);
        private Color crTracker;
        /// <summary>
        /// Keeps the tracker pen and the handle brush in the same colour.
        /// </summary>
        public Color TrackerColor
        {
            get { return crTracker; }
            set
            {
                crTracker = value;
                pnTracker.Color = crTracker;
                sbTracker.Color = crTracker;
            }
        }
        /// <summary>
        /// Setting the zoom resizes the control and rescales the tracker through UpdateZoom.
        /// </summary>
        public double Zoom
        {
            get { return fZoom; }
            set
            {
                fZoom = value;
                UpdateZoom();
            }
        }
        public Rectangle Rect
        {
            get
            {
                return rcAdvert;
            }
            // Example: rcAdvert (10, 20, 100, 50) at zoom 1.5 gives rcTracker (15, 30, 150, 75);
            // each value is truncated toward zero by the int cast.
            set
            {
                rcAdvert = value;
                rcTracker.X = (int)(rcAdvert.X * Zoom);
                rcTracker.Y = (int)(rcAdvert.Y * Zoom);
                rcTracker.Width = (int)(rcAdvert.Width * Zoom);
                rcTracker.Height = (int)(rcAdvert.Height * Zoom);
                SetRectangles();
            }
        }

        /// <summary>
        /// Set by the first move with the left button down; MouseUp uses it to tell a drag from a
        /// click and clears it.
        /// </summary>
        private bool bTrackerMove;
        /// <summary>
        /// Last pointer position seen; updated after each drag step so deltas are incremental
        /// rather than measured from the press.
        /// </summary>
        private Point ptLeftClick;
        private RESIZE_BORDER CurrBorder; // store current border
        #region Event handles
        public AdvertView()
        {
            DoubleBuffered = true;
            CurrBorder = RESIZE_BORDER.RB_NONE;
            TrackerColor = Color.DeepPink;
            SqareSize = new Size(4, 4);
            TrackerMinSize = 16;
            this.MouseDown += AdvertView_MouseDown;
            this.MouseMove += AdvertView_MouseMove;
            this.MouseUp += AdvertView_MouseUp;
            Interval = 20;
            // Set through the field because the Zoom setter locks thLocker, which does not exist
            // yet at this point.
            fZoom = 1f;
            thRunning = true;
            thLocker = new object();
            // The thread starts before the control has a handle; the loop posts invalidates once
            // IsHandleCreated is true.
            thUpdate = new Thread(() =>
            {
                AdvertUpdate();
            });
            thUpdate.Start();
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Under Mono, Dispose destroys the handle again and so comes back here; a control
            // already being disposed is left to finish, and a recreated handle keeps the control.
            if (!Disposing && !RecreatingHandle) Dispose(true);
        }
        /// <summary>
        /// The layer is made at least 1 by 1, but the control is sized from the raw values times
        /// the zoom: 320 by 240 at zoom 2 gives a 640 by 480 control over a 320 by 240 layer.
        /// </summary>
        public void SetViewSize(int width, int height)
        {
            int realWidth = Math.Max(width, 1);
            int realHeight = Math.Max(height, 1);
            if (viewLayer != null)
            {
                // UpdateZoom calls this under thLocker so the redraw loop does not draw into the
                // layer disposed here.
                viewLayer.Dispose();
            }
            viewLayer = new Layer(realWidth, realHeight);
            viewLayer.Clear(HTML.Black);
            Width = (int)(width * Zoom);
            Height = (int)(height * Zoom);
        }
        #endregion

        /// <summary>
        /// Handle squares are SqareSize times the zoom and hit boxes double that, each anchored on
        /// the same tracker edge so hit boxes reach further inward. Example: SqareSize 4 at zoom 2
        /// gives 8 by 8 squares and 16 by 16 hit boxes; for a tracker at (20, 40) the top-left
        /// square spans 20 to 28 across and its hit box 20 to 36.
        /// </summary>
        private void SetRectangles()
        {
            var smallSize = new Size((int)(SqareSize.Width * Zoom), (int)(SqareSize.Height * Zoom));
            var hitSize = new Size(smallSize.Width * 2, smallSize.Height * 2);

            rcSmall[0] = new Rectangle(
                new Point(rcTracker.X, rcTracker.Y), smallSize);
            rcHitBox[0] = new Rectangle(
               new Point(rcTracker.X, rcTracker.Y), hitSize);

            // Edge-centre handles are centred along their edge: a 200-wide tracker at x 20 with
            // 8-wide squares puts the top square at x 20 + 96 = 116.
            rcSmall[1] = new Rectangle(
                new Point(rcTracker.X + (rcTracker.Width - smallSize.Width) / 2,
                    rcTracker.Y), smallSize);
            rcHitBox[1] = new Rectangle(
                new Point(rcTracker.X + (rcTracker.Width - hitSize.Width) / 2,
                rcTracker.Y), hitSize);

            rcSmall[2] = new Rectangle(
                new Point(rcTracker.X + rcTracker.Width - smallSize.Width, rcTracker.Y), smallSize);
            rcHitBox[2] = new Rectangle(
                new Point(rcTracker.X + rcTracker.Width - hitSize.Width, rcTracker.Y), hitSize);

            rcSmall[3] = new Rectangle(
               new Point(rcTracker.X, rcTracker.Y + (rcTracker.Height - smallSize.Height) / 2), smallSize);
            rcHitBox[3] = new Rectangle(
               new Point(rcTracker.X, rcTracker.Y + (rcTracker.Height - hitSize.Height) / 2), hitSize);

            rcSmall[4] = new Rectangle(
                new Point(rcTracker.X + rcTracker.Width - smallSize.Width,
                    rcTracker.Y + (rcTracker.Height - smallSize.Height) / 2), smallSize);
            rcHitBox[4] = new Rectangle(
                new Point(rcTracker.X + rcTracker.Width - hitSize.Width,
                rcTracker.Y + (rcTracker.Height - hitSize.Height) / 2), hitSize);

            rcSmall[5] = new Rectangle(
               new Point(rcTracker.X, rcTracker.Y + rcTracker.Height - smallSize.Height), smallSize);
            rcHitBox[5] = new Rectangle(
               new Point(rcTracker.X, rcTracker.Y + rcTracker.Height - hitSize.Height), hitSize);

            rcSmall[6] = new Rectangle(
                new Point(rcTracker.X + (rcTracker.Width - smallSize.Width) / 2,
                    rcTracker.Y + rcTracker.Height - smallSize.Height), smallSize);
            rcHitBox[6] = new Rectangle(
               new Point(rcTracker.X + (rcTracker.Width - hitSize.Width) / 2,
                   rcTracker.Y + rcTracker.Height - hitSize.Height), hitSize);

            rcSmall[7] = new Rectangle(
                new Point(rcTracker.X + rcTracker.Width - smallSize.Width,
                    rcTracker.Y + rcTracker.Height - smallSize.Height), smallSize);
            rcHitBox[7] = new Rectangle(
                new Point(rcTracker.X + rcTracker.Width - hitSize.Width,
                    rcTracker.Y + rcTracker.Height - hitSize.Height), hitSize);
        }

        /// <summary>
        /// Runs on the worker thread until thRunning is cleared; the layer is cleared to black and
        /// the pack drawn into it while holding the lock that OnPaint also takes.
        /// </summary>
        private void AdvertUpdate()
        {
            while (thRunning)
            {
                lock (thLocker)
                {
                    if(viewLayer != null)
                    {
                        viewLayer.Clear(HTML.Black);
                        AdvertPack?.Draw(viewLayer);
                    }
                    // Invalidated on the UI thread: from here, Mono replaces the invalid region while a paint uses it.
                    if (IsHandleCreated) BeginInvoke((Action)(() => Invalidate(false)));
                }
                // Sleeps outside the lock so paints and zoom changes can get in between frames.
                Thread.Sleep(Interval);
            }
        }

        #region

        /// <summary>
        /// Rebuilds the layer at its current unzoomed size, which resizes the control to the new
        /// zoom, then reassigns Rect so the tracker and handles are rescaled; the lock keeps the
        /// redraw loop off the layer while it is replaced.
        /// </summary>
        private void UpdateZoom()
        {
            lock (thLocker)
            {
                SetViewSize(ViewWidth, ViewHeight);
                Rect = rcAdvert;
                Invalidate(false);
            }
        }

        /// <summary>
        /// Handle hit boxes are checked before the tracker body, so a point on a handle inside the
        /// tracker resizes instead of moving; the first match sets the cursor and CurrBorder, and
        /// false means the point missed everything and CurrBorder is RB_NONE.
        /// </summary>
        public bool HitTest(Point pt)
        {
            if (rcHitBox[0].Contains(pt))
            {
                Cursor.Current = Cursors.SizeNWSE;
                CurrBorder = RESIZE_BORDER.RB_TOPLEFT;
            }
            else if (rcHitBox[1].Contains(pt))
            {
                Cursor.Current = Cursors.SizeNS;
                CurrBorder = RESIZE_BORDER.RB_TOP;
            }
            else if (rcHitBox[2].Contains(pt))
            {
                Cursor.Current = Cursors.SizeNESW;
                CurrBorder = RESIZE_BORDER.RB_TOPRIGHT;
            }
            else if (rcHitBox[3].Contains(pt))
            {
                Cursor.Current = Cursors.SizeWE;
                CurrBorder = RESIZE_BORDER.RB_LEFT;
            }
            else if (rcHitBox[4].Contains(pt))
            {
                Cursor.Current = Cursors.SizeWE;
                CurrBorder = RESIZE_BORDER.RB_RIGHT;
            }
            else if (rcHitBox[5].Contains(pt))
            {
                Cursor.Current = Cursors.SizeNESW;
                CurrBorder = RESIZE_BORDER.RB_BOTTOMLEFT;
            }
            else if (rcHitBox[6].Contains(pt))
            {
                Cursor.Current = Cursors.SizeNS;
                CurrBorder = RESIZE_BORDER.RB_BOTTOM;
            }
            else if (rcHitBox[7].Contains(pt))
            {
                Cursor.Current = Cursors.SizeNWSE;
                CurrBorder = RESIZE_BORDER.RB_BOTTOMRIGHT;
            }
            else if (rcTracker.Contains(pt))
            {
                Cursor.Current = Cursors.SizeAll;
                CurrBorder = RESIZE_BORDER.RB_MOVE;
            }
            else
            {
                Cursor.Current = Cursors.Arrow;
                CurrBorder = RESIZE_BORDER.RB_NONE;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Acts when a pack is set: clears the selection and stretches the tracker over the whole
        /// control; rcAdvert keeps its old value until the next MouseUp copies the tracker back.
        /// </summary>
        public void ResetTracker()
        {
            if(AdvertPack != null)
            {
                curAdvert = null;
                rcTracker.X = rcTracker.Y = 0;
                rcTracker.Width = this.Width;
                rcTracker.Height = this.Height;
                SetRectangles();
            }
        }

        #endregion
        #region Tracker move
        /// <summary>
        /// Moves the whole tracker within the control bounds; a horizontal step that would leave
        /// the control returns before the vertical step is tried.
        /// </summary>
        private void TrackerMove(int dx, int dy)
        {
            if (rcTracker.X + dx < 0) { return; }
            if((rcTracker.X + rcTracker.Width + dx) > this.Width) { return;  }
            rcTracker.X += dx;

            if (rcTracker.Y + dy < 0) { return; }
            if((rcTracker.Y + rcTracker.Height + dy) > this.Height) { return; }
            rcTracker.Y += dy;
        }
        /// <summary>
        /// Drags the left edge: X and Width change by opposite amounts so the right edge stays put.
        /// Example: X 10, Width 50, dx 5 gives X 15, Width 45; the step is refused if X would go
        /// below 0 or Width below TrackerMinSize.
        /// </summary>
        private void TrackerMoveX(int dx)
        {
            if(dx < 0 && (rcTracker.X + dx) < 0) { return; }
            if(dx > 0 && (rcTracker.Width - dx) < TrackerMinSize) { return; }
            rcTracker.X += dx;
            rcTracker.Width -= dx;
        }
        /// <summary>
        /// Top-edge counterpart of TrackerMoveX, keeping the bottom edge fixed.
        /// </summary>
        private void TrackerMoveY(int dy)
        {
            if (dy < 0 && (rcTracker.Y + dy) < 0) { return; }
            if (dy > 0 && (rcTracker.Height - dy) < TrackerMinSize) { return; }
            rcTracker.Y += dy;
            rcTracker.Height -= dy;
        }
        /// <summary>
        /// Drags the right edge, refusing to shrink below TrackerMinSize or to pass the control's
        /// right side.
        /// </summary>
        private void TrackerMoveWidth(int dx)
        {
            if (dx < 0 && (rcTracker.Width + dx) < TrackerMinSize) { return; }
            if (dx > 0 && (rcTracker.X + rcTracker.Width + dx) > this.Width) { return; }
            rcTracker.Width += dx;
        }
        /// <summary>
        /// Bottom-edge counterpart of TrackerMoveWidth, bounded by the control height.
        /// </summary>
        private void TrackerMoveHeight(int dy)
        {
            if (dy < 0 && (rcTracker.Height + dy) < TrackerMinSize) { return; }
            if (dy > 0 && (rcTracker.Y + rcTracker.Height + dy) > this.Height) { return; }
            rcTracker.Height += dy;
        }
        /// <summary>
        /// Applies the pointer delta since the last drag step to the edges named by CurrBorder, a
        /// corner using one horizontal and one vertical helper; a tracker found smaller than
        /// TrackerMinSize is first grown to it and that step is dropped.
        /// </summary>
        public void Mouse_Move(object sender, MouseEventArgs e) // MouseMove handle
        {
            if (rcTracker.Height < TrackerMinSize)
            {
                rcTracker.Height = TrackerMinSize;
                return;
            }
            if(rcTracker.Width < TrackerMinSize)
            {
                rcTracker.Width = TrackerMinSize;
                return;
            }
            int dx = e.X - ptLeftClick.X;
            int dy = e.Y - ptLeftClick.Y;
            // Marks the gesture as a drag even if every helper refuses the step.
            bTrackerMove = true;
            switch (CurrBorder) // switch the current border
            {
                case RESIZE_BORDER.RB_TOPLEFT:
                    TrackerMoveX(dx);
                    TrackerMoveY(dy);
                    break;
                case RESIZE_BORDER.RB_TOP:
                    TrackerMoveY(dy);
                    break;
                case RESIZE_BORDER.RB_TOPRIGHT:
                    TrackerMoveWidth(dx);
                    TrackerMoveY(dy);
                    break;
                case RESIZE_BORDER.RB_LEFT:
                    TrackerMoveX(dx);
                    break;
                case RESIZE_BORDER.RB_RIGHT:
                    TrackerMoveWidth(dx);
                    break;
                case RESIZE_BORDER.RB_BOTTOMLEFT:
                    TrackerMoveX(dx);
                    TrackerMoveHeight(dy);
                    break;
                case RESIZE_BORDER.RB_BOTTOM:
                    TrackerMoveHeight(dy);
                    break;
                case RESIZE_BORDER.RB_BOTTOMRIGHT:
                    TrackerMoveWidth(dx);
                    TrackerMoveHeight(dy);
                    break;
                case RESIZE_BORDER.RB_MOVE:
                    TrackerMove(dx, dy);
                    break;
            }
        }
        #endregion
        #region Tracker move
        private void AdvertView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ptLeftClick = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Runs for every move, pressed or not: a left-button drag is applied first, then the
        /// handles are rebuilt and HitTest re-chooses CurrBorder from the new pointer position, so
        /// the next step uses the border now under the pointer.
        /// </summary>
        private void AdvertView_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            if (e.Button == MouseButtons.Left)
            {
                Mouse_Move(this, e);
                ptLeftClick = new Point(e.X, e.Y);
            }
            SetRectangles();
            HitTest(e.Location);
        }

        /// <summary>
        /// Runs for any button. The tracker is divided back by the zoom into rcAdvert, e.g. a width
        /// of 151 at zoom 1.5 gives 100.
        /// </summary>
        private void AdvertView_MouseUp(object sender, MouseEventArgs e)
        {
            SetRectangles();
            rcAdvert.X = (int)(rcTracker.X / Zoom);
            rcAdvert.Y = (int)(rcTracker.Y / Zoom);
            rcAdvert.Width = (int)(rcTracker.Width / Zoom);
            rcAdvert.Height = (int)(rcTracker.Height / Zoom);
            // A drag raises OnTrackerChanged; otherwise a click outside the selected advert raises
            // OnScreenClick, and with no advert selected the null-conditional yields null, which
            // the ?? turns into true so the click is raised too.
            if (bTrackerMove)
            {
                bTrackerMove = false;
                OnTrackerChanged?.Invoke(this, new TrackerChangedEventArgs(this.Rect));
            }
            else if(!curAdvert?.Rect.Contains((int)(e.X / fZoom), (int)(e.Y / fZoom)) ?? true)
            {
                OnScreenClick?.Invoke(this, new MouseEventArgs(e.Button, e.Clicks, 
                    (int)(e.X / fZoom), (int)(e.Y / fZoom), e.Delta));
            }
        }
        #endregion
        #region Drawing
        /// <summary>
        /// Stops the redraw loop and waits for its current pass and sleep to end before the layer
        /// and drawing objects are disposed, so the thread does not touch them afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                thRunning = false;
                thUpdate.Join();
                viewLayer?.Dispose();
                pnNormal.Dispose();
                pnTracker.Dispose();
                sbTracker.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws nothing unless the tracker is visible, a layer exists and an advert is selected.
        /// Other pack items get a white outline scaled by the zoom; the minus one keeps each
        /// outline within its rectangle, since DrawRectangle covers width plus one pixels.
        /// </summary>
        protected void DrawTracker(Graphics g)
        {
            if (TrackerVisible && viewLayer != null && curAdvert != null)
            {
                if(AdvertPack?.Items.Length > 0)
                {
                    foreach (var item in AdvertPack.Items)
                    {
                        if (item != curAdvert)
                        {
                            var rc = item.Rect;
                            g.DrawRectangle(pnNormal,
                            new Rectangle((int)(rc.X * Zoom),
                                (int)(rc.Y * Zoom),
                                (int)(rc.Width * Zoom) - 1,
                                (int)(rc.Height * Zoom) - 1));
                        }
                    }
                }
                //draw a rectangle that represent the current chose region
                g.DrawRectangle(pnTracker, rcTracker.X, rcTracker.Y, rcTracker.Width - 1, rcTracker.Height - 1);
                //draw a small square
                g.FillRectangles(sbTracker, rcSmall);
            }
        }
        /// <summary>
        /// The layer, kept at unzoomed size, is stretched over the client area with
        /// nearest-neighbour sampling, which is how the zoom appears on screen; the tracker is
        /// drawn over it in control pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The same lock as the redraw loop, so the layer is not painted while it is drawn.
            lock (thLocker)
            if(viewLayer != null)
            {
                var bmp = viewLayer.Bitmap;
                Rectangle rcSrc = new Rectangle(0, 0, bmp.Width, bmp.Height);
                e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.DrawImage(viewLayer.Bitmap, ClientRectangle, rcSrc, GraphicsUnit.Pixel);
                DrawTracker(e.Graphics);
            }
        }
        #endregion

        /// <summary>
        /// Which part of the tracker a drag changes; chosen by HitTest and read by Mouse_Move.
        /// </summary>
        private enum RESIZE_BORDER
        {
            RB_NONE = 0, RB_TOPLEFT, RB_TOP, RB_TOPRIGHT,
            RB_LEFT, RB_RIGHT, RB_BOTTOMLEFT, RB_BOTTOM, RB_BOTTOMRIGHT,
            RB_MOVE
        };
    }
    /// <summary>
    /// Carries the tracker rectangle in unzoomed advert coordinates.
    /// </summary>
    public class TrackerChangedEventArgs : EventArgs
    {
        public Rectangle Tracker { get; set; }
        public TrackerChangedEventArgs(Rectangle rc)
        {
            Tracker = rc;
        }
    }
}
