/*
 * Event data that carries the AnimateBoxItem an event concerns.
 */
using MPlayer.Controls.Items;
using System;

namespace MPlayer.Panels
{
    public class AnimateBoxEventArg : EventArgs
    {
        public AnimateBoxItem AnimateBox { get; set; }
    }
}
