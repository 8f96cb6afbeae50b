// Stand-in for the DevComponents DotNetBar library: items of bars and menus, and commands.
// Each item is shown through a Windows Forms ToolStripItem.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A list of items that tells its owner of each item put in or taken out.</summary>
    public class ItemCollection : Collection<BaseItem>
    {
        internal Action<BaseItem, int> Inserted = (item, index) => { };
        internal Action<BaseItem> Removed = item => { };

        public void AddRange(BaseItem[] items) { foreach (var item in items) Add(item); }

        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); Inserted(item, index); }
        protected override void RemoveItem(int index) { var item = this[index]; base.RemoveItem(index); Removed(item); }
        protected override void ClearItems() { var items = this.ToList(); base.ClearItems(); items.ForEach(Removed); }

        /// <summary>Puts the items' views into a ToolStrip list, a separator before each item that begins a group.</summary>
        internal static ItemCollection Into(Func<ToolStripItemCollection> target)
        {
            var items = new ItemCollection();
            items.Inserted = (item, index) => { item.Owner = target(); item.Owner.Add(item.View); item.PlaceSeparator(); };
            items.Removed = item => { item.Owner?.Remove(item.View); if (item.Separator != null) item.Owner?.Remove(item.Separator); item.Owner = null; item.Separator = null; };
            return items;
        }
    }

    /// <summary>An item of a bar or list; lists show it by its ToString, not as a component reference.</summary>
    [TypeConverter(typeof(TypeConverter))]
    public class BaseItem : Component
    {
        internal ToolStripItem Separator;
        internal ToolStripItemCollection Owner;
        bool beginGroup;

        public BaseItem() { View = CreateView(); View.Click += (s, e) => OnClick(); }

        internal ToolStripItem View { get; }

        internal protected virtual ToolStripItem CreateView() => new ToolStripLabel();

        public event EventHandler Click;

        protected virtual void OnClick() { Click?.Invoke(this, EventArgs.Empty); }

        public string Name { get { return View.Name; } set { View.Name = value; } }
        public virtual string Text { get { return View.Text; } set { View.Text = value; } }
        public object Tag { get; set; }
        public virtual Image Image { get { return View.Image; } set { View.Image = value; } }
        public bool Enabled { get { return View.Enabled; } set { View.Enabled = value; } }
        public eItemAlignment ItemAlignment { get { return View.Alignment == ToolStripItemAlignment.Right ? eItemAlignment.Far : eItemAlignment.Near; } set { View.Alignment = value == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left; } }
        public bool GlobalItem { get; set; }
        public string Tooltip { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
        public virtual bool Stretch { get; set; }

        /// <summary>Visible as set, whether or not the item's bar is shown now.</summary>
        public bool Visible
        {
            get { return View.Available; }
            set { View.Available = value; if (Separator != null) Separator.Available = value; }
        }

        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; PlaceSeparator(); }
        }

        internal void PlaceSeparator()
        {
            if (!beginGroup || Owner == null || Separator != null) return;
            Separator = new ToolStripSeparator { Available = View.Available };
            Owner.Insert(Owner.IndexOf(View), Separator);
        }

        /// <summary>This item and the items under it.</summary>
        internal virtual IEnumerable<BaseItem> AllItems() { yield return this; }
    }

    /// <summary>Runs the handler given to it; the buttons that carry it show its Text, Image and Visible.</summary>
    public class Command : Component
    {
        readonly EventHandler executed;
        string text;
        Image image;
        bool visible = true;

        public Command(EventHandler executed) { this.executed = executed; }
        public Command(IContainer container, EventHandler executed) : this(executed) { container?.Add(this); }

        internal event EventHandler Changed;

        public string Text { get { return text; } set { text = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public void Execute() { Execute(this); }
        internal void Execute(object sender) { executed?.Invoke(sender, EventArgs.Empty); }
    }

    public class ButtonItem : BaseItem
    {
        Command command;

        public ButtonItem() { SubItems = ItemCollection.Into(() => Menu.DropDownItems); }
        public ButtonItem(string name, string text) : this() { Name = name; Text = text; }

        ToolStripMenuItem Menu => (ToolStripMenuItem)View;

        // A button that does not fit its bar goes to the bar's overflow, as in a bar.
        internal protected override ToolStripItem CreateView() => new ToolStripMenuItem { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, Overflow = ToolStripItemOverflow.AsNeeded };

        public ItemCollection SubItems { get; }

        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();

        public bool AutoExpandOnClick { get; set; }

        public eButtonStyle ButtonStyle { get; set; }

        public eImagePosition ImagePosition
        {
            get { return View.TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : eImagePosition.Left; }
            set { View.TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText; }
        }

        public Command Command
        {
            get { return command; }
            set
            {
                if (command != null) command.Changed -= CommandChanged;
                command = value;
                if (command != null) { command.Changed += CommandChanged; CommandChanged(command, EventArgs.Empty); }
            }
        }

        void CommandChanged(object sender, EventArgs e)
        {
            if (command.Text != null) Text = command.Text;
            if (command.Image != null) Image = command.Image;
            Visible = command.Visible;
        }

        protected override void OnClick()
        {
            base.OnClick();
            command?.Execute(this);
        }

        /// <summary>Runs the item as a click does.</summary>
        internal void Run() { if (View.Enabled) OnClick(); }

        internal override IEnumerable<BaseItem> AllItems() => base.AllItems().Concat(SubItems.SelectMany(i => i.AllItems()));
    }

    public class LabelItem : BaseItem
    {
        internal protected override ToolStripItem CreateView() => new ToolStripStatusLabel();

        public override bool Stretch { get { return ((ToolStripStatusLabel)View).Spring; } set { ((ToolStripStatusLabel)View).Spring = value; } }
        public int Width { get { return View.Width; } set { View.AutoSize = false; View.Width = value; } }
        public Color ForeColor { get { return View.ForeColor; } set { View.ForeColor = value; } }

        public StringAlignment TextAlignment
        {
            get { return TextAlignments.Of(View.TextAlign); }
            set { View.TextAlign = TextAlignments.Of(value); }
        }
    }

    public class ProgressBarItem : BaseItem
    {
        internal protected override ToolStripItem CreateView() => new ToolStripProgressBar();

        ToolStripProgressBar Bar => (ToolStripProgressBar)View;

        public ElementStyle BackStyle { get; } = new ElementStyle();
        public float ChunkGradientAngle { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        public int Width { get { return View.Width; } set { View.AutoSize = false; View.Width = value; } }
        public int Value { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value)); } }
        public int Minimum { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
        public int Maximum { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
    }

    /// <summary>A track bar with its text beside it.</summary>
    public class SliderItem : BaseItem
    {
        TrackBar track;
        Label label;

        internal protected override ToolStripItem CreateView()
        {
            track = new TrackBar { AutoSize = false, Height = 20, Width = 120, TickStyle = TickStyle.None };
            label = new Label { AutoSize = true, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleLeft };
            var panel = new Panel { Width = 170, Height = 20, BackColor = Color.Transparent };
            track.Dock = DockStyle.Fill;
            panel.Controls.Add(track);
            panel.Controls.Add(label);
            track.ValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
            return new ToolStripControlHost(panel) { AutoSize = false, Width = 170 };
        }

        public event EventHandler ValueChanged;

        public override string Text { get { return label.Text; } set { label.Text = value; } }
        /// <summary>
        /// The label stays docked at the right whatever LabelPosition holds, unlike DotNetBar,
        /// which puts it on the side given.
        /// </summary>
        public eSliderLabelPosition LabelPosition { get; set; }
        public int Minimum { get { return track.Minimum; } set { track.Minimum = value; } }
        public int Maximum { get { return track.Maximum; } set { track.Maximum = value; } }
        public int Step { get { return track.SmallChange; } set { track.SmallChange = value; track.LargeChange = value; } }
        public int Value { get { return track.Value; } set { track.Value = Math.Max(track.Minimum, Math.Min(track.Maximum, value)); } }
    }

    /// <summary>A docked panel of a Bar: its Control, with its Text as the caption.</summary>
    public class DockContainerItem : BaseItem
    {
        Control control;

        internal event EventHandler Changed;

        public override string Text { get { return base.Text; } set { base.Text = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (control is PanelDockContainer panel) panel.DockContainerItem = this;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class ListBoxItem : BaseItem
    {
        public bool IsSelected { get; set; }
        public override string ToString() => Text;
    }

    public class ComboBoxItem : BaseItem
    {
        public override string ToString() => Text;
    }

    /// <summary>Turns a shortcut into its keys: eShortcut.CtrlShiftS is Control, Shift and S.</summary>
    internal static class Shortcut
    {
        public static Keys ToKeys(eShortcut shortcut)
        {
            string name = shortcut.ToString();
            Keys keys = Keys.None;
            foreach (var modifier in new[] { Tuple.Create("Ctrl", Keys.Control), Tuple.Create("Shift", Keys.Shift), Tuple.Create("Alt", Keys.Alt) })
            {
                if (name.StartsWith(modifier.Item1) && name.Length > modifier.Item1.Length) { keys |= modifier.Item2; name = name.Substring(modifier.Item1.Length); }
            }
            name = name == "Ins" ? "Insert" : name == "Del" ? "Delete" : name;
            return keys | (Keys)Enum.Parse(typeof(Keys), name);
        }
    }
}
