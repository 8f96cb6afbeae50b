/*
 * Draws frames of a PRIRORIOBinary, either a still image or a movie, into the drawer's layer. One
 * of the SetBinary overloads or SetPRIRORIOFname must run first. Each stores the binary and then
 * calls SetViewSize, which creates the layer and derives the scale ratios from the binary's size
 * and type. UpdateDrawer picks a frame, resizes it where needed, clears the layer to black and
 * copies the frame in at an offset, clipping as it goes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using MPlayer.Common;
using MPlayer.Data;

namespace MPlayer.Drawing
{
    public class PRIRORIODrawer : Drawer
    {
        public enum MODE
        {
            Normal,
            User,
            Server,
        }

        PRIRORIOBinary _binary;

        /// <summary>
        /// These properties read _binary, so they throw until one of the SetBinary or SetPRIRORIOFname
        /// methods has run.
        /// </summary>
        public  PRIRORIOType Type { get { return _binary.Type; } }
        public  string  Fname { get; internal set; }
        public  int     Index { get; set; }

        public override int EffectWidth { get { return GetEffectWidth(); } }
        public override int EffectHeight { get { return GetEffectHeight(); } }
        /// <summary>
        /// FrameCount also reads _binary, so it throws before a binary is set.
        /// </summary>
        public int FrameCount { get { return _binary.Count; } }
        public PRIRORIODrawer()
        {
        }

        public override void Dispose()
        {
            _binary?.Close();
            base.Dispose();
        }

        public void SetBinary(PRIRORIOBinary binary, int width, int height)
        {
            try
            {
                // A null binary is ignored, and the current binary and layer are kept.
                if(binary != null)
                {
                    _binary = binary;
                    SetViewSize(width, height);
                }
            }
            catch(Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
                throw ex;
            }
        }

        public void SetBinary(byte[] binary, int width, int height)
        {
            try
            {
                // The previous binary is closed before it is replaced.
                _binary?.Close();
                _binary = new PRIRORIOBinary(binary);
                SetViewSize(width, height);
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
                throw ex;
            }
        }
        
        public void SetPRIRORIOFname(string fname, int width, int height)
        {
            try
            {
                _binary?.Close();
                _binary = new PRIRORIOBinary(fname);
                SetViewSize(width, height);
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
                throw ex;
            }
        }

        private int GetEffectWidth()
        {
            return (int)(_binary.Width * _drawerRatioX);
        }
        
        private int GetEffectHeight()
        {
            return (int)(_binary.Height * _drawerRatioY);
        }

        public override void SetViewSize(int width, int height)
        {
            base.SetViewSize(width, height);
            // Type reads _binary, which is why every setter assigns the binary before calling this
            // method.
            switch (Type)
            {
                case PRIRORIOType.JpegImage:
                case PRIRORIOType.GZipImage:
                case PRIRORIOType.ZlibImage:
                    // Images scale uniformly by the width ratio: an 800x600 image in a 400x400
                    // view gives 0.5 both ways, so EffectHeight is 300. Movies scale each axis
                    // separately, giving 0.5 and about 0.667, so their effect size matches the
                    // view.
                    _drawerRatioX = _drawerRatioY = (float)Width/_binary.Width;
                    break;
                case PRIRORIOType.JpegMovie:
                case PRIRORIOType.GZipMovie:
                case PRIRORIOType.ZlibMovie:
                    _drawerRatioX = (float)Width/_binary.Width;
                    _drawerRatioY = (float)Height/_binary.Height;
                    break;
                default:
                    break;
            }
        }

        public override Newtonsoft.Json.Linq.JContainer GetJson()
        {
            return new Newtonsoft.Json.Linq.JObject
            (
                new Newtonsoft.Json.Linq.JProperty("Index", Index)
            );
        }

        public override void UpdateDrawer(int x = 0, int y = 0, int frame = 0, bool fix = false)
        {            
            Bitmap bmp, bmpDraw = null;
            unsafe
            {
                int srcX, srcY, srcR, srcB;

                int sx = x;
                int sy = y;

                // The frame index wraps around the frame count; for example, frame 23 of a
                // 10-frame binary shows frame 3.
                _binary.Position = frame % _binary.Count;
                bmp = _binary.Bitmap;

                if(bmp == null) return;

                switch (_binary.Type)
                {
                    case PRIRORIOType.JpegImage:
                    case PRIRORIOType.GZipImage:
                    case PRIRORIOType.ZlibImage:
                        // An image is stretched to the view, with sy forced to 0, when its
                        // width-fitted height is under 110% of the view height or when fix is set.
                        // For example, 800x640 into 400x300 fits to a height of 320, which is
                        // under 330, so it is stretched. An 800x1200 image fits to 600, so it
                        // keeps its aspect at 400x600 and scrolls by y.
                        if((Width * bmp.Height / bmp.Width < Height*1.1F) | fix)
                        {
                            bmpDraw = Imaging.ResizeImage(bmp, Width, Height, Imaging.ResizeMode.Stretch);
                            sy = 0;
                        }
                        else
                            bmpDraw = Imaging.ResizeImage(bmp, Width, Height, Imaging.ResizeMode.FitWidth);
                        break;
                    case PRIRORIOType.JpegMovie:
                    case PRIRORIOType.GZipMovie:
                    case PRIRORIOType.ZlibMovie:
                        // Movie frames already at the view size are used directly, without a
                        // resized copy.
                        if(bmp.Width != Width || bmp.Height != Height)
                            bmpDraw = Imaging.ResizeImage(bmp, Width, Height, Imaging.ResizeMode.Stretch);
                        break;
                }

                if(bmpDraw != null)
                    bmp = bmpDraw;

                // A bitmap lying entirely outside the view leaves the layer untouched; only the
                // resized copy is disposed.
                if((sx + bmp.Width < 0) || (sx >= Width) || (sy + bmp.Height < 0) || (sy >= Height))
                {
                    bmpDraw?.Dispose();
                    return;
                }

                srcX = 0;
                // A negative offset becomes a start column inside the bitmap, and drawing begins
                // at layer column 0. The vertical step below does the same with srcY.
                if(sx < 0)
                {
                    srcX = -sx;
                    sx = 0;
                }
                srcR = Math.Min(sx + Width, srcX + bmp.Width);

                srcY = 0;
                if(sy < 0)
                {
                    srcY = -sy;
                    sy = 0;
                }
                srcB = Math.Min(sy + Height, srcY + bmp.Height);

                // Locking as 32bppArgb lets each pixel be read as one uint and stored directly
                // into RGB.Color.
                BitmapData bmpData = bmp.LockBits(new Rectangle(0,0,bmp.Width,bmp.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                byte* ptrFirstPixel = (byte*)bmpData.Scan0;

                Layer.Clear(HTML.Black);
                for(int destY = sy ; destY < srcB ; destY++)
                {
                    if ((destY >= 0) && (srcY >= 0))
                    {
                        if (destY >= Layer.Height || srcY >= bmpData.Height)
                            break;

                        RGB[] destLine;
                        uint* currentPixel;
                        int destX,srcLineX;
                        // Rows are addressed through Stride. Columns are checked against the
                        // bitmap width, so positions past the source are skipped.
                        byte* scanLine = ptrFirstPixel + (bmpData.Stride * srcY);
                        destLine = Layer[destY];

                        srcLineX = srcX;
                        for (destX = sx ; destX < srcR ; destX++)
                        {
                            if ((srcLineX >= 0) && (srcLineX < bmpData.Width))
                            {
                                currentPixel = (uint*)scanLine;
                                destLine[destX].Color = currentPixel[srcLineX++];
                            }
                        }
                    }
                    // srcY advances with every layer row, keeping source and destination rows in
                    // step.
                    srcY++;
                }
                bmp.UnlockBits(bmpData); // Do note use bmp.Dispose() if _binary.Bitmap in use
                // The resized copy is this call's own.
                bmpDraw?.Dispose();
            }
        }
    }
}
