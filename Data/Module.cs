/*
 * Plain data holder that describes a module by type, compatibility, port, note and description,
 * all as settable strings with no defaults.
 */
using System;

namespace MPlayer.Data
{
    public class Module
    {
        public string Type
        {
            get;
            set;
        }

        public string Compatible
        {
            get;
            set;
        }

        public string Port
        {
            get;
            set;
        }

        public string Note
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public Module()
        { 

        }
    }
}
