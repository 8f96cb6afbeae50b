using System.Diagnostics;
using System.IO;
using System.Linq;

using Xunit;

namespace MPlayer.Tests
{
    public class MovieTests
    {
        static string MakeClip()
        {
            string path = Path.Combine(Path.GetTempPath(), "mplayer-test-clip.avi");
            var process = Process.Start(new ProcessStartInfo("ffmpeg", $"-y -loglevel error -f lavfi -i testsrc=size=64x48:rate=10 -t 1 -c:v mjpeg \"{path}\"") { UseShellExecute = false });
            Assert.True(process.WaitForExit(30000));
            return path;
        }

        [Fact]
        public void Movie_DecodesEveryFrameAtTheBoardSize()
        {
            Media.FFmpeg.RegisterLibrary();
            string clip = MakeClip();

            Assert.Equal(10, Media.FFmpeg.GetMediaInfo(clip).FrameCount);

            var movie = new Media.FFmpeg(clip, 32, 24);
            int frames = 0;
            for (var bmp = movie.ReadFrame(); bmp != null; bmp = movie.ReadFrame(), frames++)
            {
                Assert.Equal(32, bmp.Width);
                Assert.Equal(24, bmp.Height);
                // testsrc draws coloured bars: the frame is not a blank one.
                Assert.True(Enumerable.Range(0, 32).Select(x => bmp.GetPixel(x, 4).ToArgb()).Distinct().Count() > 2);
            }
            movie.Dispose();
            Assert.Equal(10, frames);
        }

        [Fact]
        public void Movie_ThatCannotBeRead_Throws()
        {
            Media.FFmpeg.RegisterLibrary();
            string bad = Path.GetTempFileName();
            File.WriteAllText(bad, "not a movie");
            Assert.ThrowsAny<System.Exception>(() => Media.FFmpeg.GetMediaInfo(bad));
            Assert.ThrowsAny<System.Exception>(() => new Media.FFmpeg(bad, 32, 24));
        }
    }
}
