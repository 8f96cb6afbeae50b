/*
 * Lets the user pick an advert effect type from a combo box and, for most types, one animated
 * preview from a flow panel below it. Each type's preview boxes are built once in the constructor
 * from a fixed image set. ChangeEffect swaps them into the flow panel, stopping the old set and
 * starting the new one. Combo changes, the full-flow check box and box selections all feed the
 * shared state EffectType, _currentItems and _selectedItem, and listeners learn of changes through
 * EffectChanged. EffectItem pairs each combo entry's caption with its effect type.
 */
using log4net;
using DevComponents.Instrumentation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MPlayer;
using MPlayer.Controls.Items;
using MPlayer.Common;
using MPlayer.Properties;

using DevComponents.DotNetBar.ScrollBar;
using DevComponents.DotNetBar.Controls;

namespace MPlayer.Panels
{
    public class EffectEditPanel : EditGroupPanel
    {
        #region 효과 선언

        /// <summary>
        /// One preview set per image array below, each built by makeAnimateItem in
        /// InitializeControl; ChangeEffect maps Animation, View, Scroll, Char, Zoom, Color and
        /// Effect3D onto sets 00 to 06 in that order.
        /// </summary>
        protected AnimateBoxItem[] _effectAniBoxs_00;
        protected AnimateBoxItem[] _effectAniBoxs_01;
        protected AnimateBoxItem[] _effectAniBoxs_02;
        protected AnimateBoxItem[] _effectAniBoxs_03;
        protected AnimateBoxItem[] _effectAniBoxs_04;
        protected AnimateBoxItem[] _effectAniBoxs_05;
        protected AnimateBoxItem[] _effectAniBoxs_06;
        protected AnimateBoxItem[] _effectAniBoxs_07;

        #endregion

        #region 이벤트 선언

        /// <summary>
        /// Raised by OnEffectChanged and whenever CurrentItem is set to a box; setting CurrentItem
        /// to null raises nothing.
        /// </summary>
        public event EventHandler EffectChanged;

        #endregion

        #region 속성 선언

        /// <summary>
        /// Position of the selected preview within the current type's set, or -1 when no box is
        /// selected, as after switching to Auto or None.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int EffectIndex => CurrentItem?.Index ?? -1;

        /// <summary>
        /// Setting a box raises EffectChanged, but setting null clears silently, so code that must
        /// tell listeners about a clear calls OnEffectChanged itself, as ChangeEffect does for Auto
        /// and None.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AnimateBoxItem CurrentItem
        {
            get { return _selectedItem; }
            set {
                _selectedItem = value;
                if (_selectedItem != null) EffectChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads and writes the check box directly; a change in its checked state runs SetFullFlow
        /// through the handler wired in InitializeControl.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsFullFlow
        {
            get { return chkFullFlow.Checked; }
            set { chkFullFlow.Checked = value; }
        }

        /// <summary>
        /// The set currently shown in flpEffect, or null when the type has no previews.
        /// </summary>
        protected AnimateBoxItem[] _currentItems;
        protected AnimateBoxItem _selectedItem;

        /// <summary>
        /// Assigned only inside ChangeEffect, before its switch, so it already holds the new type
        /// when OnEffectChanged raises EffectChanged for Auto or None.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EffectService.Type EffectType { get; internal set; } = EffectService.Type.Auto;

        /// <summary>
        /// Read only while the boxes are built in the constructor, so changing it afterwards does
        /// not resize existing previews.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Size PreviewSize { get; set; } = new Size(86, 32);

        /// <summary>
        /// The eight image arrays hold 50, 6, 4, 3, 4, 2, 1 and 1 images; each box's Index is its
        /// position in its array, so the View set's indexes run 0 to 5.
        /// </summary>
        protected Image[] _imgEffect00 = new Image[] {
                Resources.EFFECT_0000,
                Resources.EFFECT_0001,
                Resources.EFFECT_0002,
                Resources.EFFECT_0003,
                Resources.EFFECT_0004,
                Resources.EFFECT_0005,
                Resources.EFFECT_0006,
                Resources.EFFECT_0007,
                Resources.EFFECT_0008,
                Resources.EFFECT_0009,
                Resources.EFFECT_0010,
                Resources.EFFECT_0011,
                Resources.EFFECT_0012,
                Resources.EFFECT_0013,
                Resources.EFFECT_0014,
                Resources.EFFECT_0015,
                Resources.EFFECT_0016,
                Resources.EFFECT_0017,
                Resources.EFFECT_0018,
                Resources.EFFECT_0019,
                Resources.EFFECT_0020,
                Resources.EFFECT_0021,
                Resources.EFFECT_0022,
                Resources.EFFECT_0023,
                Resources.EFFECT_0024,
                Resources.EFFECT_0025,
                Resources.EFFECT_0026,
                Resources.EFFECT_0027,
                Resources.EFFECT_0028,
                Resources.EFFECT_0029,
                Resources.EFFECT_0030,
                Resources.EFFECT_0031,
                Resources.EFFECT_0032,
                Resources.EFFECT_0033,
                Resources.EFFECT_0034,
                Resources.EFFECT_0035,
                Resources.EFFECT_0036,
                Resources.EFFECT_0037,
                Resources.EFFECT_0038,
                Resources.EFFECT_0039,
                Resources.EFFECT_0040,
                Resources.EFFECT_0041,
                Resources.EFFECT_0042,
                Resources.EFFECT_0043,
                Resources.EFFECT_0044,
                Resources.EFFECT_0045,
                Resources.EFFECT_0046,
                Resources.EFFECT_0047,
                Resources.EFFECT_0048,
                Resources.EFFECT_0049,
        };
        protected Image[] _imgEffect01 = new Image[] {
                Resources.EFFECT_0100,
                Resources.EFFECT_0101,
                Resources.EFFECT_0102,
                Resources.EFFECT_0103,
                Resources.EFFECT_0104,
                Resources.EFFECT_0105,
        };
        protected Image[] _imgEffect02 = new Image[] {
                Resources.EFFECT_0200,
                Resources.EFFECT_0201,
                Resources.EFFECT_0202,
                Resources.EFFECT_0203,
        };
        protected Image[] _imgEffect03 = new Image[] {
                Resources.EFFECT_0300,
                Resources.EFFECT_0301,
                Resources.EFFECT_0302,
        };
        protected Image[] _imgEffect04 = new Image[] {
                Resources.EFFECT_0400,
                Resources.EFFECT_0401,
                Resources.EFFECT_0402,
                Resources.EFFECT_0403,
        };
        protected Image[] _imgEffect05 = new Image[] {
                Resources.EFFECT_0500,
                Resources.EFFECT_0501,
        };
        protected Image[] _imgEffect06 = new Image[] {
                Resources.EFFECT_0600,
        };
        protected Image[] _imgEffect07 = new Image[] {
                Resources.EFFECT_0700,
        };

        #endregion

        public EffectEditPanel()
            : base()
        {
            // InitializeComponent must run first, since the next two calls use cmbEffect,
            // chkFullFlow and lblEffect, which it creates.
            InitializeComponent();
            InitializeControl();
            InitializeLocale();
        }

        #region 초기화 함수

        private void InitializeControl()
        {
            // Each set gets its own box instances, all sized to PreviewSize and wired to
            // selectItem.
            _effectAniBoxs_00 = makeAnimateItem(_imgEffect00);
            _effectAniBoxs_01 = makeAnimateItem(_imgEffect01);
            _effectAniBoxs_02 = makeAnimateItem(_imgEffect02);
            _effectAniBoxs_03 = makeAnimateItem(_imgEffect03);
            _effectAniBoxs_04 = makeAnimateItem(_imgEffect04);
            _effectAniBoxs_05 = makeAnimateItem(_imgEffect05);
            _effectAniBoxs_06 = makeAnimateItem(_imgEffect06);
            _effectAniBoxs_07 = makeAnimateItem(_imgEffect07);

            // Entry order fixes the combo indexes, Auto at 0 through None at 8; SetEffect finds
            // entries by type, not by position.
            cmbEffect.Items.Clear();
            cmbEffect.Items.Add(new EffectItem(Resources.EffectAuto, EffectService.Type.Auto));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectAnimation, EffectService.Type.Animation));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectView, EffectService.Type.View));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectScroll, EffectService.Type.Scroll));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectChar, EffectService.Type.Char));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectZoom, EffectService.Type.Zoom));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectColor, EffectService.Type.Color));
            cmbEffect.Items.Add(new EffectItem(Resources.Effect3D, EffectService.Type.Effect3D));
            cmbEffect.Items.Add(new EffectItem(Resources.EffectNone, EffectService.Type.None));

            // events...
            cmbEffect.SelectedIndexChanged += (s, e) => UpdateEffect();
            chkFullFlow.CheckedChanged += (s, e) => SetFullFlow();

            // This sets cmbEffect.SelectedIndex to 0, raising the handler just wired; because
            // EffectType already starts as Auto, both resulting ChangeEffect calls take the
            // unchanged branch and show no previews.
            SetEffect(EffectService.Type.Auto);
        }

        private void InitializeLocale()
        {
            Caption = Resources.BarAdvertEffect;
            lblEffect.Text = Resources.Effect;
            chkFullFlow.Text = Resources.EffectFullFlow;
        }

        #region Animation box...

        /// <summary>
        /// Returns null for a null or empty array, otherwise one box per image with Index set to
        /// its position; ChangeEffect treats a null set like an empty one.
        /// </summary>
        private AnimateBoxItem[] makeAnimateItem(Image[] images)
        {
            AnimateBoxItem[] items = null;

            if (images != null && images.Length > 0)
            {
                items = new AnimateBoxItem[images.Length];
                for (int i = 0; i < images.Length; i++)
                {
                    AnimateBoxItem item = new AnimateBoxItem
                    {
                        Image = images[i],
                        Width = PreviewSize.Width,
                        Height = PreviewSize.Height,
                        Index = i
                    };
                    item.SelectChanged += (s, e) => selectItem(s as AnimateBoxItem);
                    items[i] = item;
                }
            }

            return items;
        }

        #endregion

        #endregion

        #region Control event handler...

        /// <summary>
        /// Runs on every combo selection change and forwards the chosen entry's type to
        /// ChangeEffect; any exception goes to Exceptions.ExceptionInfo instead of escaping into
        /// the combo's event.
        /// </summary>
        private void UpdateEffect()
        {
            try
            {
                if (cmbEffect.SelectedIndex >= 0)
                {
                    EffectItem item = cmbEffect.Items[cmbEffect.SelectedIndex] as EffectItem;
                    if (item != null)
                    {
                        ChangeEffect(item.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
            }
        }

        /// <summary>
        /// Checking forces the Scroll type first and only then disables the combo and flow panel;
        /// the order matters because ChangeEffect re-enables flpEffect when it shows a set, and the
        /// lines below must come last. Unchecking only re-enables the controls and keeps the
        /// current type, and either way listeners are told through OnEffectChanged.
        /// </summary>
        private void SetFullFlow()
        {
            // Scroll effect...
            if (chkFullFlow.Checked)
            {
                SetEffect(EffectService.Type.Scroll);
            }
            cmbEffect.Enabled = !chkFullFlow.Checked;
            flpEffect.Enabled = !chkFullFlow.Checked;

            OnEffectChanged();
        }

        #endregion

        #region 이펙트 변경 함수

        /// <summary>
        /// Starts every box of the current set; ChangeEffect calls it just before adding the set to
        /// the flow panel.
        /// </summary>
        private void startAnimate()
        {
            if (_currentItems != null)
            {
                foreach (AnimateBoxItem item in _currentItems)
                {
                    item.Start();
                }
            }
        }

        /// <summary>
        /// Clears selection and stops every box of the set being replaced; the boxes stay alive for
        /// reuse and are released only in Dispose.
        /// </summary>
        private void stopAnimate()
        {
            if (_currentItems != null)
            {
                foreach (AnimateBoxItem item in _currentItems)
                {
                    item.IsSelected = false;
                    item.Stop();
                }
            }
        }

        /// <summary>
        /// When the type differs, the flow panel is emptied, the old set stopped, and the new set
        /// started, added and given its first box as selection; layout is suspended around this and
        /// resumed in finally even if a step throws. For the same type it only reselects the first
        /// box. Example: going from Auto to Zoom stops nothing, shows the four Zoom boxes and marks
        /// box 0.
        /// </summary>
        private void ChangeEffect(EffectService.Type type)
        {
            if (EffectType != type)
            {
                try
                {
                    flpEffect.SuspendLayout();

                    flpEffect.Controls.Clear();
                    stopAnimate();

                    EffectType = type;
                    switch (EffectType)
                    {
                        // Auto and None have no previews; CurrentItem is cleared silently, so
                        // OnEffectChanged is called here to notify listeners.
                        case EffectService.Type.Auto:
                        case EffectService.Type.None:
                            _currentItems = null;
                            CurrentItem = null;
                            OnEffectChanged();
                            break;

                        case EffectService.Type.Animation:
                            _currentItems = _effectAniBoxs_00;
                            break;

                        case EffectService.Type.View:
                            _currentItems = _effectAniBoxs_01;
                            break;

                        case EffectService.Type.Scroll:
                            _currentItems = _effectAniBoxs_02;
                            break;

                        case EffectService.Type.Char:
                            _currentItems = _effectAniBoxs_03;
                            break;

                        case EffectService.Type.Zoom:
                            _currentItems = _effectAniBoxs_04;
                            break;

                        case EffectService.Type.Color:
                            _currentItems = _effectAniBoxs_05;
                            break;

                        case EffectService.Type.Effect3D:
                            _currentItems = _effectAniBoxs_06;
                            break;
                    }

                    // The null-conditional length is null for Auto and None, so the comparison is
                    // false and the else branch disables the panel.
                    if (_currentItems?.Length > 0)
                    {
                        startAnimate();
                        flpEffect.Controls.AddRange(_currentItems);
                        flpEffect.Enabled = true;
                        _currentItems[0].IsSelected = true;
                    }
                    else
                    {
                        flpEffect.Enabled = false;
                    }
                }
                finally
                {
                    flpEffect.ResumeLayout();
                }
            }
            else
            {
                // Choosing the same type again resets the choice to the first box without
                // rebuilding the panel.
                if (_currentItems?.Length > 0)
                {
                    _currentItems[0].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Raises EffectChanged only while the combo has a selected EffectItem entry; an
        /// out-of-range index is passed to Exceptions.ExceptionInfo rather than thrown.
        /// </summary>
        protected void OnEffectChanged()
        {
            try
            {
                if (cmbEffect.SelectedIndex >= 0)
                {
                    if (cmbEffect.Items[cmbEffect.SelectedIndex] is EffectItem)
                    {
                        EffectChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                Exceptions.ExceptionInfo(ex);
            }
        }

        #endregion

        #region Select control...

        /// <summary>
        /// 이펙트를 변경합니다.
        /// </summary>
        public void SetEffect(EffectService.Type type, int index = 0)
        {
            // Selecting the matching entry raises UpdateEffect, which swaps the set when the index
            // changed; the explicit ChangeEffect call then takes the unchanged branch and
            // reselects box 0. Example: SetEffect(Scroll, 2) selects entry 3, shows the four
            // Scroll boxes and, below, marks box 2.
            foreach (object entry in cmbEffect.Items)
            {
                EffectItem item = entry as EffectItem;
                if (item != null && item.Value == type)
                {
                    cmbEffect.SelectedIndex = cmbEffect.Items.IndexOf(item);
                    ChangeEffect(type);
                }
            }

            // An index outside the current set is ignored, and with no set the comparison against
            // a null length is false, so nothing is marked for Auto or None.
            if (index >= 0 && index < _currentItems?.Length) _currentItems[index].IsSelected = true;
        }

        /// <summary>
        /// Deselects every box of the current set and clears CurrentItem without raising
        /// EffectChanged; _currentItems must be non-null here.
        /// </summary>
        protected void clearSelect()
        {
            foreach (AnimateBoxItem item in _currentItems)
            {
                item.IsSelected = false;
            }
            CurrentItem = null;
        }

        /// <summary>
        /// Runs when any box raises SelectChanged: a different current box is deselected and
        /// dropped, then the sender becomes current if it reports itself selected, which raises
        /// EffectChanged through CurrentItem. Example: with box 1 current, selecting box 3
        /// deselects box 1 and makes box 3 current; if the current box itself turns unselected, it
        /// stays CurrentItem.
        /// </summary>
        protected void selectItem(AnimateBoxItem aniBox)
        {
            if ((CurrentItem != null) && (CurrentItem != aniBox))
            {
                CurrentItem.IsSelected = false;
                CurrentItem = null;
            }

            if (aniBox?.IsSelected == true) CurrentItem = aniBox;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Only the shown preview set sits in the flow panel; every set is disposed here.
            if (disposing)
            {
                foreach (var set in new[] { _effectAniBoxs_00, _effectAniBoxs_01, _effectAniBoxs_02, _effectAniBoxs_03, _effectAniBoxs_04, _effectAniBoxs_05, _effectAniBoxs_06, _effectAniBoxs_07 })
                    if (set != null) foreach (var box in set) box.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContainer = new DevComponents.DotNetBar.PanelEx();
            this.flpEffect = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbEffect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblEffect = new DevComponents.DotNetBar.LabelX();
            this.chkFullFlow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // pnlContainer
            this.pnlContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlContainer.Controls.Add(this.chkFullFlow);
            this.pnlContainer.Controls.Add(this.flpEffect);
            this.pnlContainer.Controls.Add(this.cmbEffect);
            this.pnlContainer.Controls.Add(this.lblEffect);
            this.pnlContainer.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 32);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(400, 128);
            this.pnlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContainer.Style.GradientAngle = 90;
            this.pnlContainer.TabIndex = 1;
            // flpEffect
            this.flpEffect.AllowDrop = true;
            this.flpEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.flpEffect.AutoScroll = true;
            this.flpEffect.BackColor = System.Drawing.SystemColors.Window;
            this.flpEffect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpEffect.Location = new System.Drawing.Point(6, 36);
            this.flpEffect.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.flpEffect.Name = "flpEffect";
            this.flpEffect.Size = new System.Drawing.Size(388, 86);
            this.flpEffect.TabIndex = 4;
            // cmbEffect
            this.cmbEffect.DisplayMember = "Text";
            this.cmbEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEffect.FormattingEnabled = true;
            this.cmbEffect.ItemHeight = 15;
            this.cmbEffect.Location = new System.Drawing.Point(87, 6);
            this.cmbEffect.Name = "cmbEffect";
            this.cmbEffect.Size = new System.Drawing.Size(121, 21);
            this.cmbEffect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbEffect.TabIndex = 1;
            // lblEffect
            this.lblEffect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEffect.Location = new System.Drawing.Point(6, 6);
            this.lblEffect.Name = "lblEffect";
            this.lblEffect.Size = new System.Drawing.Size(75, 21);
            this.lblEffect.TabIndex = 0;
            this.lblEffect.Text = "Effect";
            this.lblEffect.TextAlignment = System.Drawing.StringAlignment.Center;
            // chkFullFlow
            this.chkFullFlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFullFlow.Location = new System.Drawing.Point(247, 6);
            this.chkFullFlow.Name = "chkFullFlow";
            this.chkFullFlow.Size = new System.Drawing.Size(100, 21);
            this.chkFullFlow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkFullFlow.TabIndex = 5;
            this.chkFullFlow.Text = "Full flow";
            // EffectEditPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.MinimumSize = new System.Drawing.Size(400, 160);
            this.Name = "EffectEditPanel";
            this.Size = new System.Drawing.Size(400, 160);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private DevComponents.DotNetBar.PanelEx pnlContainer;
        private DevComponents.DotNetBar.LabelX lblEffect;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEffect;
        private System.Windows.Forms.FlowLayoutPanel flpEffect;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFullFlow;

        #endregion

    }

    /// <summary>
    /// Combo entry pairing a localized caption with its effect type; ToString returns Name so the
    /// entry displays as its caption.
    /// </summary>
    public class EffectItem
    {
        public string Name { get; internal set; }
        public EffectService.Type Value { get; internal set; }

        public EffectItem(string name, EffectService.Type value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
