/*
 * Shows a small borderless preview window that a background task keeps redrawing. The task redraws
 * a Layer about every 20 ms and invalidates the form. OnPaint clears an off-screen bitmap to
 * black, copies the layer into it under the same lock, and then draws the result. Closing stops
 * the task before the layer is disposed, and pressing the left button drags the window.
 */
using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Drawing;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MPlayer.Forms
{
    public class PreviewForm: Form
    {
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION after ReleaseCapture makes Windows treat the
        /// press as one on a title bar, so the borderless window can be dragged.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        Bitmap memBitmap;
        Graphics memGraph;

        Layer bkgndLayer;

        /// <summary>
        /// Declared volatile so that the update task sees the flag that OnClosing sets on the UI
        /// thread.
        /// </summary>
        volatile bool updateTaskStop = false;
        Task taskUpdate;

        System.ComponentModel.IContainer components = null;

        public PreviewForm(int width, int height)
        {
            InitializeComponent();

            Width = width;
            Height = height;

            bkgndLayer = new Layer(Width, Height);

            memBitmap = new Bitmap(Width, Height);
            memGraph = Graphics.FromImage(memBitmap);

            // Started in the constructor, so drawing begins before the form is shown.
            taskUpdate = new Task(UpdateDrawer);
            taskUpdate.Start();
        }

        void UpdateDrawer()
        {
            while(!updateTaskStop)
            {
                // The layer is locked while it is drawn, because OnPaint reads its bitmap on the
                // UI thread under the same lock.
                lock (bkgndLayer)
                {
                    bkgndLayer.DrawRainbowRectangle(0, 0, -1, -1);
                    bkgndLayer.FillRainbowRectangle(10, 10, 30, 30);
                }
                Invalidate();
                Thread.Sleep(20);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            updateTaskStop = true;
            // Waits at most 100 ms for the loop to see the flag; OnClosed disposes the layer
            // afterwards.
            taskUpdate.Wait(100);
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            if(bkgndLayer != null)
            {
                bkgndLayer.Dispose();
            }
            base.OnClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            memGraph.FillRectangle(Brushes.Black, 0, 0, memBitmap.Width, memBitmap.Height);
            lock (bkgndLayer)
            {
                memGraph.DrawImage(bkgndLayer.Bitmap, 0, 0);
            }

            e.Graphics.DrawImage(memBitmap, 0, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(255, 0, 128);
            ClientSize = new System.Drawing.Size(128, 32);
            ControlBox = false;
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPreview";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "frmPreview";
            TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 128);
            ResumeLayout(false);
        }
    }
}
