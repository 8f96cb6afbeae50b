/*
 * Carries a dragged item and the item it was dropped on.
 */
using System;

namespace MPlayer.Interfaces
{
    public class DragItemEventArgs : EventArgs
    {
        public object DragItem { get; set; }
        /// <summary>
        /// target item;
        /// </summary>
        public object TargetItem { get; set; }
    }
}
