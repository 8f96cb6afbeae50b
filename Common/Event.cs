/*
 * Turns time elapsed since InitTimer into coarse tick counters. GetTimerTick shifts the elapsed
 * milliseconds right by a Divide value. GetHue keeps the low byte of that count, and GetResTick
 * picks a fixed divisor for each resource kind. All readings count from the one shared start time.
 */
using System;

namespace MPlayer.Common
{
    public class Event
    {
        public enum ResTick
        {
            Icon,
            FontEffect,
            Effect,
            Image,
            Movie,
        }

        public enum Divide
        {
            /// <summary>
            /// Each member's value is its shift count, so Tick_N divides by N; for example, Tick_4
            /// is 2.
            /// </summary>
            Tick_1, Tick_2, Tick_4, Tick_8, Tick_16, Tick_32,
            Tick_64, Tick_128, Tick_256, Tick_512, Tick_1024,
        }

        private static DateTime eventStart;

        public static void InitTimer()
        {
            eventStart = DateTime.Now;
        }

        private static int GetTimerTick(Divide div)
        {
            // The cast applies before the shift, so 1000 ms with Tick_32 (shift 5) gives 1000 >> 5
            // = 31.
            return (int)(DateTime.Now - eventStart).TotalMilliseconds >> (int)div;
        }

        public static byte GetHue(Divide div = Divide.Tick_4)
        {
            // Masking to 8 bits wraps the value within 0 to 255, so with Tick_4 it cycles about
            // every 1024 ms.
            return (byte)((Event.GetTimerTick(div)) & 0xff);
        }

        public static int GetResTick(ResTick resTick)
        {
            switch (resTick)
            {
                case ResTick.Icon:
                    return GetTimerTick(Divide.Tick_128);
                case ResTick.FontEffect:
                    return GetTimerTick(Divide.Tick_32);
                case ResTick.Effect:
                    return GetTimerTick(Divide.Tick_32);    // ~30ms
                case ResTick.Image:
                    return GetTimerTick(Divide.Tick_1);
                case ResTick.Movie:
                    return GetTimerTick(Divide.Tick_4);
            }
            // Any value outside the listed cases yields 0.
            return 0;
        }
    }
}
