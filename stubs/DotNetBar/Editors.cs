// Stand-in for the DevComponents DotNetBar library: number and IP address inputs.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left, Center }

    static class Alignment
    {
        public static eHorizontalAlignment Of(HorizontalAlignment value) => value == HorizontalAlignment.Center ? eHorizontalAlignment.Center : eHorizontalAlignment.Left;
        public static HorizontalAlignment Of(eHorizontalAlignment value) => value == eHorizontalAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>An int input kept between MinValue and MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }

        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        /// <summary>
        /// NumericUpDown always shows its arrows whatever ShowUpDown holds, unlike DotNetBar's
        /// IntegerInput, where false hides them.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        public eHorizontalAlignment InputHorizontalAlignment
        {
            get { return Alignment.Of(TextAlign); }
            set { TextAlign = Alignment.Of(value); }
        }
    }

    /// <summary>An IP address typed as text; Value is the text.</summary>
    public class IpAddressInput : TextBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The typed text while it is a full dotted IPv4 address, else empty: the control takes no other.</summary>
        public string Value
        {
            get { var parts = Text.Split('.'); return parts.Length == 4 && parts.All(p => byte.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out _)) ? Text : string.Empty; }
            set { Text = value; }
        }
        public bool AutoOverwrite { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        public eHorizontalAlignment InputHorizontalAlignment
        {
            get { return Alignment.Of(TextAlign); }
            set { TextAlign = Alignment.Of(value); }
        }
    }
}
