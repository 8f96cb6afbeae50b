// Stand-in for the DevComponents DotNetBar library: forms, message boxes and tooltips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class OfficeForm : Form
    {
        /// <summary>
        /// EnableGlass is only held in this stub: the form keeps the standard Windows frame, unlike
        /// DotNetBar, which draws glass when it is set.
        /// </summary>
        public bool EnableGlass { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        /// <summary>
        /// The images are dropped here, and the longer overload also drops the visibility flags and
        /// size, unlike DotNetBar's SuperTooltipInfo, which keeps them all.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText; Color = color;
        }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color) { }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public eTooltipColor Color { get; set; }
    }

    /// <summary>Shows each control's BodyText as its tooltip.</summary>
    public class SuperTooltip : Component
    {
        readonly ToolTip tip = new ToolTip();

        public SuperTooltip(IContainer container) { container?.Add(this); }
        public SuperTooltip() { }

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }

        /// <summary>
        /// Only the body text reaches the plain ToolTip, so header, footer and colour never show,
        /// unlike DotNetBar, which draws all three.
        /// </summary>
        public void SetSuperTooltip(Control control, SuperTooltipInfo info) { tip.SetToolTip(control, info?.BodyText); }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : OfficeForm
    {
        public string TitleText { get { return Text; } set { Text = value; } }
    }
}
