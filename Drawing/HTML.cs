namespace MPlayer.Drawing
{
    /// <summary>
    /// Named colours packed as 0xAARRGGBB, the packing RGB reads. Transparent is 0, the packed
    /// value that Layer.Draw(Layer, int, int) skips.
    /// </summary>
    public enum HTML : uint
    {
        Transparent = 0x00000000,
        Black = 0xFF000000,
        White = 0xFFFFFFFF,
        Red = 0xFFFF0000,
        Yellow = 0xFFFFFF00,
        Green = 0xFF008000,
        Aqua = 0xFF00FFFF,
        Blue = 0xFF0000FF,
        Fuchsia = 0xFFFF00FF,
        DeepPink = 0xFFFF1493,
    }
}
