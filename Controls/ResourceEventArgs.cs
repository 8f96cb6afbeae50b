/*
 * Event data that carries a ResourceItem together with an integer Index.
 */
using MPlayer.Data;
using System;

namespace MPlayer.Controls
{
    public class ResourceEventArgs:EventArgs
    {
        public ResourceItem Item
        {
            get;
            set;
        }

        public int Index
        {
            get;
            set;
        }
    }
}
