/*
 * Hosts a custom Textbox inside a panel and re-raises its value, font-face and color changes as
 * this panel's own events. The textbox is created only when the control's handle is created, so
 * members that use _richTextBox without a null check need the handle first. At runtime, but not in
 * the designer, OnLoad loads the fonts from Preference into the textbox and hooks its events.
 * Subclasses can supply a different textbox through CreateTextBox and intercept events through the
 * virtual On methods.
 */
namespace MPlayer.Panels
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;

    using GarviRen.Controls;
    using GarviRen.Controls.Events;
    using MPlayer.Typeref;
    using MPlayer.Options;

    using DevComponents.DotNetBar;

    public partial class TextEditPanel : EditGroupPanel
    {
        #region Field

        protected string[] _typeArray;
        /// <summary>
        /// Null until OnHandleCreated runs; assigned from CreateTextBox.
        /// </summary>
        protected Textbox _richTextBox;

        public event EventHandler<LineValueChangedEventArgs> ValueChanged;
        public event EventHandler<FontIndexChangedEventArgs> FaceChanged;
        public event EventHandler<FontColorChangedEventArgs> ColorChanged;

        #endregion

        public List<LedChar> GetLineChars()
        {
            // Returns null when the textbox has not been created yet.
            return _richTextBox?.GetLineChars();
        }

        public void SetLineChars(List<LedChar> value)
        {
            _richTextBox?.SetLineChars(value);
        }

        #region Constructor

        public TextEditPanel()
        {
            InitializeComponent();
            InitializeLocale();
        }

        #endregion

        #region Initialize

        protected void InitializeLocale()
        {
            Caption = Properties.Resources.BarTextEdit;
        }

        protected virtual Textbox CreateTextBox()
        {
            // Default editor: FontMode.Seven, normal lines, data kept per line, filling the
            // container panel.
            return new Textbox(FontMode.Seven, LineMode.Normal, DataMode.ByLine)
            {
                Dock = DockStyle.Fill
            };
        }

        #endregion

        #region Override

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _richTextBox = CreateTextBox();
            pnlContainer.Controls.Add(_richTextBox);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer, where the preference singleton and fonts are not needed.
            if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // Fonts are registered in list order, each under its stored index.
                foreach (FontItem fi in Singleton<Preference>.Instance.FontList)
                    _richTextBox?.AddUsingFont(fi.Filename, fi.Index);

                _richTextBox.FontColorChanged += new EventHandler<FontColorChangedEventArgs>((tbSender, tbEvent) => OnColorChanged(tbEvent));
                _richTextBox.FontIndexChanged += new EventHandler<FontIndexChangedEventArgs>((tbSender, tbEvent) => OnFaceChanged(tbEvent));
                _richTextBox.LineValueChanged += new EventHandler<LineValueChangedEventArgs>((tbSender, tbEvent) => OnValueChanged(tbEvent));
            }
        }

        #endregion

        public virtual void UpdateAdvertText()
        {
            // Raises ValueChanged with empty arguments so listeners are told without an actual
            // textbox edit.
            ValueChanged?.Invoke(this, new LineValueChangedEventArgs());
        }

        #region Event Hander

        protected virtual void OnValueChanged(LineValueChangedEventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        protected virtual void OnFaceChanged(FontIndexChangedEventArgs e)
        {
            FaceChanged?.Invoke(this, e);
        }

        protected virtual void OnColorChanged(FontColorChangedEventArgs e)
        {
            ColorChanged?.Invoke(this, e);
        }

        #endregion

        public void Clear()
        {
            // Throws if called before the handle, and so the textbox, exists.
            _richTextBox.TbxClear();
        }

        public virtual int SelectedColor
        {
            get
            {
                return _richTextBox.UsingColorIdx;
            }
            set
            {
                // Colors are set through the seven-mode setter, matching the FontMode.Seven
                // default in CreateTextBox.
                _richTextBox.SetFontColor_Seven(value);
            }
        }

        public virtual int SelectedFont
        {
            get { return _richTextBox.UsingFaceIdx; }
            set { _richTextBox.SetFontFace(value); }
        }
    }
}
