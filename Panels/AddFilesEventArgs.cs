/*
 * Event data that carries the file paths of an add-files event.
 */
using MPlayer.Controls.Items;
using System;

namespace MPlayer.Panels
{
    public class AddFilesEventArgs : EventArgs
    {
        public string[] Files { get; set; }
    }
}
