/*
 * Converts TimeSpan values to and from colon-separated hours:minutes:seconds text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MPlayer
{
    public static class TimeExtensions
    {
        public static string ToFFmpeg(this TimeSpan ts)
        {
            var ms = ts.Milliseconds;
            var s = ts.Seconds;
            var m = ts.Minutes;
            // Hours come from TotalHours, so spans over a day keep counting: 1 day 2:03:04.5 gives
            // "26:03:04", and milliseconds are dropped.
            var h = (int)ts.TotalHours;
            return $"{h:D}:{m:D2}:{s:D2}";
        }
        public static TimeSpan ParseFFmpegTime(this string text)
        {
            List<string> reverse_nums = text.Split(':').Reverse().ToList();
            int msec = 0, s = 0;
            if (reverse_nums[0].Contains('.'))
            {
                var ms_s = reverse_nums[0].Split('.');
                s = int.Parse(ms_s[0]);
                // The fraction is padded or cut to three digits: "03.5" gives 500 ms and
                // "03.12345" gives 123 ms.
                msec = int.Parse(ms_s[1].PadRight(3, '0').Substring(0, 3));
            }
            else s = int.Parse(reverse_nums[0]);
            int m = int.Parse(reverse_nums[1]);
            // Fields are read from the right, so text with fewer than three fields fails here and
            // extra leading fields are ignored.
            int h = int.Parse(reverse_nums[2]);
            return new TimeSpan(0, h, m, s, msec);
        }

    }
}
