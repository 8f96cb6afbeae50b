/*
 * A WinForms panel for editing a clock's look. It has a scrollable list of background images,
 * three pickers for the hour, minute and second hand colors, and a transparency slider. Images
 * arrive through Add or AddRange and are wrapped in 64x64 AnimateBoxItem controls, whose selection
 * changes go through selectItem and are tracked in CurrentItem. getColor and getColocIndex convert
 * between picker positions and ClockColor values. Picker, slider and background changes raise
 * ClockChanged, and SetValue loads a ClockData into every control.
 */
using DevComponents.DotNetBar;
using MPlayer.Controls;
using MPlayer.Controls.Items;
using MPlayer.Data;
using MPlayer.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MPlayer.Panels
{
    public class ClockEditPanel : EditGroupPanel
    {
        public event EventHandler ClockChanged;
        /// <summary>
        /// One array is shared by all three pickers, so a given index means the same color in each.
        /// getColor and getColocIndex both depend on this order.
        /// </summary>
        protected ColorComboBoxItem[] _clockHandItem;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Int32 BackgroundIndex
        {
            // Returns -1 when no background is selected.
            get { return this.CurrentItem?.Index ?? -1; }
            set
            {
                // Out-of-range values, including the -1 the getter returns, clear the selection
                // instead of throwing.
                if (value < 0 || value >= _aniBoxs.Count)
                    SelectClear();
                else
                    _aniBoxs[value].IsSelected = true;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClockColor Hour
        {
            get { return getColor(cmbHourColor.SelectedIndex); }
            // A color missing from the list gives -1 from getColocIndex, and that -1 is assigned
            // to SelectedIndex unchanged.
            set { cmbHourColor.SelectedIndex = getColocIndex(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClockColor Minute
        {
            get { return getColor(cmbMinColor.SelectedIndex); }
            set { cmbMinColor.SelectedIndex = getColocIndex(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ClockColor Second
        {
            get { return getColor(cmbSecColor.SelectedIndex); }
            set { cmbSecColor.SelectedIndex = getColocIndex(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Byte Transparency
        {
            // The slider's Maximum is set to 255 in InitializeComponent, so the cast fits a byte.
            get { return (Byte)sldClockTransparency.Value; }
            set { sldClockTransparency.Value = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AnimateBoxItem CurrentItem { get; set; }

        private List<Image> _aniImages = new List<Image>();
        /// <summary>
        /// Holds the box controls, one per accepted image, in the same order as _aniImages.
        /// </summary>
        private List<AnimateBoxItem> _aniBoxs = new List<AnimateBoxItem>();

        public ClockEditPanel()
        {
            // This must run first, because InitializeLocale and InitializeControl use the controls
            // it creates.
            InitializeComponent();

            InitializeLocale();
            InitializeControl();
        }

        protected void InitializeLocale()
        {
            this.Caption = Resources.BarClockEdit;

            lblClockBkgnd.Text = Resources.ClockBkgnd;
            lblClockColor.Text = Resources.ClockHandColorLabel;
            lblHourColor.Text = Resources.ClockHourLabel;
            lblMinColor.Text = Resources.ClockMinLabel;
            lblSecColor.Text = Resources.ClockSecLabel;
            lblClockTransparency.Text = Resources.ClockTransparencyLabel;
        }

        protected void InitializeControl()
        {
            _clockHandItem = new[] {
                    new ColorComboBoxItem(ClockColor.Red) { Text = Resources.ClockColor_Red },
                    new ColorComboBoxItem(ClockColor.Orange) { Text = Resources.ClockColor_Orange },
                    new ColorComboBoxItem(ClockColor.Yellow) { Text = Resources.ClockColor_Yellow },
                    new ColorComboBoxItem(ClockColor.Green) { Text = Resources.ClockColor_Green },
                    new ColorComboBoxItem(ClockColor.Aqua) { Text = Resources.ClockColor_Aqua },
                    new ColorComboBoxItem(ClockColor.Blue) { Text = Resources.ClockColor_Blue },
                    new ColorComboBoxItem(ClockColor.Purple) { Text = Resources.ClockColor_Purple },
                    new ColorComboBoxItem(ClockColor.Pink) { Text = Resources.ClockColor_Pink }
                };

            cmbHourColor.Items = _clockHandItem;
            // The handlers ignore their own sender, so ClockChanged always reports the panel as
            // its sender.
            cmbHourColor.SelectedIndexChanged += (s, e) => OnClockChanged();
            cmbMinColor.Items = _clockHandItem;
            cmbMinColor.SelectedIndexChanged += (s, e) => OnClockChanged();
            cmbSecColor.Items = _clockHandItem;
            cmbSecColor.SelectedIndexChanged += (s, e) => OnClockChanged();

            sldClockTransparency.ValueChanged += (s, e) => OnClockChanged();
        }

        protected void OnClockChanged()
        {
            ClockChanged?.Invoke(this, EventArgs.Empty);
        }

        public void AddRange(Image[] images)
        {
            try
            {
                // Layout is suspended so the flow panel arranges its children once after the whole
                // batch. The finally block resumes layout even if images is null or Add throws.
                flpClock.SuspendLayout();

                foreach (var img in images)
                    Add(img);
            }
            finally
            {
                flpClock.ResumeLayout();
            }
        }

        public void Add(Image image)
        {
            // Null images are skipped, so they take no index.
            if (image == null)
                return;

            _aniImages.Add(image);
            // IndexOf finds the first match. If the same Image instance is added twice, both boxes
            // get the earlier index.
            var aniBox = new AnimateBoxItem() { Image = image, Index = _aniImages.IndexOf(image), Width = 64, Height = 64 };
            aniBox.SelectChanged += (s, e) => selectItem(s as AnimateBoxItem);

            _aniBoxs.Add(aniBox);
            flpClock.Controls.Add(aniBox);
        }

        protected void EnableAniBox(Boolean enable)
        {
            // Disables or enables each box as well as the container that holds them.
            _aniBoxs.ForEach(ab => ab.Enabled = enable);

            flpClock.Enabled = enable;
        }

        protected void SelectClear()
        {
            _aniBoxs.ForEach(ab => ab.IsSelected = false);
            this.CurrentItem = null;
        }

        protected void selectItem(AnimateBoxItem aniBox)
        {
            // Another box changing state first unselects the previous current box. Example: with
            // box 0 current, selecting box 2 unselects box 0, clears CurrentItem, then makes box 2
            // current and raises ClockChanged.
            if (this.CurrentItem != null && this.CurrentItem != aniBox)
            {
                this.CurrentItem.IsSelected = false;
                this.CurrentItem = null;
            }

            // A box that was just deselected does not become current and raises no event.
            if (aniBox?.IsSelected == true)
            {
                this.CurrentItem = aniBox;
                OnClockChanged();
            }
        }

        protected ClockColor getColor(Int32 index)
        {
            // Any index out of range, such as -1 for no selection, falls back to Red.
            if (index >= 0 && index < _clockHandItem.Length)
                return (ClockColor)_clockHandItem[index].ColorValue;

            return ClockColor.Red;
        }

        protected Int32 getColocIndex(ClockColor color)
        {
            // The pattern match only accepts items whose ColorValue is a boxed ClockColor. If no
            // item matches, the result is -1.
            return Array.FindIndex(_clockHandItem, i => i.ColorValue is ClockColor clockColor && clockColor == color);
        }

        public void SetValue(ClockData clockData)
        {
            // A null argument leaves every control as it is.
            if(clockData != null)
            {
                this.BackgroundIndex = clockData.Index;
                // The stored hand values are cast to ClockColor before lookup. A value not in the
                // list gives index -1.
                cmbHourColor.SelectedIndex = getColocIndex((ClockColor)clockData.Hour);
                cmbMinColor.SelectedIndex = getColocIndex((ClockColor)clockData.Minute);
                cmbSecColor.SelectedIndex = getColocIndex((ClockColor)clockData.Second);
                // Alpha goes straight to the slider, whose range is 0 to 255.
                sldClockTransparency.Value = clockData.Alpha;
            }
        }

        private IContainer components;
        private PanelEx pnlContainer;
        private LabelX lblClockBkgnd;
        private LabelX lblClockColor;
        private DevComponents.DotNetBar.Controls.Line line1;
        private LabelX lblSecColor;
        private LabelX lblMinColor;
        private LabelX lblHourColor;
        private ColorComboBox cmbSecColor;
        private ColorComboBox cmbMinColor;
        private ColorComboBox cmbHourColor;
        private FlowLayoutPanel flpClock;
        private LabelX lblClockTransparency;
        private DevComponents.DotNetBar.Controls.Slider sldClockTransparency;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed after the component container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Background images go on the left, a vertical line divides the panel, and labels, pickers
        /// and the slider sit on the right. The empty Items arrays set here are replaced in
        /// InitializeControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContainer = new PanelEx();
            this.lblClockTransparency = new LabelX();
            this.sldClockTransparency = new DevComponents.DotNetBar.Controls.Slider();
            this.flpClock = new FlowLayoutPanel();
            this.cmbSecColor = new ColorComboBox();
            this.cmbMinColor = new ColorComboBox();
            this.cmbHourColor = new ColorComboBox();
            this.lblSecColor = new LabelX();
            this.lblMinColor = new LabelX();
            this.lblHourColor = new LabelX();
            this.lblClockColor = new LabelX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.lblClockBkgnd = new LabelX();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.CanvasColor = SystemColors.Control;
            this.pnlContainer.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlContainer.Controls.Add(this.lblClockTransparency);
            this.pnlContainer.Controls.Add(this.sldClockTransparency);
            this.pnlContainer.Controls.Add(this.flpClock);
            this.pnlContainer.Controls.Add(this.cmbSecColor);
            this.pnlContainer.Controls.Add(this.cmbMinColor);
            this.pnlContainer.Controls.Add(this.cmbHourColor);
            this.pnlContainer.Controls.Add(this.lblSecColor);
            this.pnlContainer.Controls.Add(this.lblMinColor);
            this.pnlContainer.Controls.Add(this.lblHourColor);
            this.pnlContainer.Controls.Add(this.lblClockColor);
            this.pnlContainer.Controls.Add(this.line1);
            this.pnlContainer.Controls.Add(this.lblClockBkgnd);
            this.pnlContainer.DisabledBackColor = Color.Empty;
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Location = new Point(0, 32);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Padding = new Padding(3);
            this.pnlContainer.Size = new Size(495, 204);
            this.pnlContainer.Style.Alignment = StringAlignment.Center;
            this.pnlContainer.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.pnlContainer.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.pnlContainer.Style.Border = eBorderType.SingleLine;
            this.pnlContainer.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnlContainer.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnlContainer.Style.GradientAngle = 90;
            this.pnlContainer.TabIndex = 2;
            // 
            // lblClockTransparency
            // 
            this.lblClockTransparency.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClockTransparency.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblClockTransparency.Location = new Point(254, 118);
            this.lblClockTransparency.Name = "lblClockTransparency";
            this.lblClockTransparency.Size = new Size(97, 21);
            this.lblClockTransparency.TabIndex = 16;
            this.lblClockTransparency.Text = "Transparency";
            this.lblClockTransparency.TextAlignment = StringAlignment.Far;
            // 
            // sldClockTransparency
            // 
            this.sldClockTransparency.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sldClockTransparency.BackgroundStyle.CornerType = eCornerType.Square;
            this.sldClockTransparency.LabelWidth = 1;
            this.sldClockTransparency.Location = new Point(357, 116);
            this.sldClockTransparency.Maximum = 255;
            this.sldClockTransparency.Name = "sldClockTransparency";
            this.sldClockTransparency.Size = new Size(132, 23);
            this.sldClockTransparency.Style = eDotNetBarStyle.StyleManagerControlled;
            this.sldClockTransparency.TabIndex = 15;
            this.sldClockTransparency.Value = 0;
            // 
            // flpClock
            // 
            this.flpClock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flpClock.AutoScroll = true;
            this.flpClock.BackColor = SystemColors.Window;
            this.flpClock.BorderStyle = BorderStyle.FixedSingle;
            this.flpClock.Location = new Point(6, 35);
            this.flpClock.Name = "flpClock";
            this.flpClock.Size = new Size(226, 163);
            this.flpClock.TabIndex = 13;
            // 
            // cmbSecColor
            // 
            this.cmbSecColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbSecColor.DisplayMember = "Text";
            this.cmbSecColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbSecColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSecColor.FormattingEnabled = true;
            this.cmbSecColor.ItemHeight = 15;
            this.cmbSecColor.ItemMargin = new Padding(3, 1, 3, 2);
            this.cmbSecColor.Items = new ColorComboBoxItem[0];
            this.cmbSecColor.Location = new Point(357, 89);
            this.cmbSecColor.Name = "cmbSecColor";
            this.cmbSecColor.Size = new Size(132, 21);
            this.cmbSecColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbSecColor.TabIndex = 12;
            // 
            // cmbMinColor
            // 
            this.cmbMinColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbMinColor.DisplayMember = "Text";
            this.cmbMinColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbMinColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMinColor.FormattingEnabled = true;
            this.cmbMinColor.ItemHeight = 15;
            this.cmbMinColor.ItemMargin = new Padding(3, 1, 3, 2);
            this.cmbMinColor.Items = new ColorComboBoxItem[0];
            this.cmbMinColor.Location = new Point(357, 62);
            this.cmbMinColor.Name = "cmbMinColor";
            this.cmbMinColor.Size = new Size(132, 21);
            this.cmbMinColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbMinColor.TabIndex = 11;
            // 
            // cmbHourColor
            // 
            this.cmbHourColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbHourColor.DisplayMember = "Text";
            this.cmbHourColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbHourColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHourColor.FormattingEnabled = true;
            this.cmbHourColor.ItemHeight = 15;
            this.cmbHourColor.ItemMargin = new Padding(3, 1, 3, 2);
            this.cmbHourColor.Items = new ColorComboBoxItem[0];
            this.cmbHourColor.Location = new Point(357, 35);
            this.cmbHourColor.Name = "cmbHourColor";
            this.cmbHourColor.Size = new Size(132, 21);
            this.cmbHourColor.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbHourColor.TabIndex = 10;
            // 
            // lblSecColor
            // 
            this.lblSecColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSecColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblSecColor.Location = new Point(254, 89);
            this.lblSecColor.Name = "lblSecColor";
            this.lblSecColor.Size = new Size(97, 21);
            this.lblSecColor.TabIndex = 7;
            this.lblSecColor.Text = "Second";
            this.lblSecColor.TextAlignment = StringAlignment.Far;
            // 
            // lblMinColor
            // 
            this.lblMinColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblMinColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblMinColor.Location = new Point(254, 62);
            this.lblMinColor.Name = "lblMinColor";
            this.lblMinColor.Size = new Size(97, 21);
            this.lblMinColor.TabIndex = 6;
            this.lblMinColor.Text = "Minute";
            this.lblMinColor.TextAlignment = StringAlignment.Far;
            // 
            // lblHourColor
            // 
            this.lblHourColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblHourColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblHourColor.Location = new Point(254, 35);
            this.lblHourColor.Name = "lblHourColor";
            this.lblHourColor.Size = new Size(97, 21);
            this.lblHourColor.TabIndex = 5;
            this.lblHourColor.Text = "Hour";
            this.lblHourColor.TextAlignment = StringAlignment.Far;
            // 
            // lblClockColor
            // 
            this.lblClockColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClockColor.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblClockColor.Location = new Point(277, 6);
            this.lblClockColor.Name = "lblClockColor";
            this.lblClockColor.Size = new Size(127, 23);
            this.lblClockColor.TabIndex = 3;
            this.lblClockColor.Text = "Clock hands color";
            // 
            // line1
            // 
            this.line1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.line1.Location = new Point(238, 35);
            this.line1.Name = "line1";
            this.line1.Size = new Size(10, 163);
            this.line1.TabIndex = 2;
            this.line1.Text = "line1";
            this.line1.VerticalLine = true;
            // 
            // lblClockBkgnd
            // 
            this.lblClockBkgnd.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblClockBkgnd.Location = new Point(6, 6);
            this.lblClockBkgnd.Name = "lblClockBkgnd";
            this.lblClockBkgnd.Size = new Size(159, 23);
            this.lblClockBkgnd.TabIndex = 1;
            this.lblClockBkgnd.Text = "Clock Background";
            // 
            // ClockEditPanel
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Name = "ClockEditPanel";
            this.Size = new Size(495, 236);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
