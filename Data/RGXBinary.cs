/*
 * Decodes an embedded animation blob into frames of packed four-bit colour indices and renders one
 * frame at a time as a Bitmap. The constructor reads the size and counts from a header and copies
 * the pixel data that follows it. Each read of Bitmap draws the current frame through a
 * nine-colour palette and then moves on to the next frame, wrapping back to the first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using MPlayer.Drawing;

namespace MPlayer.Data
{
    public class RGXBinary
    {
        static readonly RGB[] RGXColor = new RGB[]
        {
                new RGB(HTML.Black),
                new RGB(HTML.Red),
                new RGB(HTML.Green),
                new RGB(HTML.Yellow),
                new RGB(HTML.Blue),
                new RGB(HTML.Fuchsia),
                new RGB(HTML.Aqua),
                new RGB(HTML.White),
                new RGB(HTML.DeepPink)
        };

        private readonly int frameSize;
        private readonly byte[] raw;

        public int Width
        {
            get;
            internal set;
        }

        public int Height
        {
            get;
            internal set;
        }

        public int FrameCount
        {
            get;
            internal set;
        }

        public int GroupIndex
        {
            get;
            internal set;
        }

        public int GroupCount
        {
            get;
            internal set;
        }

        /// <summary>
        /// Moved forward by every read of Bitmap, so reading that property twice gives two frames
        /// in a row.
        /// </summary>
        public int FrameIndex
        {
            get;
            set;
        }

        public Bitmap Bitmap
        {
            get
            {
                return this.ToBitmap();
            }
        }

        /// <summary>
        /// The header values are unsigned 16-bit fields at offsets 2 to 10, read in the machine's
        /// byte order; the pixel data starts at offset 16.
        /// </summary>
        public RGXBinary(byte[] binary)
        {
            Width = BitConverter.ToUInt16(binary, 2);
            Height = BitConverter.ToUInt16(binary, 4);
            FrameCount = BitConverter.ToUInt16(binary, 6);
            GroupIndex = BitConverter.ToUInt16(binary, 8);
            GroupCount = BitConverter.ToUInt16(binary, 10);

            // Two pixels per byte. For example, 32×16 gives 16 × 16 = 256 bytes per frame.
            // An odd width rounds up, as each row does when it is read.
            frameSize = ((Width + 1) >> 1) * Height;
            raw = new byte[frameSize * FrameCount];

            Buffer.BlockCopy(binary, 16, raw, 0, raw.Length);
            FrameIndex = 0;
        }

        unsafe private Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(Width, Height);
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Each pixel is one 32-bit ARGB value, so rows are addressed as uint offsets.
            uint* data = (uint*) bmpData.Scan0;

            int offset = FrameIndex * frameSize;
            int packetWidth = (Width + 1) >> 1;
            for (int y = 0; y < Height; y++)
            {
                uint* row = data + (y * bmpData.Width);
                int dataRowOffset = offset + (y * packetWidth);

                for (int x = 0; x < Width; x++)
                {
                    int colIndex = x >> 1;
                    // Even columns take the high nibble and odd columns the low one: byte 0x27
                    // gives index 2 (Green) at x = 0 and index 7 (White) at x = 1.
                    int index = ((x & 1) == 1) ? (raw[dataRowOffset + colIndex]) : (raw[dataRowOffset + colIndex] >> 4);
                    int colorIndex = ((index) & 0x0F);
                    row[x] = RGXColor[colorIndex].Color;
                }
            }
            bmp.UnlockBits(bmpData);

            FrameIndex = (FrameIndex + 1 < FrameCount) ? FrameIndex + 1 : 0;
            return bmp;
        }   
    }
}
