// Stand-in for the DevComponents DotNetBar library: bars, dock sites and the manager that lays
// the menu bar, tool bars, status bar and docked panels out on a form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A menu bar, tool bar or status bar showing its items on a ToolStrip, or, with
    /// LayoutType DockContainer, a docked panel under a caption.
    /// </summary>
    public class Bar : Control, ISupportInitialize
    {
        ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption };
        eLayoutType layoutType;
        eBarType barType;
        bool menuBar;

        public Bar()
        {
            Items = ItemCollection.Into(() => strip.Items);
            var inserted = Items.Inserted;
            Items.Inserted = (item, index) =>
            {
                inserted(item, index);
                if (item is DockContainerItem dock) { dock.Changed += (s, e) => UpdateDock(); UpdateDock(); }
            };
            Controls.Add(strip);
            Controls.Add(caption);
        }

        public ItemCollection Items { get; }

        /// <summary>Visible as set, whether or not the form is shown now.</summary>
        internal bool Wanted { get; private set; } = true;

        protected override void SetVisibleCore(bool value)
        {
            Wanted = value;
            base.SetVisibleCore(value);
        }

        public eLayoutType LayoutType
        {
            get { return layoutType; }
            set { layoutType = value; strip.Visible = value != eLayoutType.DockContainer; caption.Visible = value == eLayoutType.DockContainer; UpdateDock(); }
        }

        public eBarType BarType
        {
            get { return barType; }
            set { barType = value; if (value == eBarType.StatusBar) UseStrip(new StatusStrip { SizingGrip = false }); }
        }

        public bool MenuBar
        {
            get { return menuBar; }
            set { menuBar = value; if (value) UseStrip(new MenuStrip()); }
        }

        void UseStrip(ToolStrip next)
        {
            next.Dock = DockStyle.Fill;
            next.GripStyle = ToolStripGripStyle.Hidden;
            next.Visible = layoutType != eLayoutType.DockContainer;
            var items = strip.Items.Cast<ToolStripItem>().ToArray();
            strip.Items.Clear();
            next.Items.AddRange(items);
            foreach (var item in Items) item.Owner = next.Items;
            Controls.Remove(strip);
            strip.Dispose();
            strip = next;
            Controls.Add(strip);
        }

        void UpdateDock()
        {
            var dock = Items.OfType<DockContainerItem>().FirstOrDefault();
            if (dock == null || layoutType != eLayoutType.DockContainer) return;
            caption.Text = dock.Text;
            if (dock.Control == null) return;
            dock.Control.Dock = DockStyle.Fill;
            if (dock.Control.Parent != this) Controls.Add(dock.Control);
            dock.Control.BringToFront();
        }

        /// <summary>The height its items need on one line.</summary>
        internal Size PreferredStripSize => strip.GetPreferredSize(Size.Empty);

        public void RecalcLayout()
        {
            strip.PerformLayout();
            (Parent as DockSite)?.RecalcLayout();
        }

        public void BeginInit() { }
        public void EndInit() { UpdateDock(); }

        /// <summary>
        /// These settings are stored only: the bars in this stub cannot be dragged, floated,
        /// auto-hidden, tabbed or customized, all of which DotNetBar's Bar allows through them.
        /// </summary>
        public bool AntiAlias { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockDocument { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanHide { get; set; }
        public bool CanMove { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanUndock { get; set; }
        public bool CloseSingleTab { get; set; }
        public bool Stretch { get; set; }
        public int DockLine { get; set; }
        public int DockOffset { get; set; }
        public eDockSide DockSide { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public eDoubleClickBarBehavior DoubleClickBehavior { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class DocumentBaseContainer { }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height) { Bar = bar; Width = width; Height = height; }
        public Bar Bar { get; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer() : this(new DocumentBaseContainer[0], eOrientation.Horizontal) { }
        /// <summary>
        /// The documents are kept but never laid out: DockSite.OnLayout ignores this tree, whereas
        /// DotNetBar sizes and places docked bars from these containers.
        /// </summary>
        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation) { Documents = documents.ToList(); Orientation = orientation; }
        public List<DocumentBaseContainer> Documents { get; }
        public eOrientation Orientation { get; set; }
    }

    public class DocumentUIManager
    {
        readonly DockSite site;
        internal DocumentUIManager(DockSite site) { this.site = site; }

        public void SetBarWidth(Bar bar, int width)
        {
            bar.Width = width;
            site.RecalcLayout();
        }
    }

    /// <summary>
    /// An edge of a form holding bars: tool bars in rows by DockLine and DockOffset, or the first
    /// visible docked panel filling the site.
    /// </summary>
    public class DockSite : Control
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }

        public DocumentUIManager GetDocumentUIManager() => new DocumentUIManager(this);

        IEnumerable<Bar> Bars => Controls.OfType<Bar>().Where(b => b.Wanted);

        public void RecalcLayout() { PerformLayout(); Parent?.PerformLayout(); }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Only the first visible docked bar is shown, filling the site, and the others get
            // empty bounds; DotNetBar shows several docked bars in a site side by side or as tabs.
            var docked = Bars.FirstOrDefault(b => b.LayoutType == eLayoutType.DockContainer);
            if (docked != null)
            {
                foreach (var bar in Bars) bar.Bounds = bar == docked ? DisplayRectangle : Rectangle.Empty;
                return;
            }
            if (Dock != DockStyle.Top && Dock != DockStyle.Bottom || !Controls.OfType<Bar>().Any()) return;
            int y = 0;
            foreach (var line in Bars.GroupBy(b => b.DockLine).OrderBy(g => g.Key))
            {
                int x = 0, height = 0;
                var bars = line.OrderBy(b => b.DockOffset).ThenBy(b => Controls.GetChildIndex(b)).ToList();
                foreach (var bar in bars)
                {
                    var size = bar.PreferredStripSize;
                    int width = bar.Stretch && bars.Count == 1 ? Width : size.Width;
                    bar.Bounds = new Rectangle(x, y, width, size.Height);
                    x += width;
                    height = Math.Max(height, size.Height);
                }
                y += height;
            }
            if (Height != y) Height = y;
        }

        /// <summary>Writes the site's size and its bars' visibility to the element given.</summary>
        public void SaveLayout(XmlElement element)
        {
            element.SetAttribute("width", Width.ToString());
            element.SetAttribute("height", Height.ToString());
            foreach (var bar in Controls.OfType<Bar>())
            {
                var child = element.OwnerDocument.CreateElement("bar");
                child.SetAttribute("name", bar.Name);
                child.SetAttribute("visible", bar.Wanted.ToString());
                element.AppendChild(child);
            }
        }

        /// <summary>Reads back what SaveLayout wrote.</summary>
        public void LoadLayout(XmlElement element)
        {
            if (int.TryParse(element.GetAttribute("width"), out int width) && (Dock == DockStyle.Left || Dock == DockStyle.Right)) Width = width;
            if (int.TryParse(element.GetAttribute("height"), out int height) && (Dock == DockStyle.Top || Dock == DockStyle.Bottom)) Height = height;
            foreach (XmlElement child in element.SelectNodes("bar"))
            {
                var bar = Controls.OfType<Bar>().FirstOrDefault(b => b.Name == child.GetAttribute("name"));
                if (bar != null && bool.TryParse(child.GetAttribute("visible"), out bool visible)) bar.Visible = visible;
            }
            RecalcLayout();
        }
    }

    /// <summary>Holds a form's dock sites and runs the bar items whose shortcut is pressed.</summary>
    public class DotNetBarManager : Component
    {
        Form parentForm;

        public DotNetBarManager(IContainer container) { container?.Add(this); }

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string DefinitionName { get; set; }

        public Form ParentForm
        {
            get { return parentForm; }
            set
            {
                if (parentForm != null) parentForm.KeyDown -= Dispatch;
                parentForm = value;
                if (parentForm != null) { parentForm.KeyPreview = true; parentForm.KeyDown += Dispatch; }
            }
        }

        void Dispatch(object sender, KeyEventArgs e)
        {
            var sites = new[] { TopDockSite, BottomDockSite, LeftDockSite, RightDockSite, FillDockSite, ToolbarTopDockSite, ToolbarBottomDockSite, ToolbarLeftDockSite, ToolbarRightDockSite };
            var item = sites.Where(s => s != null).SelectMany(s => s.Controls.OfType<Bar>()).SelectMany(b => b.Items).SelectMany(i => i.AllItems())
                .OfType<ButtonItem>().FirstOrDefault(b => b.Visible && b.Shortcuts.Any(k => Shortcut.ToKeys(k) == e.KeyData));
            if (item == null) return;
            // Shortcuts meant for the control with the focus (copy, paste, delete …) stay with a text box.
            if (parentForm.ActiveControl is TextBoxBase && item.Shortcuts.Any(k => AutoDispatchShortcuts.Contains(k))) return;
            item.Run();
            e.Handled = e.SuppressKeyPress = true;
        }
    }
}
