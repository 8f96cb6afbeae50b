/*
 * Loads font faces through the SharpFont FreeType binding and renders glyph bitmaps for draw
 * items. FontHelper is a singleton that owns the FreeType library and a flat list of FontFamily
 * entries, each wrapping one Face. System fonts are read once from the OS fonts folder, filtered
 * by the supported extensions, and further faces or a default font can be added by file.
 * GetDrawItems gives each item a face that has its character, or else the default font, measures
 * all glyphs for a shared baseline, then renders each bitmap into its item. Disposing clears the
 * list, disposing its faces, and then releases the library.
 */
using MPlayer.Drawing;
using MPlayer.Typeref;
using SharpFont;
using System;
using System.Collections.Generic;
using System.IO;

namespace MPlayer.FontService
{
    /// <summary>
    /// Font information
    /// </summary>
    public class FontFamily
    {
        public Face Face { get; internal set; }
        public string Name => Face?.FamilyName;
        /// <summary>
        /// With no face attached this falls back to 0; StyleFlags likewise falls back to its empty
        /// default.
        /// </summary>
        public int FaceIndex => Face?.FaceIndex ?? 0;
        public StyleFlags StyleFlags => Face?.StyleFlags ?? default(StyleFlags);
        public string Filename { get; internal set; }
        public FontFamily(Face face, string filename)
        {
            Face = face;
            Filename = filename;
        }
    }
    /// <summary>
    /// Font Families
    /// </summary>
    public class FontFamilies : Dictionary<string, FontFamily>
    {
        /// <summary>
        /// Entries are keyed by family name, so a later face whose name is already present is
        /// dropped and only the first-added style of each family is kept.
        /// </summary>
        public void Add(FontFamily fontFamily)
        {
            if (!ContainsKey(fontFamily.Name))
                Add(fontFamily.Name, fontFamily);
        }
    }
    public class FontFormat
    {
        public string Name { get; private set; }
        public string Extension { get; private set; }
        /// <summary>
        /// The extension is normalised to start with a dot, so "ttf" and ".ttf" both become ".ttf".
        /// </summary>
        public FontFormat(string name, string ext)
        {
            if (!ext.StartsWith("."))
                ext = "." + ext;
            Name = name;
            Extension = ext;
        }
    }
    public class FontFormatCollection: Dictionary<string, FontFormat>
    {
        /// <summary>
        /// Entries are keyed by the dotted extension, and Dictionary.Add throws if that extension
        /// is already registered.
        /// </summary>
        public void Add (string name, string ext)
        {
            if (!ext.StartsWith("."))
                ext = "." + ext;
            Add(ext, new FontFormat(name, ext));
        }
        /// <summary>
        /// The lookup is an exact, case-sensitive key match, so callers must pass the extension
        /// already dotted and lowercased, as RefreshSystemFont does.
        /// </summary>
        public bool ContainsExt(string ext)
        {
            return ContainsKey(ext);
        }
    }
    /// <summary>
    /// FontHelper
    /// </summary>
    public class FontHelper : Singleton<FontHelper>,IDisposable
    {
        #region constructor
        /// <summary>
        /// This is the FreeType library that every Face here is created from; it is null before
        /// RegisterLibrary and after UnregisterLibrary.
        /// </summary>
        SharpFont.Library _ftLibrary;
        FontFormatCollection SupportFormats;
        private FontHelper()
        {
            RegisterLibrary();
            FontFamilies = new List<FontFamily>();
        }
        public void Dispose()
        {
            UnregisterLibrary();
        }
        private void RegisterLibrary()
        {
            // Because of this guard, repeat calls leave the existing library and format table in
            // place.
            if (_ftLibrary != null) return;
            try
            {
                
                _ftLibrary = new SharpFont.Library();
                SupportFormats = new FontFormatCollection();
                AddFormat("TrueType", "ttf");
                AddFormat("OpenType", "otf");
                AddFormat("TrueType Collection", "ttc");
            }
            catch (Exception ex)
            {
                Common.Exceptions.ExceptionInfo(ex);
                throw ex;
            }
        }

        private void UnregisterLibrary()
        {
            // Once the library is gone there is nothing to release, so a second Dispose returns
            // early.
            if (_ftLibrary == null) return;

            // Faces are disposed before the library that created them.
            Clear();
            _ftLibrary.Dispose();
            _ftLibrary = null;
        }

        private void AddFormat(string name, string ext)
        {
            SupportFormats.Add(name, ext);
        }
        #endregion

        public List<FontFamily> FontFamilies { get; internal set; }

        public FontFamily DefaultFont { get; internal set; }
        public void LoadSystemFonts()
        {
            RefreshSystemFont();
        }
        /// <summary>
        /// This is set once the fonts folder has been scanned; Clear resets it, so a later
        /// LoadSystemFonts scans again.
        /// </summary>
        bool LoadSystemFont;
        private void Clear()
        {
            FontFamilies.ForEach(fnt => { fnt.Face.Dispose(); });
            FontFamilies.Clear();
            LoadSystemFont = false;
        }

        /// <summary>
        /// Refresh System Font
        /// </summary>
        private void RefreshSystemFont()
        {
            if (LoadSystemFont) return;
            string fontsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts);
            foreach (string file in Directory.EnumerateFiles(fontsFolder))
            {
                // The extension is lowercased first so that "Arial.TTF" matches the ".ttf" key.
                if (SupportFormats.ContainsExt(Path.GetExtension(file).ToLowerInvariant()))
                {
                    Face fnt = new Face(_ftLibrary, file);
                    // A file holding several faces, such as a collection, gets one entry per face
                    // index, all sharing the filename. With a single face, the Face already opened
                    // is reused.
                    if (fnt.FaceCount == 1)
                    {
                        FontFamilies.Add(new FontFamily(fnt, file));
                    }
                    else
                    {
                        for (int i = 0; i < fnt.FaceCount; ++i)
                            FontFamilies.Add(new FontFamily(new Face(_ftLibrary, file, i), file));
                    }
                }
            }
            LoadSystemFont = true;
        }
        /// <summary>
        /// Adds one entry per requested face index of the file. If an index fails to open, the
        /// error is logged and rethrown, and the entries added before it stay in the list.
        /// </summary>
        public void AddFontFace(string file, int[] indexes)
        {
            try
            {
                foreach (int index in indexes)
                {
                    Face fnt = new Face(_ftLibrary, file, index);
                    FontFamilies.Add(new FontFamily(fnt, file));
                }
            }
            catch (Exception ex)
            {
                Common.Exceptions.ExceptionInfo(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Opens face 0 of the file and keeps it as the default, apart from FontFamilies.
        /// </summary>
        public void SetDefaultFont(string file)
        {
            Face fnt = new Face(_ftLibrary, file);
            DefaultFont = new FontFamily(fnt, file);
        }
        /// <summary>
        /// Picks an already loaded entry; an index out of range is logged and rethrown.
        /// </summary>
        public void SetDefaultFont(int index)
        {
            try
            {
                DefaultFont = FontFamilies[index];
            }
            catch (Exception ex)
            {
                Common.Exceptions.ExceptionInfo(ex);
                throw ex;
            }
        }
        /// <summary>
        /// The face is chosen by FA_Index wrapped over the list size, so index 7 with 5 loaded
        /// faces picks entry 2. The list must not be empty, since the modulo divides by its count.
        /// A glyph index of 0 means the face lacks the character, so the default font is used.
        /// </summary>
        private Face GetCharFace(DrawerItem item)
        {
            Face fnt = FontFamilies[item.FA_Index % FontFamilies.Count].Face;
            uint ucs = item.Unicode;
            if (fnt.GetCharIndex(ucs) != 0) return fnt;
            return DefaultFont.Face;
        }
        /// <summary>
        /// Render the glyph bitmaps of the draw items;
        /// </summary>
        public void GetDrawItems(List<DrawerItem> items, int height)
        {
            // The first pass measures every glyph at the requested pixel height. top becomes the
            // largest ascent above the baseline and bottom the largest descent below it.
            float top = 0;
            float bottom = 0;
            SharpFont.LoadFlags flags = LoadFlags.Render | LoadFlags.LinearDesign | LoadFlags.Color;
            try
            {
                items.ForEach(i =>
                {
                    Face fnt = GetCharFace(i);

                    // The pixel size is set only in this pass; the second pass relies on each face
                    // keeping it.
                    fnt.SetPixelSizes(0, (uint)height);

                    uint index = fnt.GetCharIndex(i.Unicode);
                    fnt.LoadGlyph(index, LoadFlags.Default, LoadTarget.Normal);

                    float v1 = (float)fnt.Glyph.Metrics.HorizontalBearingY;
                    float v2 = (float)(fnt.Glyph.Metrics.Height - fnt.Glyph.Metrics.HorizontalBearingY);

                    top = Math.Max(v1, top);
                    bottom = Math.Max(v2, bottom);
                });

                // Gives the baseline offset that centres the combined ascent and descent in the
                // height. With height 32, top 20 and bottom 7, the spare 5 pixels halve to 2.5,
                // which rounds up to 3, so penY is 23.
                int penY = (int)(top + Math.Ceiling((height - (top + bottom)) / 2));
                items.ForEach(i =>
                {
                    Face fnt = GetCharFace(i);
                    uint index = fnt.GetCharIndex(i.Unicode);
                    // The glyph is reloaded with the colour-capable render flags, then the item
                    // receives it together with the shared baseline.
                    fnt.LoadGlyph(index, flags, LoadTarget.Normal);
                    fnt.Glyph.RenderGlyph(RenderMode.Normal);
                    i.SetFTBitmap(fnt.Glyph, penY);
                });
            }
            catch (SharpFont.FreeTypeException ex)
            {
                // Only FreeType errors are caught here and logged. Items rendered before the
                // failure keep their bitmaps, and other exceptions propagate.
                Common.Exceptions.ExceptionInfo(ex);
            }
        }
    }
}
