/*
 * Checks text rendering and layer drawing. TextDrawer has to light pixels within each visible
 * glyph's columns and none for a space, and Layer.Draw has to place a taller source that starts
 * above the target. Fonts come from TestProject.Fonts, which has to hold nine families.
 */
using System.Linq;
using MPlayer.Drawing;
using Xunit;

namespace MPlayer.Tests
{
    public class FontTests
    {
        [Fact]
        public void TextDrawer_LightsPixelsOnlyWhereGlyphsAre()
        {
            Assert.Equal(9, TestProject.Fonts.FontFamilies.Count);

            var drawer = new TextDrawer();
            drawer.SetText("A 가", new DrawerAttr(FontColor.White), 16);
            drawer.UpdateDrawer();

            var items = drawer.CharItems;
            Assert.All(items, i => Assert.True(i.Width > 0));
            // x walks the glyph spans from left to right. Each item's count looks only at columns
            // x to x + Width - 1 on every row.
            int x = 0;
            var lit = items.Select(i =>
            {
                // A pixel counts as lit when its red channel is above 128, which the white text
                // meets.
                int count = Enumerable.Range(0, drawer.Height).Sum(y => drawer.Layer[y].Skip(x).Take(i.Width).Count(p => p.R > 128));
                x += i.Width;
                return count;
            }).ToArray();
            Assert.True(lit[0] > 0);
            // The middle item is the space and has to stay dark.
            Assert.Equal(0, lit[1]);
            Assert.True(lit[2] > 0);
        }

        [Fact]
        public void Layer_CopiesEveryRowOfATallerLayerThatStartsAboveIt()
        {
            var board = new Layer(4, 4);
            var tall = new Layer(4, 8);
            board.Clear(HTML.Black);
            tall.Clear(HTML.White);
            // Drawn at y -2, the 8-row source covers rows -2 to 5, so all 4 target rows take its
            // white.
            board.Draw(tall, 0, -2);
            Assert.All(Enumerable.Range(0, 4), y => Assert.True(board[y][0].R > 200));
        }
    }
}
