/*
 * Provides GDI+ image helpers. ResizeImage scales a source rectangle of an image into a new Bitmap
 * under one of four sizing rules; the two shorter overloads use the whole image as the source.
 * GetCodecFilter builds a file-dialog filter string from the installed image decoders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace MPlayer.Drawing
{
    public class Imaging
    {
        public enum ResizeMode
        {
            Stretch, FitWidth , FitHeight , FitAuto
        }

        public Imaging()
        {
        }

        public static Bitmap ResizeImage(Image image, Size size, ResizeMode mode)
        {
            return ResizeImage(image , new Rectangle(0,0,image.Width, image.Height), size.Width, size.Height, mode);
        }

        public static Bitmap ResizeImage(Image image, int width, int height, ResizeMode mode)
        {
            return ResizeImage(image, new Rectangle(0, 0, image.Width, image.Height), width, height, mode);
        }

        /// <summary>
        /// Resize image
        /// </summary>
        /// <remarks>
        /// http://stackoverflow.com/questions/1922040/resize-an-image-c-sharp
        /// </remarks>
        public static Bitmap ResizeImage(Image image, Rectangle srcRect, int width, int height, ResizeMode mode)
        {
            // Worked sizes for a 400x300 source into 200x200: Stretch gives 200x200, FitWidth
            // gives 200x150, and FitHeight gives 266x200. FitAuto takes the smaller ratio, 0.5,
            // and so gives 200x150. An undefined mode leaves both sizes at 0.
            int nWidth = 0, nHeight = 0;
            double ratio = 1D;
            Bitmap newImage = null;

            switch (mode)
            {
                case ResizeMode.Stretch:
                    nWidth = width;
                    nHeight = height;
                    break;
                case ResizeMode.FitWidth:
                    ratio = (float)width / srcRect.Width;
                    nWidth = width;
                    nHeight = (int)(srcRect.Height * ratio);
                    break;
                case ResizeMode.FitHeight:
                    ratio = (float)height / srcRect.Height;
                    nWidth  = (int)(srcRect.Width * ratio);
                    nHeight = height;
                    break;
                case ResizeMode.FitAuto:
                    double xRatio = (float)width / srcRect.Width;
                    double yRatio = (float)height / srcRect.Height;
                    ratio = xRatio < yRatio ? xRatio : yRatio;
                    nWidth  = (int)(srcRect.Width * ratio);
                    nHeight = (int)(srcRect.Height * ratio);
                    break;
            }

            // Sizes are clamped to 1 so the Bitmap constructor never gets a zero dimension, for
            // example when a very wide strip's scaled height rounds down to 0.
            nWidth = Math.Max(nWidth, 1);
            nHeight = Math.Max(nHeight, 1);

            // The caller owns and must dispose the returned bitmap.
            newImage = new Bitmap(nWidth, nHeight);
            // Under Mono's libgdiplus a bitmap made in memory reports 0 dpi, which SetResolution
            // rejects; such a bitmap keeps the default resolution.
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                newImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            
            using (Graphics g = Graphics.FromImage(newImage))
            {
                // SourceCopy writes source pixels, alpha included, instead of blending them over
                // the new bitmap's empty contents.
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes()) {
                    var destRect = new Rectangle(0, 0, nWidth, nHeight);

                    // Mirroring past the edges gives bicubic sampling real pixels at the border
                    // instead of transparent ones, so the edges are not darkened.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    g.DrawImage(image, destRect, srcRect.X, srcRect.Y, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return newImage;
        }

        public static string GetCodecFilter()
        {
            List<string> filterList = new List<string>();
            // The result alternates description and pattern: "All Files|*.*" comes first, then one
            // "<description> Files|<extensions>" pair per decoder, all joined by bars.
            filterList.Add("All Files|*.*");
            ImageCodecInfo.GetImageDecoders().ToList().ForEach(info => {
                filterList.Add(string.Format(info.FormatDescription + " Files|" + info.FilenameExtension));
            });
            return string.Join("|", filterList);
        }
    }
}
