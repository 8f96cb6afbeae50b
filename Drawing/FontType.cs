/*
 * Enumerations for text rendering: font source, text color and animated text effect.
 */
namespace MPlayer.Drawing
{
    public enum FontType
    {
        Bitmap,
        Freetype,
        Icon,
        Digit
    }

    public enum FontColor
    {
        White,
        Red,
        Yellow,
        Green,
        Cyan,
        Blue,
        Pink,

        /// <summary>
        /// Pinned to 26, which leaves a gap after Pink, which is 6.
        /// </summary>
        Rainbow = 26
    }

    /// <summary>
    /// Internal, so only code in this assembly can use it.
    /// </summary>
    internal enum FontEffect
    {
        None,
        Blink,
        Vane,
        Flower,
        Diagonal1,
        Watch,
        ReverseWatch,
        Puzzle,
        LineScroll,
        Diagonal2,
        Star,
        Circle,
        Balloon,
        ArrowUp,
        ArrowDown,
        ArrowLeft,
        ArrowRight,
        Reverse,
    }
}
