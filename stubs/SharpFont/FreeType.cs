// Stand-in for the SharpFont library: the calls into the system's FreeType (libfreetype.so.6)
// and the offsets of the fields read from its records on 64-bit Linux, where FT_Long, FT_ULong,
// FT_Pos and FT_Fixed are 8 bytes.
using System;
using System.Runtime.InteropServices;

namespace SharpFont
{
    internal static class FT
    {
        const string Lib = "libfreetype.so.6";

        [DllImport(Lib)] public static extern int FT_Init_FreeType(out IntPtr library);
        [DllImport(Lib)] public static extern int FT_Done_FreeType(IntPtr library);
        [DllImport(Lib)] public static extern int FT_New_Face(IntPtr library, byte[] path, long faceIndex, out IntPtr face);
        [DllImport(Lib)] public static extern int FT_Done_Face(IntPtr face);
        [DllImport(Lib)] public static extern uint FT_Get_Char_Index(IntPtr face, ulong charcode);
        [DllImport(Lib)] public static extern int FT_Set_Pixel_Sizes(IntPtr face, uint width, uint height);
        [DllImport(Lib)] public static extern int FT_Load_Glyph(IntPtr face, uint glyphIndex, int loadFlags);
        [DllImport(Lib)] public static extern int FT_Render_Glyph(IntPtr slot, int renderMode);

        // FT_FaceRec
        public const int FaceNumFaces = 0, FaceIndex = 8, FaceStyleFlags = 24, FaceFamilyName = 40, FaceGlyph = 152;
        // FT_GlyphSlotRec: metrics (8 FT_Pos) at 48, advance (2 FT_Pos) at 128, bitmap at 152
        public const int SlotMetrics = 48, SlotAdvance = 128, SlotBitmap = 152;
        // FT_Bitmap, from the slot's bitmap
        public const int BitmapRows = 0, BitmapWidth = 4, BitmapPitch = 8, BitmapBuffer = 16, BitmapPixelMode = 26;

        public static void Check(int error)
        {
            if (error != 0) throw new FreeTypeException(error);
        }
    }

    public class FreeTypeException : Exception
    {
        public FreeTypeException(int error) : base($"FreeType error 0x{error:X2}") { Error = error; }

        /// <summary>FreeType's error code.</summary>
        public int Error { get; }
    }

    public sealed class Library : IDisposable
    {
        public Library() { FT.Check(FT.FT_Init_FreeType(out IntPtr handle)); Handle = handle; }

        internal IntPtr Handle { get; private set; }

        public void Dispose()
        {
            if (Handle == IntPtr.Zero) return;
            FT.FT_Done_FreeType(Handle);
            Handle = IntPtr.Zero;
        }
    }
}
