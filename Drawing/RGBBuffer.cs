/*
 * Keeps an image as a jagged array of RGB rows, plus a GDI+ Bitmap of the same size used as an
 * export target. CreateBuffer sets the size and replaces that bitmap. The indexer hands out a row
 * for direct writes, and Clear fills a clipped rectangle. The Bitmap property copies every pixel
 * into the shared bitmap on each read.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace MPlayer.Drawing
{
    public abstract class RGBBuffer : IDisposable
    {
        public int Width { get; internal set; }
        public int Height{ get; internal set; }

        protected RGB[][] mBuffer;

        protected Bitmap mBitmap = null;

        public RGBBuffer()
        {
        }

        public RGBBuffer(int width , int height)
        {
            CreateBuffer(width, height);
        }

        public virtual void Dispose()
        {
            if(mBitmap != null)
                mBitmap.Dispose();
            mBitmap = null;
        }

        public RGB[] this[int y] { get { return GetLine(y);  } }
        /// <summary>
        /// Each read recopies the whole buffer and returns the same bitmap instance. This buffer
        /// owns that bitmap and disposes it on resize or Dispose. The property returns null when
        /// either dimension is 0.
        /// </summary>
        public Bitmap Bitmap { get { return ToBitmap(); } }


        public void CreateBuffer(int width, int height)
        {
            mBuffer = new RGB[height][];
            for (int y = 0; y < height; y++)
            {
                mBuffer[y] = new RGB[width];
                for (int x = 0; x < width; x++)
                {
                    mBuffer[y][x] = new RGB();
                }
            }

            Width  = width;
            Height = height;

            if(mBitmap != null) {
                mBitmap.Dispose();
                mBitmap = null;
            }
            if (width > 0 && height > 0) {
                mBitmap = new Bitmap(Width, Height);
            }
        }

        public void Clear(int x = 0, int y = 0, int width = -1, int height = -1, HTML colorCode = HTML.Black)
        {
            // The default arguments cover the whole buffer.
            var rect = CheckRegion(x, y, width, height);

            for (int dY = rect.Top ; dY < rect.Bottom ; dY++)
            {
                for (int dX = rect.Left ; dX < rect.Right ; dX++)
                {
                    mBuffer[dY][dX].Color = (uint)colorCode;
                }
            }
        }
        
        protected RGB[] GetLine(int y)
        {
            // An out-of-range row returns null here rather than throwing.
            if ((y < 0) || (y >= Height))
                return null;
            return mBuffer[y];
        }

        private Bitmap ToBitmap()
        {
            if (Width > 0 && Height > 0)
            {
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                BitmapData data = mBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                IntPtr ptrFirstPixel = data.Scan0;
                unsafe
                {
                    for (int y = 0; y < data.Height; y++)
                    {
                        uint* destLine = (uint*)((int*)ptrFirstPixel + (data.Width * y));
                        for (int x = 0; x < data.Width; x++)
                        {
                            destLine[x] = mBuffer[y][x].Color;
                        }
                    }
                }
                mBitmap.UnlockBits(data);
                return mBitmap;
            }
            return null;
        }
        protected Rectangle CheckRegion(int x = 0, int y = 0, int width = -1, int height = -1)
        {
            // A negative width or height means "up to the far edge", and the rectangle is then
            // clipped. For example, with Width 100, x -10 and width 20 become x 0 and width 10,
            // while x 90 and width 20 become width 10.
            if (width < 0) { width = Width - x; }
            if (height < 0) { height = Height - y; }

            if(x < 0)
            {
                width += x;
                x = 0;
            }
            if((x + width ) > Width)
            {
                width = Width - x;
            }
            if (y < 0)
            {
                height += y;
                y = 0;
            }
            if ((y + height) > Height)
            {
                height = Height - y;
            }

            // When x lies past the right edge, the width comes out negative and Clear's loops run
            // zero times.
            return new Rectangle(x, y, width, height);
        }
    }
}
