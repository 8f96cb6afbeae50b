// Stand-in for the DevComponents DotNetBar library: style classes and enums. The app sets them;
// they keep the values and change little on screen.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Office2010, Office2016 }
    public enum eCornerType { Square, Rounded }
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground, Flat, Orange }
    public enum eColorSchemePart { None, PanelText, PanelBorder, PanelBackground, PanelBackground2, BarBackground, ItemText }
    public enum eShortcut { None, F1, F2, Ins, Del, CtrlZ, CtrlY, CtrlX, CtrlV, CtrlC, CtrlA, CtrlS, CtrlShiftS, CtrlO, CtrlN, AltF4 }
    public enum eImagePosition { Left, Top }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eBorderType { None, SingleLine }
    public enum eStyleBorderType { None, Solid }
    public enum eDockSide { None, Top }
    public enum eTooltipColor { Default, Gray }
    public enum eProgressItemType { Standard, Marquee }
    public enum eProgressBarItemColor { Normal, Error, Paused }
    public enum eGrabHandleStyle { None, Office2003, Caption, Single }
    public enum eMenuVisibility { VisibleAlways }
    public enum eStyleTextAlignment { Near, Center }
    public enum eStyle { Metro }
    public enum eSliderLabelPosition { Left, Right }
    public enum eBarType { Toolbar, StatusBar }
    public enum eTabStripAlignment { Top }
    public enum eDoubleClickBarBehavior { Default, None }
    public enum eLayoutType { Toolbar, DockContainer }
    public enum eItemAlignment { Near, Far }
    public enum eOrientation { Horizontal, Vertical }
    public enum eBackgroundImagePosition { Stretch, Tile }
    public enum eToastGlowColor { Blue }
    public enum eToastPosition { BottomCenter }

    /// <summary>Look of an element; kept, not drawn.</summary>
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public Color TextColor { get; set; }
    }

    /// <summary>Maps a text alignment to the middle-row ContentAlignment and back.</summary>
    internal static class TextAlignments
    {
        public static StringAlignment Of(ContentAlignment value) => value == ContentAlignment.MiddleCenter ? StringAlignment.Center : value == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near;
        public static ContentAlignment Of(StringAlignment value) => value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
    }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look of a PanelEx; its background image is the panel's.</summary>
    public class ItemStyle
    {
        readonly System.Windows.Forms.Control owner;

        public ItemStyle(System.Windows.Forms.Control owner) { this.owner = owner; }

        public StringAlignment Alignment { get; set; }
        /// <summary>
        /// The colours, border, alignment and gradient angle are only held here, unlike DotNetBar,
        /// which paints the panel with them.
        /// </summary>
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }

        public Image BackgroundImage
        {
            get { return owner.BackgroundImage; }
            set { owner.BackgroundImage = value; }
        }

        public eBackgroundImagePosition BackgroundImagePosition
        {
            get { return owner.BackgroundImageLayout == System.Windows.Forms.ImageLayout.Tile ? eBackgroundImagePosition.Tile : eBackgroundImagePosition.Stretch; }
            set { owner.BackgroundImageLayout = value == eBackgroundImagePosition.Tile ? System.Windows.Forms.ImageLayout.Tile : System.Windows.Forms.ImageLayout.Stretch; }
        }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// ManagerStyle and MetroColorParameters are only held in this stub, unlike DotNetBar's
        /// StyleManager, which restyles the app's controls from them.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvas, Color baseColor) { CanvasColor = canvas; BaseColor = baseColor; }
        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

// Namespaces the app imports without using a type from them.
namespace DevComponents.DotNetBar.Rendering { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.ScrollBar { internal static class NamespaceMarker { } }
namespace DevComponents.Instrumentation { internal static class NamespaceMarker { } }
