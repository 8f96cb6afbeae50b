/*
 * Keeps the line as a list of LedChar with two positions, the caret and the anchor, whose span is
 * the selection. Key, mouse and chooser handlers change the list or the span, and every user edit
 * ends in OnLineValueChanged, which refreshes the count, repaints and raises LineValueChanged.
 * Painting and hit-testing both measure characters through Glyph, which renders a character with
 * FreeType, or with GDI text when no face is loaded, and caches the bitmap by character, face,
 * resolved colour and line height. OnPaint also recomputes the horizontal scroll offset that
 * IndexAt reads, so hit-testing follows the last painted view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarviRen.Controls.Events;
using SharpFont;

namespace GarviRen.Controls
{
    /// <summary>
    /// A one-line LED text editor. Each character is a LedChar drawn with its face (from the fonts
    /// given to AddUsingFont, through FreeType) and its colour on a black ground. Typed characters
    /// take UsingFaceIdx and UsingColorIdx; SetFontFace and SetFontColor_Seven change the selected
    /// characters, or the next typed ones when nothing is selected. A header strip above the line
    /// shows a face and a colour chooser, the caller's items and, in CountMode, the number of characters.
    /// </summary>
    public class Textbox : Control
    {
        /// <summary>
        /// Palette that LedChar.Color indexes; the colour chooser lists it in the same order, so a
        /// chooser index and a colour index are the same number.
        /// </summary>
        private static readonly Color[] SevenColors = { Color.White, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Fuchsia };
        /// <summary>
        /// A colour index outside the palette that ColorOf turns into a colour picked by the
        /// character's position.
        /// </summary>
        private const int RainbowColor = 26;
        /// <summary>
        /// Upper bound, in pixels, for the line height that LineArea gives and so for the glyph
        /// size.
        /// </summary>
        private const int MaxLineHeight = 48;

        private readonly List<LedChar> _chars = new List<LedChar>();
        private readonly List<Face> _faces = new List<Face>();
        /// <summary>
        /// Rendered characters keyed by code, face index, ARGB of the resolved colour and height;
        /// keying by the resolved colour gives rainbow characters at different positions their own
        /// bitmaps.
        /// </summary>
        private readonly Dictionary<Tuple<ushort, int, int, int>, Bitmap> _glyphs = new Dictionary<Tuple<ushort, int, int, int>, Bitmap>();
        private readonly ToolStrip _header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripLabel _count = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
        private readonly ToolStripComboBox _faceChooser = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DropDownWidth = 200 };
        private readonly ToolStripComboBox _colorChooser = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 60 };
        private Library _library;
        /// <summary>
        /// _caret and _anchor are insertion positions from 0 to _chars.Count, the anchor being the
        /// end that stays put while the selection grows; _scroll is the pixel offset of the line's
        /// start to the left of LineArea.
        /// </summary>
        private int _caret, _anchor, _scroll;
        private bool _countMode = true;

        public Textbox(FontMode fontMode, LineMode lineMode, DataMode dataMode)
        {
            FontMode = fontMode;
            LineMode = lineMode;
            DataMode = dataMode;
            // ResizeRedraw is needed because LineArea depends on the client size; Selectable lets
            // the control take focus and so receive keys.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.Black;
            // The face and colour choosers apply to the selected characters, or the next typed ones.
            _colorChooser.Items.AddRange(SevenColors.Select(c => (object)c.Name).ToArray());
            // Owner drawing shows each colour item as a swatch inset 3 pixels left and right and 2
            // top and bottom, with no text.
            _colorChooser.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            _colorChooser.ComboBox.DrawItem += (s, e) =>
            {
                e.DrawBackground();
                if (e.Index >= 0) using (var brush = new SolidBrush(SevenColors[e.Index])) e.Graphics.FillRectangle(brush, e.Bounds.X + 3, e.Bounds.Y + 2, e.Bounds.Width - 6, e.Bounds.Height - 4);
            };
            // These guards stop a loop: SetFontFace and SetFontColor_Seven store UsingFaceIdx or
            // UsingColorIdx before selecting the chooser item, so the event raised by that
            // selection finds the indexes equal and does nothing.
            _faceChooser.SelectedIndexChanged += (s, e) => { if (_faceChooser.SelectedIndex != UsingFaceIdx) SetFontFace(_faceChooser.SelectedIndex); };
            _colorChooser.SelectedIndexChanged += (s, e) => { if (_colorChooser.SelectedIndex != UsingColorIdx) SetFontColor_Seven(_colorChooser.SelectedIndex); };
            _header.Items.AddRange(new ToolStripItem[] { _faceChooser, _colorChooser, _count });
            // Runs the handler with index 0, which equals UsingColorIdx, so nothing is applied and
            // no event is raised.
            _colorChooser.SelectedIndex = 0;
            Controls.Add(_header);
            UpdateCount();
        }

        public event EventHandler<LineValueChangedEventArgs> LineValueChanged;
        public event EventHandler<FontIndexChangedEventArgs> FontIndexChanged;
        public event EventHandler<FontColorChangedEventArgs> FontColorChanged;

        public FontMode FontMode { get; }
        public LineMode LineMode { get; }
        public DataMode DataMode { get; }
        public int UsingFaceIdx { get; private set; }
        public int UsingColorIdx { get; private set; }

        /// <summary>When set, typing and deleting are off; selecting and recolouring still work.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Shows the number of characters in the header.</summary>
        public bool CountMode
        {
            get { return _countMode; }
            set { _countMode = value; UpdateCount(); }
        }

        public List<LedChar> GetLineChars()
        {
            // Builds new items from Unicode, Face and Color, so changing the returned list or its
            // items leaves the line as it is.
            return _chars.Select(c => new LedChar { Unicode = c.Unicode, Face = c.Face, Color = c.Color }).ToList();
        }

        public void SetLineChars(List<LedChar> value)
        {
            _chars.Clear();
            // A null list gives an empty line; the items are rebuilt the same way as in
            // GetLineChars.
            if (value != null) _chars.AddRange(value.Select(c => new LedChar { Unicode = c.Unicode, Face = c.Face, Color = c.Color }));
            // The caret goes to the end with nothing selected; as a change by the program this
            // raises no LineValueChanged.
            _caret = _anchor = _chars.Count;
            UpdateCount();
            Invalidate();
        }

        public void TbxClear()
        {
            _chars.Clear();
            _caret = _anchor = _scroll = 0;
            // A clear by the program is no edit, so it raises no LineValueChanged.
            UpdateCount();
            Invalidate();
        }

        /// <summary>Opens the given faces of a font file; a relative path is taken from the program's folder.</summary>
        public void AddUsingFont(string file, int[] faceIndexes)
        {
            // One FreeType library is created on first use and opens every face added afterwards.
            if (_library == null) _library = new Library();
            // Backslashes become the platform's separator so Windows-style relative paths work
            // elsewhere; Path.Combine returns file unchanged when it is already absolute.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Replace('\\', Path.DirectorySeparatorChar));
            foreach (int index in faceIndexes)
            {
                _faces.Add(new Face(_library, path, index));
                // Chooser items are numbered from 1 in the order faces are added, so item i names
                // face index i.
                _faceChooser.Items.Add(_faces.Count + ". " + _faces.Last().FamilyName);
            }
            // Selects the using face once it exists; the guarded handler then finds the index
            // unchanged.
            if (_faceChooser.SelectedIndex < 0 && UsingFaceIdx < _faces.Count) _faceChooser.SelectedIndex = UsingFaceIdx;
            // Cached glyphs are dropped because Glyph maps a face index onto the faces modulo
            // their count, and before the first face it drew with GDI, so an old key can now stand
            // for another image.
            _glyphs.Clear();
            Invalidate();
        }

        public void SetFontFace(int index)
        {
            // Stored before the chooser is set so its handler sees no change; an index outside the
            // chooser is still stored and used by Glyph modulo the face count.
            UsingFaceIdx = index;
            if (index >= 0 && index < _faceChooser.Items.Count) _faceChooser.SelectedIndex = index;
            // Only a non-empty selection is restyled and counts as an edit; FontIndexChanged is
            // raised in either case, even when the index did not change.
            if (ApplyToSelection(c => c.Face = index)) OnLineValueChanged();
            FontIndexChanged?.Invoke(this, new FontIndexChangedEventArgs());
        }

        public void SetFontColor_Seven(int index)
        {
            UsingColorIdx = index;
            if (index >= 0 && index < _colorChooser.Items.Count) _colorChooser.SelectedIndex = index;
            // Same flow as SetFontFace; an index outside the palette draws white, except
            // RainbowColor.
            if (ApplyToSelection(c => c.Color = index)) OnLineValueChanged();
            FontColorChanged?.Invoke(this, new FontColorChangedEventArgs());
        }

        /// <summary>Shows the given items in the header strip, before the character count.</summary>
        public void AddHeaderCustomMenuList(List<ToolStripItem> items)
        {
            foreach (var item in items)
                _header.Items.Insert(_header.Items.IndexOf(_count), item);
            _header.Visible = true;
        }

        #region Editing

        /// <summary>
        /// With caret 2 and anchor 5, or caret 5 and anchor 2, the selection starts at 2 and is 3
        /// long.
        /// </summary>
        private int SelectionStart => Math.Min(_caret, _anchor);
        private int SelectionLength => Math.Abs(_caret - _anchor);

        /// <summary>
        /// Runs change on each selected character and reports whether any was selected; callers
        /// raise LineValueChanged only on true.
        /// </summary>
        private bool ApplyToSelection(Action<LedChar> change)
        {
            if (SelectionLength == 0) return false;
            _chars.Skip(SelectionStart).Take(SelectionLength).ToList().ForEach(change);
            return true;
        }

        private void DeleteSelection()
        {
            // With an empty selection nothing is removed and only the anchor is moved to the
            // caret.
            _chars.RemoveRange(SelectionStart, SelectionLength);
            _caret = _anchor = SelectionStart;
        }

        private void MoveCaret(int position, bool extend)
        {
            // The position is clamped to 0..Count, so Left at 0 or Right at the end leaves the
            // caret in place; without extend the anchor follows and the selection empties.
            _caret = Math.Max(0, Math.Min(_chars.Count, position));
            if (!extend) _anchor = _caret;
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                // WinForms treats arrows, Home and End as navigation keys that can move focus;
                // claiming them here lets them reach OnKeyDown, and the mask drops modifiers so
                // Shift+Left counts too.
                case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control characters such as backspace, tab and enter are left to OnKeyDown or the
            // form.
            if (ReadOnly || char.IsControl(e.KeyChar)) return;
            // Typing replaces the selection; afterwards caret and anchor are equal.
            DeleteSelection();
            _chars.Insert(_caret, new LedChar { Unicode = e.KeyChar, Face = UsingFaceIdx, Color = UsingColorIdx });
            // The new character sits at the caret, so both positions move past it: caret 3 becomes
            // 4 with nothing selected.
            _caret = ++_anchor;
            e.Handled = true;
            OnLineValueChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left: MoveCaret(_caret - 1, e.Shift); break;
                case Keys.Right: MoveCaret(_caret + 1, e.Shift); break;
                case Keys.Home: MoveCaret(0, e.Shift); break;
                case Keys.End: MoveCaret(_chars.Count, e.Shift); break;
                // Selects the whole line with the caret at its end.
                case Keys.A when e.Control: _anchor = 0; MoveCaret(_chars.Count, true); break;
                case Keys.Back:
                case Keys.Delete:
                    if (ReadOnly) return;
                    // With nothing selected, the character before (Back) or after (Delete) the
                    // caret is selected first, so both keys delete through DeleteSelection.
                    if (SelectionLength == 0) MoveCaret(_caret + (e.KeyCode == Keys.Back ? -1 : 1), true);
                    // At the start with Back or the end with Delete the clamp keeps the selection
                    // empty, so the key does nothing and raises no event: caret 0 with Back asks
                    // for -1 and stays at 0.
                    if (SelectionLength == 0) return;
                    DeleteSelection();
                    OnLineValueChanged();
                    break;
                // Other keys are left unhandled for the form and OnKeyPress.
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes focus so typing reaches this control and the caret is drawn.
            Focus();
            // Shift-click extends the selection from the anchor; a plain click collapses it at the
            // clicked boundary.
            MoveCaret(IndexAt(e.X), ModifierKeys.HasFlag(Keys.Shift));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Dragging with the left button moves only the caret, so the selection stretches from
            // where the press left the anchor.
            if (e.Button == MouseButtons.Left) MoveCaret(IndexAt(e.X), true);
        }

        /// <summary>
        /// Called only for edits by the user and for SetFontFace or SetFontColor_Seven on a
        /// selection.
        /// </summary>
        private void OnLineValueChanged()
        {
            UpdateCount();
            Invalidate();
            LineValueChanged?.Invoke(this, new LineValueChangedEventArgs());
        }

        private void UpdateCount()
        {
            _count.Text = _chars.Count.ToString();
            _count.Visible = _countMode;
            // The header stays visible while it holds more than one item or CountMode is on.
            _header.Visible = _header.Items.Count > 1 || _countMode;
        }

        #endregion

        #region Drawing

        private Rectangle LineArea
        {
            get
            {
                // The line is at most MaxLineHeight high, in the middle of the space under the header.
                int top = _header.Visible ? _header.Height : 0;
                // With a client height of 100 and a 25-pixel header the line is min(67, 48) = 48
                // high and its top is 25 + 27 / 2 = 38.
                int height = Math.Max(Math.Min(ClientSize.Height - top - 8, MaxLineHeight), 1);
                return new Rectangle(4, top + (ClientSize.Height - top - height) / 2, Math.Max(ClientSize.Width - 8, 1), height);
            }
        }

        /// <summary>
        /// Returns the boundary nearest x: the left half of a character gives its index, the right
        /// half the next one. With widths 10 and 10, left 4 and no scroll, x 8 gives 0 and x 12
        /// gives 1; past the last character it gives Count.
        /// </summary>
        private int IndexAt(int x)
        {
            int left = LineArea.Left - _scroll;
            for (int i = 0; i < _chars.Count; i++)
            {
                int width = Glyph(_chars[i], LineArea.Height, i).Width;
                if (x < left + width / 2) return i;
                left += width;
            }
            return _chars.Count;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var area = LineArea;
            // Measured with the same height IndexAt uses, so both see the same widths.
            var cells = _chars.Select((c, i) => Glyph(c, area.Height, i)).ToList();
            // caretX is the pixel width before the caret. The next step scrolls only as far as
            // needed: with a 200-pixel area, scroll 0 and caretX 300, scroll becomes 102 and the
            // caret sits 2 pixels inside the right edge; moving the caret back to 50 then gives
            // scroll 50, the caret at the left edge.
            int caretX = cells.Take(_caret).Sum(b => b.Width);
            // Keeps the caret in view.
            _scroll = Math.Max(Math.Min(_scroll, caretX), caretX - area.Width + 2);

            // Clipping keeps scrolled-out glyphs off the header and the margins.
            e.Graphics.SetClip(area);
            int x = area.Left - _scroll;
            for (int i = 0; i < cells.Count; i++)
            {
                // The shade is filled before the glyph, whose transparent pixels let it show
                // through.
                if (i >= SelectionStart && i < SelectionStart + SelectionLength)
                    e.Graphics.FillRectangle(Brushes.DimGray, x, area.Top, cells[i].Width, area.Height);
                e.Graphics.DrawImage(cells[i], x, area.Top, cells[i].Width, cells[i].Height);
                x += cells[i].Width;
            }
            // Only a focused control shows the caret; the focus handlers repaint so it appears and
            // disappears.
            if (Focused)
                e.Graphics.DrawLine(Pens.White, area.Left - _scroll + caretX, area.Top, area.Left - _scroll + caretX, area.Bottom - 1);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        private Color ColorOf(int index, int position)
        {
            // Rainbow cycles by position through the six palette colours after white: position 0
            // is Red, 5 Fuchsia, 6 Red again.
            if (index == RainbowColor) return SevenColors[1 + position % (SevenColors.Length - 1)];
            return index >= 0 && index < SevenColors.Length ? SevenColors[index] : Color.White;
        }

        /// <summary>The character drawn in its face and colour, as wide as its advance and as high as the line.</summary>
        private Bitmap Glyph(LedChar ch, int height, int position)
        {
            var color = ColorOf(ch.Color, position);
            var key = Tuple.Create(ch.Unicode, ch.Face, color.ToArgb(), height);
            if (_glyphs.TryGetValue(key, out Bitmap bitmap)) return bitmap;

            // With no face loaded the character is drawn by GDI in the control's font family at
            // 60% of the line height, as wide as the measured text.
            if (_faces.Count == 0)
            {
                using (var font = new Font(Font.FontFamily, Math.Max(height * 0.6f, 1), GraphicsUnit.Pixel))
                {
                    string text = ((char)ch.Unicode).ToString();
                    var size = TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding);
                    bitmap = new Bitmap(Math.Max(size.Width, 1), height);
                    using (var g = Graphics.FromImage(bitmap))
                        TextRenderer.DrawText(g, text, font, new Rectangle(0, 0, bitmap.Width, height), color, Color.Black, TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter);
                }
                return _glyphs[key] = bitmap;
            }

            // Any face index, negative ones included, maps onto a loaded face by its absolute
            // value modulo the face count: with three faces, index 4 draws with face 1.
            var face = _faces[Math.Abs(ch.Face) % _faces.Count];
            // A zero width tells FreeType to use the height for both.
            face.SetPixelSizes(0, (uint)height);
            // Render mode leaves a bitmap in face.Glyph; a character missing from the face gets
            // glyph index 0.
            face.LoadGlyph(face.GetCharIndex(ch.Unicode), LoadFlags.Render, LoadTarget.Normal);
            var glyph = face.Glyph;
            var source = glyph.Bitmap;
            // The advance is 26.6 fixed point, converted to whole pixels; the cell is at least 1
            // pixel wide so even a zero advance makes a bitmap.
            bitmap = new Bitmap(Math.Max(glyph.Advance.X.ToInt32(), 1), height);
            // The baseline sits at four fifths of the line.
            int left = Math.Max(glyph.Metrics.HorizontalBearingX.ToInt32(), 0);
            // Height 48 puts the baseline at row 38, so a glyph rising 30 pixels above it starts
            // at row 8.
            int top = height * 4 / 5 - glyph.Metrics.HorizontalBearingY.ToInt32();
            for (int y = 0; y < source.Rows; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    // Mono bitmaps hold 8 pixels per byte, most significant bit first, in rows
                    // Pitch bytes apart: x 10 reads bit 5 of byte 1 and a set bit becomes 255;
                    // other modes give one grey byte per pixel.
                    int level = source.PixelMode == PixelMode.Mono
                        ? ((source.BufferData[y * source.Pitch + (x >> 3)] >> (7 - x % 8)) & 1) * 255
                        : source.BufferData[y * source.Pitch + x];
                    // Pixels falling outside the cell are dropped; the grey level becomes the
                    // alpha of the colour.
                    if (level > 0 && left + x < bitmap.Width && top + y >= 0 && top + y < height)
                        bitmap.SetPixel(left + x, top + y, Color.FromArgb(level, color));
                }
            }
            return _glyphs[key] = bitmap;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The faces opened through _library are released before it, then every cached
                // bitmap.
                _faces.ForEach(f => f.Dispose());
                _library?.Dispose();
                foreach (var bitmap in _glyphs.Values) bitmap.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
