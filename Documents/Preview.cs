/*
 * Named integer constants for duty, data line, image format and signboard choices; the enums carry
 * no logic of their own.
 */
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
        M30 = 2,
        T1000 = 3,
        UNI_512x64 = 4,
        UNI_576x96 = 5,
        UNI_1280X720 = 6,
        MIP = 7,
        M320 = 8,
        MPS101 = 9,
        /// <summary>
        /// NONE is -1, outside the 0 to 9 range of the other boards.
        /// </summary>
        NONE = -1
    }
}
