/*
 * Holds a signboard's model, pixel size, duty and data line, and notifies listeners through
 * SizeChanged whenever Width or Height is assigned.
 */
using System;

using MPlayer.Documents;

namespace MPlayer.Data
{
    public class Signboard
    {
        private int _width;
        private int _height;

        public SIGNBOARD Model
        {
            get;
            set;
        }

        public int Width
        {
            get
            {
                return this._width;
            }
            // The event fires on every assignment, even when the value is unchanged, so setting
            // both sides raises it twice, the first time while Height still holds its old value.
            set
            {
                this._width = value;
                if (SizeChanged != null) SizeChanged(this, EventArgs.Empty);
            }
        }

        public int Height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
                if (SizeChanged != null) SizeChanged(this, EventArgs.Empty);
            }
        }

        public DUTY Duty
        {
            get;
            set;
        }

        public DATA_LINE DataLine
        {
            get;
            set;
        }

        public event EventHandler SizeChanged;

        public Signboard()
        {

        }
    }
}
