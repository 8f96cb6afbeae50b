/*
 * Plain holder for one clock entry's index, time fields and alpha.
 */
using System;

namespace MPlayer.Data
{
    public class ClockData
    {
        public int Index;
        public byte Hour;
        public byte Minute;
        public byte Second;
        public byte Alpha;

        public ClockData()
        {
            Index = 0;
            Hour = 0;
            // Minute and Second start as 12 and 20 shifted left three bits, which gives 96 and
            // 160.
            Minute = (12 << 3);
            Second = (20 << 3);
            Alpha = 0xFF;
        }
    }
}
