/*
 * Encodes one bitmap into the bytes a container frame stores. The bitmap is first resized to the
 * requested size if needed. Then either its raw 32-bit pixel rows are packed with Zlib or GZip, or
 * it is saved as a JPEG. The chosen encoder sets Raw, Width and Height; for types other than image
 * and movie no encoder runs, so Raw stays null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

using SystemImageCodec = System.Drawing.Imaging.ImageCodecInfo;

using MPlayer.Media.Compress;

namespace MPlayer.Data
{
    public class PRIRORIOFrame : IDisposable
    {
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public byte[] Raw { get; internal set; }

        /// <summary>
        /// The caller's bitmap is only read, never disposed. A 200×100 bitmap asked for at 100×50
        /// is encoded from a resized copy, while a bitmap already at the requested size is encoded
        /// directly.
        /// </summary>
        public PRIRORIOFrame(PRIRORIOType type, Bitmap bitmap, int width, int height, MPlayer.Drawing.Imaging.ResizeMode mode)
        {
            Bitmap resized = null;
            if (width != bitmap.Width || height != bitmap.Height)
                bitmap = resized = MPlayer.Drawing.Imaging.ResizeImage(bitmap, width, height, mode);

            switch (type)
            {
                case PRIRORIOType.ZlibImage:
                case PRIRORIOType.ZlibMovie:
                    ConvertZlib(bitmap);
                    break;
                case PRIRORIOType.GZipImage:
                case PRIRORIOType.GZipMovie:
                    ConvertGZip(bitmap);
                    break;
                case PRIRORIOType.JpegImage:
                case PRIRORIOType.JpegMovie:
                    ConvertJPEG(bitmap);
                    break;
                case PRIRORIOType.GZipIcon:
                case PRIRORIOType.JpegText:
                case PRIRORIOType.JpegIcon:
                case PRIRORIOType.ZlibText:
                default:
                    break;
            }
            // The resized copy is this frame's own; the caller's bitmap stays.
            resized?.Dispose();
        }

        /// <summary>
        /// Created on this frame's first JPEG encode and kept, with quality set to 90.
        /// </summary>
        private ImageCodecInfo jpgEncoder;
        private EncoderParameters jpgParams;

        /// <summary>
        /// Returns null when no installed encoder matches the format.
        /// </summary>
        private SystemImageCodec GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            foreach (var codec in codecs)
                if (codec.FormatID == format.Guid)
                    return codec;

            return null;
        }

        /// <summary>
        /// Rows are copied with their stride, which for 32bpp is width × 4 with no padding, so
        /// 100×50 gives 20000 bytes. The reader copies the unpacked bytes back with the same
        /// layout, so the pixel format must stay Format32bppRgb on both sides.
        /// </summary>
        private void ConvertZlib(Bitmap bitmap)
        {
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData bmp = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            byte[] raw = new byte[bmp.Stride * bmp.Height];
            System.Runtime.InteropServices.Marshal.Copy(bmp.Scan0, raw, 0, raw.Length);
            bitmap.UnlockBits(bmp);
            this.Raw = Zip.Inflate(raw).ToArray();
            this.Width = bitmap.Width;
            this.Height = bitmap.Height;
        }

        /// <summary>
        /// Same layout as ConvertZlib, packed with GZip.Inflate instead.
        /// </summary>
        private void ConvertGZip(Bitmap bitmap)
        {
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData bmp = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            byte[] raw = new byte[bmp.Stride * bmp.Height];
            System.Runtime.InteropServices.Marshal.Copy(bmp.Scan0, raw, 0, raw.Length);
            bitmap.UnlockBits(bmp);
            this.Raw = GZip.Inflate(raw).ToArray();
            this.Width = bitmap.Width;
            this.Height = bitmap.Height;
        }

        private void ConvertJPEG(Bitmap bitmap)
        { 
            if (jpgEncoder == null || jpgParams == null)
            {
                jpgEncoder = GetEncoder(ImageFormat.Jpeg);
                System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
                jpgParams = new EncoderParameters(1);
                jpgParams.Param[0] = new EncoderParameter(encoder, 90L);
            }

            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, jpgEncoder, jpgParams);
                this.Raw = ms.ToArray();
                this.Width = bitmap.Width;
                this.Height = bitmap.Height;
            }
        }

        /// <summary>
        /// Marks the frame as emptied: both sizes become -1 and the encoded bytes are released for
        /// collection.
        /// </summary>
        public void Dispose()
        {
            Width = Height = -1;
            Raw = null;
        }
    }
}
