/*
 * Checks media handling: PRIRORIO binaries written and read back, the file-dialog filters against
 * the import's extension lists, every built-in background and clock resource, the animation list,
 * an odd-width RGX effect, an image imported as media of the board's size, and removing the last
 * tile from an edit panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using MPlayer.Controls.Items;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Options;
using MPlayer.Drawing;
using MPlayer.Panels;
using MPlayer.Properties;
using Xunit;

namespace MPlayer.Tests
{
    public class MediaTests
    {
        /// <summary>
        /// Runs once for a still kind and once for a movie kind.
        /// </summary>
        [Theory]
        [InlineData(PRIRORIOType.ZlibImage)]
        [InlineData(PRIRORIOType.JpegMovie)]
        public void SavedBinary_ReadsBackWithItsHeaderAndFrames(PRIRORIOType type)
        {
            string path = Path.GetTempFileName();
            var writer = new PRIRORIOBinary(type, 40, 20) { FilePath = path };
            using (var bmp = new Bitmap(40, 20))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
                writer.AddFrame(bmp, 40, 20);
                writer.AddFrame(bmp, 40, 20);
            }
            Assert.True(writer.Save());

            var reader = new PRIRORIOBinary(path);
            Assert.Equal(type, reader.Type);
            Assert.Equal(40, reader.Width);
            Assert.Equal(20, reader.Height);
            Assert.Equal(writer.Count, reader.Count);
            // Compared under a 0xF0F0F0 mask, so small changes in the low bits of each channel
            // from lossy compression don't fail the check.
            Assert.Equal(Color.Red.ToArgb() & 0xF0F0F0, reader.Bitmap.GetPixel(20, 10).ToArgb() & 0xF0F0F0);
        }

        [Fact]
        public void FileDialogs_OfferExactlyTheKindsTheImportTakes()
        {
            // Takes every second part of a filter string (the patterns), splits multi-pattern
            // entries on ';', strips the leading '*', and sorts so that order doesn't matter.
            string[] Patterns(string filter) => filter.Split('|').Where((part, i) => i % 2 == 1).SelectMany(p => p.Split(';')).Select(p => p.TrimStart('*')).OrderBy(p => p).ToArray();
            Assert.Equal(PRIRORIOBinary.ImageExtensions.OrderBy(e => e), Patterns(Resources.DLG_ImageFilter));
            Assert.Equal(PRIRORIOBinary.MovieExtensions.OrderBy(e => e), Patterns(Resources.DLG_MovieFilter));
        }

        [Fact]
        public void BackgroundResources_OpenAndDraw()
        {
            // Background and clock background resources are picked out by name prefix among the
            // static resource properties.
            var blobs = typeof(Resources).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Where(p => p.Name.StartsWith("bkgnd_") || p.Name.StartsWith("clock_bg_")).ToList();
            // 45 such resources are expected, so one dropped or added shows up here.
            Assert.Equal(45, blobs.Count);
            foreach (var blob in blobs)
            {
                var drawer = new PRIRORIODrawer();
                // Each resource decodes at 8x4 and has to draw 8 wide.
                drawer.SetBinary((byte[])blob.GetValue(null), 8, 4);
                drawer.UpdateDrawer();
                Assert.Equal(8, drawer.Width);
            }
            // The animation list holds 50 entries.
            Assert.Equal(50, Typeref.Singleton<Animation>.Instance.Count);

            // An effect of odd width: each row of its two frames takes two bytes.
            var header = new byte[16];
            // Width 3, height 1 and two frames: 2 frames of 1 row at 2 bytes each give the 4 data
            // bytes that follow the 16-byte header.
            BitConverter.GetBytes((ushort)3).CopyTo(header, 2);
            BitConverter.GetBytes((ushort)1).CopyTo(header, 4);
            BitConverter.GetBytes((ushort)2).CopyTo(header, 6);
            var rgx = new RGXBinary(header.Concat(new byte[] { 0x12, 0x30, 0x45, 0x60 }).ToArray());
            // Bitmap is read twice, and the two reads have to give different first pixels.
            using (var first = rgx.Bitmap)
            using (var second = rgx.Bitmap)
                Assert.NotEqual(first.GetPixel(0, 0).ToArgb() & 0xFFFFFF, second.GetPixel(0, 0).ToArgb() & 0xFFFFFF);
        }

        [Fact]
        public void AddedImage_BecomesMediaOfTheBoardsSize()
        {
            var doc = TestProject.Create("Images");
            // The media is expected at the active board's width, so this project's board is made
            // active first.
            Preference.Instance.ActiveSignboard = doc.Signboard;
            Preference.Instance.ImageFormat = IMAGE_FORMAT.JPEG;
            string png = Path.Combine(Path.GetTempPath(), "mplayer-test-image.png");
            using (var bmp = new Bitmap(100, 50))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Blue);
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }

            var item = new ResourceItem { Type = ResourceType.Image, Name = "image", Filename = png };
            var box = new AnimateBoxItem { Data = item };
            box.MakeThumbnail(128, 80);
            // Writes the file named by item.Media in the JPEG kind chosen above, which the checks
            // below read back.
            box.MakeMedia();

            Assert.True(File.Exists(item.Thumbnail));
            var media = new PRIRORIOBinary(item.Media);
            Assert.Equal(PRIRORIOType.JpegImage, media.Type);
            Assert.Equal(1, media.Count);
            Assert.Equal(doc.Signboard.Width, media.Width);
            Assert.Equal(Color.Blue.ToArgb() & 0xF0F0F0, media.Bitmap.GetPixel(media.Width / 2, media.Height / 2).ToArgb() & 0xF0F0F0);

            // A closed tile lets its image go and paints without it.
            box.Image = Image.FromFile(item.Thumbnail);
            box.Close();
            Assert.Null(box.Image);
            // Painting after Close has to work now that the image is null.
            using (var shot = new Bitmap(box.Width, box.Height)) box.DrawToBitmap(shot, box.ClientRectangle);
        }

        [Fact]
        public void RemovingTheSelectedLastTile_LeavesNoCurrentTile()
        {
            using (var panel = new PRIRORIOEditPanel())
            {
                var last = new AnimateBoxItem();
                panel.AddAnimateBox(new AnimateBoxItem());
                panel.AddAnimateBox(last);
                // The second of the two tiles is selected, so RemoveLast removes the selected tile
                // and CurrentItem has to end up null.
                last.IsSelected = true;
                panel.RemoveLast();
                Assert.Null(panel.CurrentItem);
            }
        }
    }
}
