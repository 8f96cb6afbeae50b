/*
 * Checks movie import against a saved 512x64 project: Import makes that project's board the active
 * one and runs MakeMedia on a movie resource. It is fed either a one-second clip made with the
 * ffmpeg command line or a text file that cannot be decoded.
 */
using System.Diagnostics;
using System.IO;
using MPlayer.Controls.Items;
using MPlayer.Data;
using MPlayer.Options;
using Xunit;

namespace MPlayer.Tests
{
    public class MovieTests
    {
        static ResourceItem Import(string file)
        {
            Media.FFmpeg.RegisterLibrary();
            var doc = TestProject.Create("Movie");
            Preference.Instance.ActiveSignboard = doc.Signboard;
            var item = new ResourceItem { Type = ResourceType.Movie, Name = "movie", Filename = file };
            new AnimateBoxItem { Data = item }.MakeMedia();
            return item;
        }

        [Fact]
        public void AddedMovie_BecomesOneFrameAFrameOfTheBoardsSize()
        {
            string clip = Path.Combine(Path.GetTempPath(), "mplayer-test-clip.avi");
            // Needs ffmpeg on the PATH; 10 frames a second for one second gives the 10 frames
            // asserted below, at 64x48, which differs from the 512x64 board.
            var process = Process.Start(new ProcessStartInfo("ffmpeg", $"-y -loglevel error -f lavfi -i testsrc=size=64x48:rate=10 -t 1 -c:v mjpeg \"{clip}\"") { UseShellExecute = false });
            Assert.True(process.WaitForExit(30000));

            var item = Import(clip);

            Assert.Equal(10, Media.FFmpeg.GetMediaInfo(clip).FrameCount);
            var media = new PRIRORIOBinary(item.Media);
            Assert.Equal(10, media.Count);
            Assert.Equal(512, media.Width);
            Assert.Equal(64, media.Height);
            Assert.Equal(100, item.Progress);
        }

        [Fact]
        public void MovieThatCannotBeDecoded_WritesNoMedia()
        {
            string bad = Path.GetTempFileName();
            File.WriteAllText(bad, "not a movie");
            // Counting the target folder's files shows that a failed import leaves no partial file
            // behind.
            int before = Directory.GetFiles(TestProject.Directory.Target).Length;

            var item = Import(bad);

            Assert.Null(item.Media);
            Assert.Equal(before, Directory.GetFiles(TestProject.Directory.Target).Length);
        }
    }
}
