/*
 * Event data for a type or format selection: the chosen index and AdvertType.
 */
using System;
using MPlayer.Data;

namespace MPlayer.Panels
{
    public class TypeFormatSelectEventArgs : EventArgs
    {
        public int SelectedIndex { get; set; }
        public AdvertType SelectedAdvertType { get; set; }
    }
}
