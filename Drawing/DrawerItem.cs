/*
 * Represents one character as a glyph cell: font attributes, code point, cell size and an 8-bit
 * coverage map Raw of Height rows by Width columns. SetFTBitmap fills Raw from a FreeType glyph
 * slot and places the glyph against a pen baseline. DrawItem then blends the covered pixels into a
 * Layer in the color chosen by FA_Color, clipping to the layer edges. Json round-trips the
 * attributes and code point as a six-element array.
 */
using System;
using System.Drawing;
using SharpFont;
using MPlayer.Common;
using Newtonsoft.Json.Linq;

namespace MPlayer.Drawing
{
    public class DrawerItem : DrawerAttr , IDisposable
    {
        public UInt16   Unicode { get; internal set; }
        public Int32    Width   { get; internal set; }
        public Int32    Height  { get; internal set; }
        public Byte[]   Raw     { get; internal set; }

        public JToken   Json
        {
            get {
                // The order is Type, Index, Color, Width, Effect, Unicode, and the setter reads
                // the same positions, so the two must change together.
                return new JArray()
                {
                    FA_Type, FA_Index, FA_Color, FA_Width, FA_Effect, Unicode,
                };
            }
            set {
                var data = value as JArray;
                // A non-array token, or one with fewer than six entries, leaves every value
                // untouched.
                if (data != null && data.Count >= 6)
                {
                    FA_Type     = data[0].ToObject<Int32>();
                    FA_Index    = data[1].ToObject<Int32>();
                    FA_Color    = data[2].ToObject<Int32>();
                    FA_Width    = data[3].ToObject<Int32>();
                    FA_Effect   = data[4].ToObject<Int32>();
                    Unicode     = data[5].ToObject<UInt16>();
                }
            }
        }

        public DrawerItem(JToken json, int height)
        {
            Json = json;
            Height = height;
        }

        public DrawerItem(UInt16 unicode, int height)
        {
            Unicode = unicode;
            Height = height;
        }

        public void SetHeight(int height)
        {
            Height = height;
        }

        public void SetFTBitmap(GlyphSlot glyph, int penY)
        {
            //https://www.freetype.org/freetype2/docs/tutorial/step2.html#section-1
            FTBitmap bitmap = glyph.Bitmap;

            // Cell width is the glyph's horizontal advance in whole pixels, not its bitmap width.
            // A zero advance or zero height returns early and leaves Raw as it was.
            Width = glyph.Advance.X.ToInt32();
            if(Width == 0 || Height == 0) { return; }

            try
            {
                Raw = new byte[Height * Width];

                int x = glyph.Metrics.HorizontalBearingX.ToInt32();
                // This is the row of the glyph's top: the baseline penY minus the top bearing. For
                // example, penY 20 and bearing 14 put the first bitmap row at row 6. A glyph that
                // would start above the cell is pinned to row 0.
                int y = Math.Max(penY - (int)glyph.Metrics.HorizontalBearingY, 0);

                for (int srcY = 0 ; srcY < bitmap.Rows ; srcY ++)
                {
                    int dstY = y + srcY;
                    if(dstY >= Height) break;
                    dstY *= Width;
                    
                    for (int srcX = 0 ; srcX < bitmap.Width ; srcX ++)
                    {
                        int dstX = srcX;
                        
                        if((dstX < 0) || (dstX >= Width)) continue;
                        switch (bitmap.PixelMode)
                        {
                            case PixelMode.Mono:
                                // Mono bitmaps pack eight pixels per byte, most significant bit
                                // first. For example, srcX 10 reads byte 1 of the row with mask
                                // 0x20, and a set bit becomes full coverage 0xff.
                                int b = 1 << (7 - srcX % 8);
                                int src = (srcY * bitmap.Pitch) + (srcX >> 3);
                                int dst = dstY + dstX;

                                if ((dst < Raw.Length) && (src < bitmap.BufferData.Length)) {
                                    Raw[dst] = ((bitmap.BufferData[src] & b) == b) ? (byte)0xff : (byte)0;
                                }
                                break;
                            case PixelMode.Gray:
                                // Gray bitmaps hold one coverage byte per pixel, copied as is.
                                // Other pixel modes leave the cell at zero.
                                src = (srcY * bitmap.Pitch) + (srcX);
                                dst = dstY + dstX;
                                if ((dst < Raw.Length) && (src < bitmap.BufferData.Length)) {
                                    Raw[dst] = bitmap.BufferData[src];
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
            }
        }

        public void Dispose()
        {
            Unicode  = 0;
            Width  = -1;
            Height = -1;
            Raw = null;
        }

        public void DrawItem(Layer layer , int sx , int sy , uint mask = 0xffffffff)
        {
            // Horizontal clip: ox counts the glyph columns skipped when the item starts left of
            // the layer, and ex stops at the layer's right edge. For example, sx -3 with Width 10
            // draws glyph columns 3 to 9 at layer x 0 to 6.
            int ox = 0, ex = sx + Width;
            if (sx < 0) { ox -= sx; sx = 0; }
            if (ex > layer.Width) { ex = layer.Width; }
            if ((ex - sx) > Width) { ex = sx + Width; }

            // Vertical clip works the same way, with oy counting the glyph rows skipped above the
            // layer.
            int oy = 0 , ey = sy + Height;
            if(sy < 0) { oy  -= sy; sy = 0; }
            if (ey > layer.Height) { ey = layer.Height; }
            if ((ey - sy) > Height) { ey = sy + Height; }


            RGB cLayer = new RGB(HTML.White);
            RGB cMask  = new RGB(HTML.Transparent);
            switch((FontColor)FA_Color)
            {
                case FontColor.White  : cLayer.SetHtmlColor(HTML.White); break;
                case FontColor.Red    : cLayer.SetHtmlColor(HTML.Red); break;
                case FontColor.Yellow : cLayer.SetHtmlColor(HTML.Yellow); break;
                case FontColor.Green  : cLayer.SetHtmlColor(HTML.Green); break;
                case FontColor.Cyan   : cLayer.SetHtmlColor(HTML.Aqua); break;
                case FontColor.Blue   : cLayer.SetHtmlColor(HTML.Blue); break;
                case FontColor.Pink   : cLayer.SetHtmlColor(HTML.Fuchsia); break;
                case FontColor.Rainbow: cLayer.SetHue(Event.GetHue(Event.Divide.Tick_4)); break;
            }

            try
            {
                RGB cDst = new RGB(HTML.Black);
                for (int cursorY = 0 ; cursorY < (ey - sy) ; cursorY ++)
                {
                    RGB[] lineLyr = layer[sy + cursorY];
                    int idx = (oy + cursorY) * Width;

                    for(int cursorX = 0 ; cursorX < (ex - sx) ; cursorX ++)
                    {
                        // A zero coverage byte takes the mask color and any other byte takes the
                        // ink color. Both are ANDed with the caller's mask.
                        if (Raw[idx + ox + cursorX] == 0) {
                            cDst.Color = cMask.Color & mask;
                        }
                        else {
                            cDst.Color = cLayer.Color & mask;
                        }

                        // Pixels whose chosen color has zero in its low 24 bits are skipped, so
                        // the layer keeps its old value there.
                        if ((cDst.Color & 0xFFFFFF) != 0)
                        {
                            RGB lyr = lineLyr[sx + cursorX];
                            lyr.A =0xff;
                            // Each channel becomes (255*ink + old)/256, which is close to a full
                            // overwrite. Ink 255 over 0 gives 254, ink 0 over 200 gives 0, and ink
                            // 255 over 255 stays 255.
                            lyr.R = (byte)((((cDst.R - lyr.R)*0xff) + (lyr.R << 8)) >> 8);
                            lyr.G = (byte)((((cDst.G - lyr.G)*0xff) + (lyr.G << 8)) >> 8);
                            lyr.B = (byte)((((cDst.B - lyr.B)*0xff) + (lyr.B << 8)) >> 8);
                            lineLyr[sx + cursorX] = lyr;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
            }
        }
    }
}
