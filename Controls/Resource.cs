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

    /// <summary>
    /// Formats used versus limit storage as text with a percentage and picks a colour by how full
    /// it is.
    /// </summary>
    public struct ResourceStatus
    {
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
            // A limit of zero or less gives 0%, which avoids dividing by zero.
            Percent = _limitSize > 0 ? ((double)_totalSize / (double)_limitSize * 100.0) : 0;
            string a, b;
            double s = (double)TotalSize;
            int sfx1 = 0;
            // Divides by 1024 until the value is below 1024. For example, 1,572,864 bytes becomes
            // "1.5MB".
            while(s >= 1024)
            {
                s /= 1024;
                sfx1++;
            }
            double l = (double)LimitSize;
            int sfx2 = 0;
            while (l >= 1024)
            {
                l /= 1024;
                sfx2++;
            }
            // Values of 1024 TB or more step past the last suffix and throw.
            a = s.ToString("0.0", CultureInfo.InvariantCulture) + _suffix[sfx1];
            b = l.ToString("0.0", CultureInfo.InvariantCulture) + _suffix[sfx2];
            Text = String.Format("{0} / {1} ({2:f1}%)", a, b, Percent);
            TextColor = getColor(Percent);
        }

        Color getColor(double percent = 0.0)
        {
            // No limit, or usage over 100%, shows dark red; above 75% is orange, above 50% green,
            // and anything else blue.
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
