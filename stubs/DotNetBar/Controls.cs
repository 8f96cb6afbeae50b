// Stand-in for the DevComponents DotNetBar library: buttons, labels, panels, lists and grid
// columns, built on the Windows Forms controls of the same kind.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A button; with SubItems and AutoExpandOnClick a click opens them as a menu.</summary>
    public class ButtonX : Button
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        readonly ToolTip tip = new ToolTip();
        string tooltip;

        public ButtonX() { SubItems = ItemCollection.Into(() => menu.Items); }

        public ItemCollection SubItems { get; }
        public bool AutoExpandOnClick { get; set; }
        /// <summary>
        /// ColorTable and Style are stored only: the button keeps the look of a Windows Forms
        /// Button, whereas DotNetBar's ButtonX paints itself from them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Tooltip { get { return tooltip; } set { tooltip = value; tip.SetToolTip(this, value); } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (AutoExpandOnClick && SubItems.Count > 0) menu.Show(this, new Point(0, Height));
        }
    }

    public class LabelX : Label
    {
        /// <summary>
        /// Kept but never drawn, here and on the other stub controls with an ElementStyle:
        /// DotNetBar paints the control's background and border from it, but these stubs keep the
        /// Windows Forms look.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public StringAlignment TextAlignment
        {
            get { return TextAlignments.Of(TextAlign); }
            set { TextAlign = TextAlignments.Of(value); }
        }
    }

    public class PanelEx : Panel
    {
        public PanelEx() { Style = new ItemStyle(this); }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ItemStyle Style { get; }
    }

    /// <summary>A panel shown by a Bar through its DockContainerItem.</summary>
    public class PanelDockContainer : PanelEx
    {
        public DockContainerItem DockContainerItem { get; internal set; }
    }

    public class ListBoxAdv : ListBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool AutoScroll { get; set; }
        public string CheckStateMember { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : PanelEx
    {
        public new ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>A combo box that draws its items' text itself when owner-drawn.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
        /// <summary>
        /// Stored only: pressing Enter behaves as in a plain TextBox, whereas DotNetBar's TextBoxX
        /// suppresses the beep when this is set.
        /// </summary>
        public bool PreventEnterBeep { get; set; }
        public bool AutoSelectAll { get; set; }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); if (AutoSelectAll) SelectAll(); }
    }

    /// <summary>A check box; CheckValue "Y" (or true) checks it.</summary>
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public object CheckValue
        {
            get { return Checked ? "Y" : "N"; }
            set { Checked = "Y".Equals(value) || true.Equals(value); }
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Stored only: the bar shows no text, whereas DotNetBar's ProgressBarX draws its text over
        /// the bar when this is set.
        /// </summary>
        public bool TextVisible { get; set; }

        public eProgressItemType ProgressType
        {
            get { return base.Style == ProgressBarStyle.Marquee ? eProgressItemType.Marquee : eProgressItemType.Standard; }
            set { base.Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous; }
        }
    }

    public class Slider : TrackBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Stored only: a TrackBar has no label area, whereas DotNetBar's Slider shows its Text in
        /// a label of this width beside the track.
        /// </summary>
        public int LabelWidth { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A line across the control, or down it with VerticalLine.</summary>
    public class Line : Control
    {
        public Line() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public bool VerticalLine { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(ForeColor))
            {
                if (VerticalLine) e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    /// <summary>A grid whose rows are those of its data: no row for adding one.</summary>
    public class DataGridViewX : DataGridView
    {
        public DataGridViewX() { AllowUserToAddRows = false; }
    }

    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn { }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public StringAlignment TextAlignment { get; set; }
    }

    public class BeforeCellPaintEventArgs : EventArgs
    {
        public BeforeCellPaintEventArgs(int rowIndex, int columnIndex) { RowIndex = rowIndex; ColumnIndex = columnIndex; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    /// <summary>
    /// A column of image buttons. BeforeCellPaint lets the caller set Enabled for a row before
    /// the row's button is drawn or clicked; Click tells of a click on an enabled button, with
    /// the row as the grid's current row.
    /// </summary>
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public DataGridViewButtonXColumn() { CellTemplate = new Cell(); }

        public Image Image { get; set; }
        public Size ImageFixedSize { get; set; }
        public bool Enabled { get; set; } = true;

        public event EventHandler Click;
        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        internal void Prepare(int row)
        {
            Enabled = true;
            BeforeCellPaint?.Invoke(this, new BeforeCellPaintEventArgs(row, Index));
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null) DataGridView.CellClick += (s, e) =>
            {
                if (e.ColumnIndex != Index || e.RowIndex < 0) return;
                Prepare(e.RowIndex);
                if (Enabled) Click?.Invoke(this, EventArgs.Empty);
            };
        }

        class Cell : DataGridViewButtonCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                var column = (DataGridViewButtonXColumn)OwningColumn;
                column.Prepare(rowIndex);
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                if (column.Image == null) return;
                var size = column.ImageFixedSize.IsEmpty ? column.Image.Size : column.ImageFixedSize;
                var bounds = new Rectangle(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2, size.Width, size.Height);
                if (column.Enabled) graphics.DrawImage(column.Image, bounds);
                else ControlPaint.DrawImageDisabled(graphics, column.Image, bounds.X, bounds.Y, cellStyle.BackColor);
            }
        }
    }

    /// <summary>
    /// A column that draws its cells' values (0 to 100) as progress bars. Before each cell is
    /// drawn, Value holds the cell's value and BeforeCellPaint lets the caller set Text and
    /// ColorTable for that row.
    /// </summary>
    public class DataGridViewProgressBarXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewProgressBarXColumn() { CellTemplate = new Cell(); }

        public int Value { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; }
        public eProgressBarItemColor ColorTable { get; set; }

        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        class Cell : DataGridViewTextBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                var column = (DataGridViewProgressBarXColumn)OwningColumn;
                int.TryParse(Convert.ToString(value), out int percent);
                column.Value = Math.Max(0, Math.Min(100, percent));
                column.Text = null;
                column.BeforeCellPaint?.Invoke(column, new BeforeCellPaintEventArgs(rowIndex, ColumnIndex));
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                var bar = Rectangle.Inflate(cellBounds, -3, -3);
                var color = column.ColorTable == eProgressBarItemColor.Error ? Color.IndianRed : column.ColorTable == eProgressBarItemColor.Paused ? Color.Goldenrod : Color.MediumSeaGreen;
                using (var brush = new SolidBrush(color))
                    graphics.FillRectangle(brush, bar.X, bar.Y, bar.Width * column.Value / 100, bar.Height);
                graphics.DrawRectangle(Pens.Gray, bar);
                if (column.TextVisible)
                    TextRenderer.DrawText(graphics, column.Text ?? column.Value + "%", cellStyle.Font, bar, cellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
