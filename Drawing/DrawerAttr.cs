/*
 * Holds five integer font attributes (type, color, width, effect, index) that drawing items copy
 * as a group. The defaults give type 1 and zero for the rest.
 */
namespace MPlayer.Drawing
{
    public class DrawerAttr
    {
        static readonly int[] FONT_WIDTH = { 0, 8, 16, 24, 32, 48 };
        public int FA_Type { get; set; }
        public int FA_Color { get; set; }
        public int FA_Width { get; set; }
        public int FA_Effect { get; set; }
        public int FA_Index { get; set; }

        public DrawerAttr()
        {
            FA_Type = 1;
            FA_Color = 0;
            FA_Width = 0;
            FA_Effect = 0;
            FA_Index = 0;
        }

        public DrawerAttr(FontColor fontColor) : this()
        {
            // The FontColor is stored as its integer value, and DrawerItem.DrawItem casts it back
            // to choose the ink color.
            FA_Color = (int)fontColor;
        }

        public void SetAttr(DrawerAttr attr)
        {
            FA_Type = attr.FA_Type;
            FA_Color = attr.FA_Color;
            FA_Width = attr.FA_Width;
            FA_Effect = attr.FA_Effect;
            FA_Index = attr.FA_Index;
        }
    }
}
