/*
 * Shows storage use as text. ResourceStatus turns a used size and a limit into a percentage, a
 * "used / limit (p%)" string and a colour band, and ResourceStatusLabel displays that string
 * right-aligned. Every assignment to TotalSize or LimitSize reruns UpdateValue, so Percent, Text
 * and TextColor always match the last sizes set. The label picks up Text only at the moment its
 * Value is assigned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Globalization;

namespace MPlayer.Controls
{
    public class ResourceStatusLabel : Label
    {
        private IContainer components;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ResourceStatus Value
        {
            get { return _resStatus; }
            set
            {
                _resStatus = value;
                this.Text = _resStatus.Text;
            }
        }

        ResourceStatus _resStatus;

        public ResourceStatusLabel() : base()
        {
            InitializeComponent();

            TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Text = String.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }  

    public struct ResourceStatus
    {
        /// <summary>
        /// The index is the number of times a size was divided by 1024, so sizes below 1024 TB are
        /// covered.
        /// </summary>
        static readonly string[] _suffix = new string[] { "Bytes", "KB", "MB", "GB", "TB" };

        private double _percent;
        private string _text;
        private long _totalSize;
        private long _limitSize;
        private Color _textColor;

        public long TotalSize
        {
            get { return _totalSize; }
            set
            {
                _totalSize = value;
                UpdateValue();
            }
        }

        public long LimitSize
        {
            get { return _limitSize; }
            set
            {
                _limitSize = value;
                UpdateValue();
            }
        }

        public double Percent
        {
            get { return this._percent; }
            internal set { this._percent = value; }
        }

        public string Text
        {
            get
            { return this._text; }
            internal set
            { this._text = value; }
        }

        public Color TextColor
        {
            get { return this._textColor; }
            internal set { this._textColor = value; }
        }        

        public void UpdateValue()
        {
            // A zero or negative limit gives 0 rather than a division by zero.
            Percent = _limitSize > 0 ? ((double)_totalSize / _limitSize * 100.0) : 0;
            string used, limit;
            double usedSize = TotalSize;
            int usedSuffix = 0;
            // For example, 3221225472 is divided three times to 3.0 with suffix GB, and 4294967296
            // becomes 4.0 GB, giving "3.0GB / 4.0GB (75.0%)". A size of 512 stays "512.0Bytes".
            while(usedSize >= 1024)
            {
                usedSize /= 1024;
                usedSuffix++;
            }
            double limitSize = LimitSize;
            int limitSuffix = 0;
            while (limitSize >= 1024)
            {
                limitSize /= 1024;
                limitSuffix++;
            }
            used = usedSize.ToString("0.0", CultureInfo.InvariantCulture) + _suffix[usedSuffix];
            limit = limitSize.ToString("0.0", CultureInfo.InvariantCulture) + _suffix[limitSuffix];
            Text = String.Format("{0} / {1} ({2:f1}%)", used, limit, Percent);
            TextColor = getColor(Percent);
        }

        /// <summary>
        /// The bands are exclusive at the top: exactly 75% is Green and exactly 100% is DarkOrange.
        /// A missing or zero limit always gives DarkRed, whatever the percent.
        /// </summary>
        Color getColor(double percent = 0.0)
        {
            if (LimitSize <= 0 || percent > 100.0)
                return Color.DarkRed;
            else if (percent > 75.0)
                return Color.DarkOrange;
            else if (percent > 50.0)
                return Color.Green;

            return Color.Blue;
        }
    }
}
