/*
 * Enumerations for device settings: sensor kind, clock frequency, pulse count, display language,
 * brightness and clock color.
 */
namespace MPlayer.Data
{
    public enum SENSOR
    {
        GPS = 0,
        DUST = 1,
        BUS_KEYPAD = 2,
        TEMP_HUMI = 3
    }

    public enum CLOCK
    {
        CLOCK_8M = 0,
        CLOCK_12M = 1,
        CLOCK_16M = 2,
        CLOCK_20M = 3,
        CLOCK_24M = 4
    }

    public enum PWM
    {
        /// <summary>
        /// Each step doubles the named count: value n names 32 &lt;&lt; n, so PULSE_4096 is 7.
        /// </summary>
        PULSE_32 = 0,
        PULSE_64 = 1,
        PULSE_128 = 2,
        PULSE_256 = 3,
        PULSE_512 = 4,
        PULSE_1024 = 5,
        PULSE_2048 = 6,
        PULSE_4096 = 7
    }

    public enum LANG
    {
        ENGLISH = 0,
        KOREA = 1,
        CHINESS = 2
    }

    public enum LIGHTNESS
    {
        /// <summary>
        /// Numbering starts at 1, so default(LIGHTNESS), which is 0, matches no member.
        /// </summary>
        LIGHT_1 = 1,
        LIGHT_2 = 2,
        LIGHT_3 = 3,
        LIGHT_4 = 4
    }

    public enum ClockColor : byte
    {
        /// <summary>
        /// Colors sit in the top three bits of a byte, leaving the low five bits clear; for
        /// example, Green is 3 &lt;&lt; 5 = 96.
        /// </summary>
        Red = 0 << 5,
        Orange = 1 << 5,
        Yellow = 2 << 5,
        Green = 3 << 5,
        Aqua = 4 << 5,
        Blue = 5 << 5,
        Purple = 6 << 5,
        Pink = 7 << 5
    }
}
