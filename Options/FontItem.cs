/*
 * Pairs a font file path with a list of integer indexes, and the constructor sets both.
 */
using System;

namespace MPlayer.Options
{
    public class FontItem
    {
        public FontItem(string filename, int[] index)
        {
            Filename = filename;
            Index = index;
        }

        public string Filename { get; internal set; }

        public int[] Index { get; internal set; }
    }
}
