// Stand-in for the SharpFont library: a font face and its glyph slot, read from FreeType's
// records. The glyph slot is handed out as a copy, since the next LoadGlyph overwrites it.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SharpFont
{
    [Flags]
    public enum LoadFlags { Default = 0, Render = 1 << 2, LinearDesign = 1 << 13, Color = 1 << 20 }
    public enum LoadTarget { Normal = 0 }
    public enum RenderMode { Normal = 0 }
    public enum PixelMode : byte { None = 0, Mono = 1, Gray = 2 }
    [Flags]
    public enum StyleFlags { None = 0, Italic = 1, Bold = 2 }

    /// <summary>A 26.6 fixed-point value, as FreeType gives sizes in pixels.</summary>
    public struct Fixed26Dot6
    {
        readonly long value;
        internal Fixed26Dot6(long value) { this.value = value; }

        public int ToInt32() => (int)(value >> 6);
        public static explicit operator int(Fixed26Dot6 f) => f.ToInt32();
        public static explicit operator float(Fixed26Dot6 f) => f.value / 64f;
        public static Fixed26Dot6 operator -(Fixed26Dot6 a, Fixed26Dot6 b) => new Fixed26Dot6(a.value - b.value);
    }

    public struct FTVector26Dot6
    {
        internal FTVector26Dot6(Fixed26Dot6 x, Fixed26Dot6 y) { X = x; Y = y; }
        public Fixed26Dot6 X { get; }
        public Fixed26Dot6 Y { get; }
    }

    public class GlyphMetrics
    {
        internal GlyphMetrics(IntPtr metrics)
        {
            Width = new Fixed26Dot6(Marshal.ReadInt64(metrics, 0));
            Height = new Fixed26Dot6(Marshal.ReadInt64(metrics, 8));
            HorizontalBearingX = new Fixed26Dot6(Marshal.ReadInt64(metrics, 16));
            HorizontalBearingY = new Fixed26Dot6(Marshal.ReadInt64(metrics, 24));
        }

        public Fixed26Dot6 Width { get; }
        public Fixed26Dot6 Height { get; }
        public Fixed26Dot6 HorizontalBearingX { get; }
        public Fixed26Dot6 HorizontalBearingY { get; }
    }

    public class FTBitmap
    {
        internal FTBitmap(IntPtr bitmap)
        {
            Rows = Marshal.ReadInt32(bitmap, FT.BitmapRows);
            Width = Marshal.ReadInt32(bitmap, FT.BitmapWidth);
            Pitch = Marshal.ReadInt32(bitmap, FT.BitmapPitch);
            PixelMode = (PixelMode)Marshal.ReadByte(bitmap, FT.BitmapPixelMode);
            BufferData = new byte[Rows * Math.Abs(Pitch)];
            var buffer = Marshal.ReadIntPtr(bitmap, FT.BitmapBuffer);
            if (buffer != IntPtr.Zero) Marshal.Copy(buffer, BufferData, 0, BufferData.Length);
        }

        public int Rows { get; }
        public int Width { get; }
        public int Pitch { get; }
        public PixelMode PixelMode { get; }
        public byte[] BufferData { get; }
    }

    /// <summary>A copy of the face's glyph slot as it was when taken.</summary>
    public class GlyphSlot
    {
        readonly IntPtr slot;

        internal GlyphSlot(IntPtr slot)
        {
            this.slot = slot;
            Metrics = new GlyphMetrics(slot + FT.SlotMetrics);
            Advance = new FTVector26Dot6(new Fixed26Dot6(Marshal.ReadInt64(slot, FT.SlotAdvance)), new Fixed26Dot6(Marshal.ReadInt64(slot, FT.SlotAdvance + 8)));
            Bitmap = new FTBitmap(slot + FT.SlotBitmap);
        }

        public GlyphMetrics Metrics { get; private set; }
        public FTVector26Dot6 Advance { get; private set; }
        public FTBitmap Bitmap { get; private set; }

        /// <summary>Renders the face's current glyph and takes its bitmap.</summary>
        public void RenderGlyph(RenderMode mode)
        {
            FT.Check(FT.FT_Render_Glyph(slot, (int)mode));
            Bitmap = new FTBitmap(slot + FT.SlotBitmap);
        }
    }

    public sealed class Face : IDisposable
    {
        IntPtr handle;

        public Face(Library library, string path) : this(library, path, 0) { }

        /// <summary>Opens a face of a font file; Windows separators in the path open as '/' on Unix.</summary>
        public Face(Library library, string path, int faceIndex)
        {
            // This stub turns backslashes into '/' on Unix; SharpFont passes the path to FreeType
            // as given.
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            FT.Check(FT.FT_New_Face(library.Handle, Encoding.UTF8.GetBytes(path + "\0"), faceIndex, out handle));
        }

        public int FaceCount => (int)Marshal.ReadInt64(handle, FT.FaceNumFaces);
        public int FaceIndex => (int)(Marshal.ReadInt64(handle, FT.FaceIndex) & 0xFFFF);
        public StyleFlags StyleFlags => (StyleFlags)(Marshal.ReadInt64(handle, FT.FaceStyleFlags) & 0xFFFF);
        public string FamilyName => PtrToUtf8(Marshal.ReadIntPtr(handle, FT.FaceFamilyName));
        public GlyphSlot Glyph => new GlyphSlot(Marshal.ReadIntPtr(handle, FT.FaceGlyph));

        public uint GetCharIndex(uint charCode) => FT.FT_Get_Char_Index(handle, charCode);
        public void SetPixelSizes(uint width, uint height) => FT.Check(FT.FT_Set_Pixel_Sizes(handle, width, height));
        public void LoadGlyph(uint glyphIndex, LoadFlags flags, LoadTarget target) => FT.Check(FT.FT_Load_Glyph(handle, glyphIndex, (int)flags | (int)target));

        public void Dispose()
        {
            if (handle == IntPtr.Zero) return;
            FT.FT_Done_Face(handle);
            handle = IntPtr.Zero;
        }

        static string PtrToUtf8(IntPtr p)
        {
            if (p == IntPtr.Zero) return null;
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            var bytes = new byte[n];
            Marshal.Copy(p, bytes, 0, n);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
