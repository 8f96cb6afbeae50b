/*
 * Plain data holder pairing a type string with a format string, both settable.
 */
using System;

namespace MPlayer.Data
{
    public class DataType
    {
        public string Type
        {
            get;
            set;
        }

        public string Format
        {
            get;
            set;
        }

        public DataType()
        { 

        }
    }
}
