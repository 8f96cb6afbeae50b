/*
 * Carries the files dropped onto a target item in a drag-and-drop event.
 */
namespace MPlayer.Interfaces
{
    using System;

    public class DragFileEventArgs : EventArgs
    {
        /// <summary>
        /// target item;
        /// </summary>
        public object TargetItem { get; set; }
        public string[] DropFiles { get; set; }
    }
}
