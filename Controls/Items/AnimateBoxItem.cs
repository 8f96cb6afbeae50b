/*
 * A selectable tile control that draws its image stretched over the client area, then a check mark
 * when selected, a dark overlay when disabled and a black border, with a hidden progress bar along
 * the bottom edge. An image with timed frames is animated: ImageAnimator calls onFrameChanged,
 * which invalidates, and OnPaint advances the frame while IsAnimate is true. The ResourceItem held
 * in Data drives two blocking jobs. MakeThumbnail writes a still or GIF preview and records its
 * path. MakeMedia encodes the item into a file for the active signboard, feeding progress into the
 * bar. Close releases the image and runs on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Media;
using MPlayer.Properties;
using MPlayer.Options;
using MPlayer.Typeref;

namespace MPlayer.Controls.Items
{
    public class AnimateBoxItem : Control
    {
        /// <summary>
        /// Raised after every assignment to IsSelected, even when the value is unchanged, after a
        /// repaint has been requested.
        /// </summary>
        public event EventHandler SelectChanged;

        protected Image _image;
        protected bool _isConvert;

        /// <summary>
        /// Top-left offset at which the check mark is drawn, at its natural size.
        /// </summary>
        protected Point _ptCheck = new Point(4, 4);
        /// <summary>
        /// Dark gray with alpha 192 of 255, laid over the whole client area while the control is
        /// disabled.
        /// </summary>
        protected Brush _disableBrush = new SolidBrush(Color.FromArgb(192, 64, 64, 64));
        protected bool _isSelected;
        /// <summary>
        /// Created during construction in InitializeControl, so the progress properties can always
        /// reach it.
        /// </summary>
        protected ProgressBarX _progBarConvert;

        private IContainer components;

        public Image Image
        {
            get { return _image; }
            // Goes through setImage, so assigning null is ignored and a replaced image is not
            // disposed here.
            set { setImage(value); }
        }

        public Image CheckImage { get; set; } = Properties.Resources.check;

        public int Index { get; set; } = -1;

        public ResourceItem Item { get; set; }

        public bool IsAnimate { get; set; }

        /// <summary>
        /// Gap in pixels between the bar and the left, right and bottom edges; changing it or
        /// ProgressHeight relocates the bar at once.
        /// </summary>
        public int ProgressMargin
        {
            get => _progressMargin;
            set
            {
                _progressMargin = value;
                moveConvertProgBar();
            }
        }

        public int ProgressHeight
        {
            get => _progressHeight;
            set
            {
                _progressHeight = value;
                moveConvertProgBar();
            }
        }

        /// <summary>
        /// Writes straight to the bar, so callers off the UI thread must marshal, as MakeMedia
        /// does; the text shows the value with a percent sign, e.g. 42 shows "42%".
        /// </summary>
        public int ProgressValue
        {
            get => _progBarConvert.Value;
            set
            {
                _progBarConvert.Value = value;
                _progBarConvert.Text = string.Format("{0}%", value);
            }
        }

        public bool ProgressVisible
        {
            get => _progBarConvert.Visible;
            set => _progBarConvert.Visible = value;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                Invalidate();
                SelectChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object Data { get; set; }

        public AnimateBoxItem()
        {
            InitializeComponent();
            InitializeControl();

            DoubleBuffered = true;
            Width = 96;
            Height = 48;
        }

        /// <summary>
        /// Sets IsAnimate even for a single-frame image and moves to the current frame; repaints
        /// then keep advancing it.
        /// </summary>
        public void Start()
        {
            if (Image != null && Image != null)
            {
                IsAnimate = true;
                ImageAnimator.UpdateFrames(Image);
            }
        }

        /// <summary>
        /// Only clears the flag; the animator still invalidates the control, but OnPaint stops
        /// advancing frames, so the shown frame freezes.
        /// </summary>
        public void Stop()
        {
            IsAnimate = false;
        }

        /// <summary>
        /// Stops the frame callbacks before disposing, then clears the field directly because
        /// setImage ignores null; a second call finds no image and does nothing.
        /// </summary>
        public void Close()
        {
            if (Image != null)
            {
                var img = Image;
                ImageAnimator.StopAnimate(img, onFrameChanged);
                _image = null;
                img.Dispose();
            }
        }

        public void SetResource(ResourceItem item)
        {
        }

        protected void InitializeControl()
        {
            // A click always selects, so clicking an already selected tile still raises
            // SelectChanged.
            Click += (s, e) => IsSelected = true;

            // Bottom, left and right anchoring keeps the bar along the bottom edge when the
            // control is resized.
            _progBarConvert = new ProgressBarX
            {
                Minimum = 0,
                Maximum = 100,
                ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                TextVisible = true,
                Visible = false,
            };
            moveConvertProgBar();
            Controls.Add(_progBarConvert);

            // Disposing the control also closes and disposes its current image.
            Disposed += (s, e) => OnDispose();
        }

        private void OnDispose()
        {
            Close();
        }

        private int _progressMargin = 4;
        private int _progressHeight = 16;
        protected void moveConvertProgBar()
        {
            if (_progBarConvert == null)
                return;

            var progWidth = Width - ProgressMargin * 2;
            var progX = ProgressMargin;
            // For a 96×48 control with margin 4 and height 16, the bar goes to (4, 28) with size
            // 88×16.
            var progY = Height - ProgressHeight - ProgressMargin;
            _progBarConvert.Location = new Point(progX, progY);
            _progBarConvert.Size = new Size(progWidth, ProgressHeight);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Image != null)
            {
                if (IsAnimate)
                {
                    // Moves the image to the frame the animator's timing has reached before it is
                    // drawn.
                    ImageAnimator.UpdateFrames(Image);
                }
                pe.Graphics.DrawImage(Image, ClientRectangle);
            }

            if (IsSelected)
            {
                pe.Graphics.DrawImage(CheckImage, _ptCheck);
            }

            if (!Enabled)
            {
                pe.Graphics.FillRectangle(_disableBrush, ClientRectangle);
            }
            // Drawn last so the border stays visible over the image, check mark and disabled
            // overlay.
            ControlPaint.DrawBorder(pe.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
        }

        protected void setImage(Image image)
        {
            if (image != null)
            {
                // Only the old image's callbacks are stopped; the caller still owns that image.
                if (_image != null) ImageAnimator.StopAnimate(_image, onFrameChanged);
                _image = image;
                // CanAnimate is true for images with timed frames, such as animated GIFs; a still
                // image just needs one repaint.
                IsAnimate = ImageAnimator.CanAnimate(Image);
                if (IsAnimate)
                {
                    ImageAnimator.Animate(Image, onFrameChanged);
                }
                else
                {
                    updateFrame();
                }
            }
        }

        protected void updateFrame()
        {
            Invalidate();
        }

        private void onFrameChanged(object sender, EventArgs e) => updateFrame();

        public void SetResrouce(ResourceItem item)
        {
        }

        /// <summary>
        /// Does nothing unless Data holds a ResourceItem; types other than Picture and Video leave
        /// Thumbnail unchanged.
        /// </summary>
        public void MakeThumbnail(int width, int height)
        {
            ResourceItem item = this.Data as ResourceItem;
            if (item == null) return;

            var frmMain = Singleton<Preference>.Instance;
            var dirUncompleted = frmMain.PRIRORIODirectory;
            var rect = new Rectangle(0, 0, width, height);
            var thumbnail = string.Empty;
            switch (item.Type)
            {
                case ResourceType.Picture:
                    using (var img = Image.FromFile(item.Filename))
                    {
                        using (var bmp = new Bitmap(width, height))
                        {
                            using (var gBmp = Graphics.FromImage(bmp))
                            {
                                // Stretches the whole source onto width×height pixels, so the
                                // aspect ratio is not kept.
                                gBmp.DrawImage(img, rect, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                            }

                            // A fresh GUID per call keeps thumbnail file names from colliding.
                            thumbnail = System.IO.Path.Combine(dirUncompleted.Thumbnail, string.Format("{0}.jpg", Guid.NewGuid()));
                            bmp.Save(thumbnail);
                            item.Thumbnail = thumbnail;
                        }
                    }
                    break;
                case ResourceType.Video:
                    thumbnail = System.IO.Path.Combine(dirUncompleted.Thumbnail, string.Format("{0}.gif", Guid.NewGuid()));
                    // Seeks 3 s in and keeps 5 s at 5 fps, so 25 frames, scaled with Lanczos to
                    // width×height. A split into palettegen and paletteuse builds a 256-colour
                    // palette in the same pass; -y overwrites and only errors are logged.
                    var psi = new System.Diagnostics.ProcessStartInfo
                    {
                        WorkingDirectory = dirUncompleted.Execute,
                        FileName = frmMain.FFmpeg,
                        Arguments = string.Format(" -noautorotate -i \"{0}\" -vf \"fps=5,scale={1}:{2}:flags=lanczos,split[s0][s1];[s0]palettegen=max_colors=256:reserve_transparent=0[p];[s1][p]paletteuse\" -ss 3 -t 5 -y -hide_banner -loglevel error \"{3}\"", item.Filename, width, height, thumbnail),
                        RedirectStandardOutput = true,
                        RedirectStandardError = false,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                    };

                    var p = System.Diagnostics.Process.Start(psi);

                    // Blocks the calling thread until FFmpeg exits, then records the path.
                    p.WaitForExit();
                    p.Dispose();
                    item.Thumbnail = thumbnail;
                    break;
            }
        }

        /// <summary>
        /// Errors are passed to Exceptions.ExceptionInfo rather than thrown, and item.Media is only
        /// set after a successful save.
        /// </summary>
        public void MakeMedia()
        {
            ResourceItem item = this.Data as ResourceItem;
            if (item == null) return;

            // The handler checks InvokeRequired and uses Invoke to reach the UI thread when
            // ProgressChanged is raised on a worker thread.
            EventHandler dlgProgress = (s, e) =>
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => ProgressValue = item.Progress));
                }
                else
                {
                    ProgressValue = item.Progress;
                }
            };

            PRIRORIOBinary writer = null;
            try
            {
                var frmMain = Singleton<Preference>.Instance;
                var curBoard = frmMain.ActiveSignboard;
                var prirorioDirectory = frmMain.PRIRORIODirectory;
                int surfWidth = curBoard.Width;
                int surfHeight = curBoard.Height;
                var filename = Path.Combine(prirorioDirectory.Target, $"{Guid.NewGuid()}{prirorioDirectory.TargetExt}");
                // The output type follows the board model, the resource type and the configured
                // image format, as chosen by getPRIRORIOType.
                writer = new PRIRORIOBinary(getPRIRORIOType(curBoard.Model, item.Type, frmMain.ImageFormat), surfWidth, surfHeight);
                switch (item.Type)
                {
                    case ResourceType.Picture:
                        using (var bmp = new System.Drawing.Bitmap(item.Filename))
                        {
                            writer.AddFrame(bmp, surfWidth, surfHeight);
                        }
                        break;
                    case ResourceType.Video:
                        var mInfo = Media.FFmpeg.GetMediaInfo(item.Filename);
                        var ffmpeg = new Media.FFmpeg(item.Filename, surfWidth, surfHeight);
                        var frameCount = 0;
                        // Clearing RunningConvert from elsewhere ends the loop after the current
                        // frame, and the frames read so far are still saved.
                        item.RunningConvert = true;
                        item.Progress = 0;
                        item.ProgressChanged += dlgProgress;
                        while (item.RunningConvert)
                        {
                            var bmp = ffmpeg.ReadFrame();
                            if (bmp == null) break;

                            // Integer percentage of frames read: frame 30 of 120 gives 3000 / 120
                            // = 25.
                            item.Progress = (++frameCount * 100) / mInfo.FrameCount;
                            writer.AddFrame(bmp, surfWidth, surfHeight);
                            // Each decoded frame is disposed once it has been added.
                            bmp.Dispose();
                        }
                        item.ProgressChanged -= dlgProgress;
                        break;
                    default:
                        // Any other type lands in the catch block, so no file is written and Media
                        // stays unchanged.
                        throw new InvalidEnumArgumentException("Unsupport resource type");
                }
                // The target path is assigned only after every frame is added, just before saving.
                writer.FilePath = filename;
                writer.Save();
                writer.Close();
                item.Media = filename;
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
            }
            finally
            {
                // A failed conversion also lets go of the handler and the frames read so far.
                item.ProgressChanged -= dlgProgress;
                writer?.Close();
            }
        }

        /// <summary>
        /// An MPS101 board gives GZip images or movies. On other boards, JPEG format gives Jpeg
        /// images or movies, and any other format gives Zlib ones.
        /// </summary>
        private PRIRORIOType getPRIRORIOType(SIGNBOARD signboard, ResourceType type, IMAGE_FORMAT fmt)
        {
            if (signboard == SIGNBOARD.MPS101)
            {
                if (type != ResourceType.Picture)
                    return PRIRORIOType.GZipMovie;
                return PRIRORIOType.GZipImage;
            }
            else
            {
                if (fmt == IMAGE_FORMAT.JPEG)
                {
                    if (type != ResourceType.Picture)
                        return PRIRORIOType.JpegMovie;
                    return PRIRORIOType.JpegImage;
                }
                else
                {
                    if (type != ResourceType.Picture)
                        return PRIRORIOType.ZlibMovie;
                    return PRIRORIOType.ZlibImage;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
