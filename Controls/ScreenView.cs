/*
 * A Windows Forms control that shows a resource's current bitmap, stretched over its client area.
 * A background thread, started by the constructor, loops every 20 ms: it copies the resource's
 * Bitmap into a field under a shared lock and invalidates the control. OnPaint draws that field,
 * or fills black when it is null. SetResourceFile takes the same lock, disposes the previous
 * bitmap and resource, opens a PRIRORIOBinary when the path exists, and raises ViewItemChanged.
 * Dispose stops the loop and waits for the thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MPlayer.Data;
using MPlayer.Interfaces;

namespace MPlayer.Controls
{
    public class ViewItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Stays null when no file was loaded, so handlers can tell a cleared view from a new one.
        /// </summary>
        public PRIRORIOBinary Binary { set; get; } = null;
    }

    public class ScreenView : Control
    {
        public EventHandler<ViewItemChangedEventArgs> ViewItemChanged;

        private IResource prirorioResource;
        private Bitmap prirorioBitmap;

        private System.Threading.Thread thUpdate;
        private object thLocker;
        private bool thRunning;

        public ScreenView()
        {
            this.DoubleBuffered = true;
            this.InitializeVariable();
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the flag ends the loop at its next check, and Join blocks until the thread
            // has exited.
            if (disposing && this.thUpdate.IsAlive)
            {
                this.thRunning = false;
                this.thUpdate.Join();
            }
            base.Dispose(disposing);
        }

        public void SetResourceFile(string filePath)
        {
            lock (this.thLocker)
            {
                if (this.prirorioBitmap != null)
                {
                    this.prirorioBitmap.Dispose();
                }
                this.prirorioBitmap = null;

                if (this.prirorioResource != null)
                {
                    this.prirorioResource.Dispose();
                }
                this.prirorioResource = null;

                if (!string.IsNullOrEmpty(filePath) && System.IO.File.Exists(filePath))
                {
                    PRIRORIOBinary data = new PRIRORIOBinary(filePath);
                    // Handlers run inside the lock, before the new resource is stored, so the
                    // worker sees no resource while they run.
                    this.ViewItemChanged?.Invoke(this, new ViewItemChangedEventArgs { Binary = data });
                    this.prirorioResource = data;
                }
                else
                {
                    this.ViewItemChanged?.Invoke(this, new ViewItemChangedEventArgs());
                }
            }
        }

        private void InitializeVariable()
        {
            this.thRunning = true;
            this.thLocker = new object();
            // Updating begins at construction; until a file is set, each pass only invalidates.
            this.thUpdate = new System.Threading.Thread(() => this.UpdateImage());
            this.thUpdate.IsBackground = true;
            this.thUpdate.Start();
        }

        private void UpdateImage()
        {
            while (this.thRunning)
            {
                lock (this.thLocker)
                {
                    if (this.prirorioResource != null)
                    {
                        this.prirorioBitmap = this.prirorioResource.Bitmap;
                    }
                    // Called every pass, even with no resource, so the control repaints roughly 50
                    // times a second.
                    this.Invalidate();
                }
                System.Threading.Thread.Sleep(20);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.prirorioBitmap != null)
            {
                // Stretches to the full client rectangle without keeping the aspect ratio.
                e.Graphics.DrawImage(this.prirorioBitmap, this.ClientRectangle);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.Black, this.ClientRectangle);
            }
        }
    }
}
