namespace MPlayer.Documents
{
    /// <summary>
    /// Each value equals the duty divisor itself, not an index.
    /// </summary>
    public enum DUTY
    {
        DUTY_1 = 1,
        DUTY_2 = 2,
        DUTY_4 = 4,
        DUTY_8 = 8,
        DUTY_16 = 16
    }

    public enum DATA_LINE
    {
        DATALINE_1 = 0x00,
        DATALINE_2 = 0x01
    }

    public enum IMAGE_FORMAT
    {
        ZLIB = 0,
        JPEG = 1
    }

    public enum SIGNBOARD
    {
        M10 = 0,
        M20 = 1,
        M30 = 2
    }
}
