/*
 * Paints onto a pixel grid inherited from RGBBuffer, in which each cell is an RGB object. It draws
 * hue rainbows from a rolling byte hue, fills regions, and composites Drawer images or other
 * layers with clipping and per-channel blending. It also draws Bresenham lines. Rows that GetLine
 * returns as null are skipped, and out-of-range pixels are ignored in DrawPixel.
 */
using MPlayer.Common;
using System;
using System.Drawing;

namespace MPlayer.Drawing
{
    public class Layer : RGBBuffer
    {
        public Layer(int width, int height) : base(width, height)
        {

        }
        /// <summary>
        /// Paints one row from the smaller x up to, but not including, the larger x, clamped to
        /// 0..Width, and adds one to the hue per pixel. The byte hue wraps from 255 to 0. The next
        /// hue is returned so calls can be chained: x0=5, x1=2 paints x=2,3,4 with hue h..h+2 and
        /// returns h+3.
        /// </summary>
        public byte DrawHRainbow(int x0, int x1, int y, byte hue)
        {
            int left;
            int right;
            if (x0 < x1)
            {
                left = Math.Max(x0, 0);
                right = Math.Min(x1, Width);
            }
            else
            {
                left = Math.Max(x1, 0);
                right = Math.Min(x0, Width);
            }
            RGB[] lst = GetLine(y);
            if (lst != null)
            {
                for (int x = left; x < right; x++)
                {
                    lst[x].SetHue(hue++);
                }
            }
            y = Math.Max(0, Math.Min(y, Height - 1));
            return hue;
        }
        /// <summary>
        /// Column counterpart of DrawHRainbow. x is clamped into 0..Width-1, so a column outside
        /// the layer paints the nearest edge column. Rows run from the smaller y to the larger one,
        /// excluding the larger.
        /// </summary>
        public byte DrawVRainbow(int x, int y0, int y1, byte hue)
        {
            int top;
            int bottom;
            if (y0 < y1)
            {
                top = Math.Max(y0, 0);
                bottom = Math.Min(y1, Height);
            }
            else
            {
                top = Math.Max(y1, 0);
                bottom = Math.Min(y0, Height);
            }
            x = Math.Max(0, Math.Min(x, Width - 1));
            for (int y = top; y < bottom; y++)
            {
                this[y][x].SetHue(hue++);
            }
            return hue;
        }
        /// <summary>
        /// Traces the border clockwise: across the top, down the right edge, back along the bottom,
        /// then up the left edge. The hue drops by one per pixel, so a frame-dependent start hue
        /// from Event.GetHue makes the ring appear to rotate. Corner pixels are written twice, and
        /// the later value stays.
        /// </summary>
        public void DrawRainbowRectangle(int x = 0, int y = 0, int width = -1, int height = -1)
        {
            Rectangle rect = CheckRegion(x, y, width, height);
            int left = rect.Left;
            int right = rect.Right;
            int top = rect.Top;
            int bottom = rect.Bottom;
            byte hue = Event.GetHue(Event.Divide.Tick_4);
            for (int xx = left; xx < right; xx++)
            {
                this.mBuffer[top][xx].SetHue(hue--);
            }
            for (int yy = top; yy < bottom; yy++)
            {
                this.mBuffer[yy][right - 1].SetHue(hue--);
            }
            for (int xx = right - 1; xx >= left; xx--)
            {
                this.mBuffer[bottom - 1][xx].SetHue(hue--);
            }
            for (int yy = bottom - 1; yy >= top; yy--)
            {
                this.mBuffer[yy][left].SetHue(hue--);
            }
        }
        /// <summary>
        /// Fills the whole region with the single hue of the current tick at full saturation and
        /// value.
        /// </summary>
        public void FillRainbowRectangle(int x = 0, int y = 0, int width = -1, int height = -1)
        {
            RGB rgb = new RGB();
            rgb.SetHue(Event.GetHue(Event.Divide.Tick_4));
            FillRectangle(rgb, x, y, width, height);
        }
        /// <summary>
        /// Copying the packed Color value resets all four channels of each pixel through RGB's
        /// unpacking, alpha included.
        /// </summary>
        public void FillRectangle(RGB rgb, int x = 0, int y = 0, int width = -1, int height = -1)       // memset
        {
            Rectangle rect = CheckRegion(x, y, width, height);
            for (int yy = rect.Top; yy < rect.Bottom; yy++)
            {
                for (int xx = rect.Left; xx < rect.Right; xx++)
                {
                    mBuffer[yy][xx].Color = rgb.Color;
                }
            }
        }
        public void Clear(HTML htmlColor = HTML.Black)
        {
            FillRectangle(new RGB(htmlColor), 0, 0, Width, Height);
        }
        /// <summary>
        /// The x and y values place the drawer's image relative to rect and are clipped to rect's
        /// size. sx and sy skip the source columns and rows that fall left of or above rect. Each
        /// channel moves from dst toward src by scale/256. For src.R=200, dst.R=100 and scale=128,
        /// the result is (100*128+25600)&gt;&gt;8 = 150. Even at full alpha the scale is
        /// (255*255)&gt;&gt;8 = 254, so the result always stays within 0..255.
        /// </summary>
        public void Draw(Drawer drawer, Rectangle rect, int x, int y, byte alpha = 255)
        {
            RGB[] lst;
            RGB[] pxs;

            int rx = x;
            int ry = y;

            int sx = 0;
            int sy = 0;
            int ex = 0;
            int ey = 0;

            ex = (rx + drawer.Width);
            ey = (ry + drawer.Height);

            // An image lying entirely to the right of, below, left of or above rect draws nothing.
            if (rx >= rect.Width || ex < 0 || ry >= rect.Height || ey < 0) return;

            if (rx < 0)
            {
                sx -= rx;
                rx = 0;
            }
            if (ex > rect.Width)
            {
                ex = rect.Width;
            }

            if (ex - rx > drawer.Width)
            {
                ex = rx + drawer.Width;
            }

            if (ry < 0)
            {
                sy -= ry;
                ry = 0;
            }
            if (ey > rect.Height)
            {
                ey = rect.Height;
            }

            if (ey - ry > drawer.Height)
            {
                ey = ry + drawer.Height;
            }

            // srv is the number of visible columns after clipping.
            int srv = ex - rx;

            for (y = 0; y < ey - ry; y++)
            {
                lst = GetLine(rect.Top + ry + y);
                pxs = drawer.Layer[sy + y];

                if (lst != null && pxs != null)
                {
                    for (x = 0; x < srv; x++)
                    {
                        int dx = rect.Left + rx + x;
                        int sxx = sx + x;

                        if (dx >= 0 && dx < lst.Length && sxx >= 0 && sxx < pxs.Length)
                        {
                            RGB dst = lst[dx];
                            RGB src = pxs[sxx];
                            byte scale = (byte)((src.Alpha * alpha) >> 8);
                            dst.A = 255;
                            dst.R = (byte)(((src.R - dst.R) * scale + (dst.R << 8)) >> 8);
                            dst.G = (byte)(((src.G - dst.G) * scale + (dst.G << 8)) >> 8);
                            dst.B = (byte)(((src.B - dst.B) * scale + (dst.B << 8)) >> 8);
                            lst[dx] = dst;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies another layer with its top-left corner at (x,y). The cx and cy values skip the
        /// source columns and rows that fall left of or above this layer. For x=-3, a layer width
        /// of 10 and Width=8, the copy takes source columns 3..9 into columns 0..6. Pixels whose
        /// packed Color is 0 are left out, as if transparent.
        /// </summary>
        public void Draw(Layer layer, int x, int y)
        {
            int cx = 0;
            int rw = layer.Width;
            int cy = 0;
            int rh = layer.Height;
            int rx = x;
            int ry = y;
            if (rx < 0)
            {
                cx = -rx;
                rx = 0;
            }

            // Trims the width at the right edge. When rx is at or beyond Width, rw-cx becomes zero
            // or negative and no columns are copied.
            if (rx + rw - cx > Width) rw = Width - rx + cx;

            if (ry < 0)
            {
                cy = -ry;
                ry = 0;
            }

            // Trims the copied height the same way at this layer's bottom edge.
            if (ry + rh - cy > Height) rh = Height - ry + cy;

            for (y = 0; y < rh - cy; y++)
            {
                // Rows outside this layer are skipped one by one.
                if (ry + y < 0 || ry + y >= Height) continue;

                RGB[] lstA = GetLine(ry + y);
                RGB[] lstB = layer[cy + y];

                for (x = 0; x < rw - cx; x++)
                {
                    RGB dst = lstA[rx + x];
                    RGB src = lstB[cx + x];
                    if (src.Color != 0)
                    {
                        dst.A = 255;
                        // With a factor of 255 the blend almost replaces the pixel: src 200 over
                        // dst 100 gives (25500+25600)>>8 = 199.
                        dst.R = (byte)(((src.R - dst.R) * 255 + (dst.R << 8)) >> 8);
                        dst.G = (byte)(((src.G - dst.G) * 255 + (dst.G << 8)) >> 8);
                        dst.B = (byte)(((src.B - dst.B) * 255 + (dst.B << 8)) >> 8);
                        lstA[rx + x] = dst;
                    }
                }
            }
        }
        /// <summary>
        /// For each row of rect, takes the drawer pixel in column dx of the matching row and writes
        /// it across the full width of rect. This stretches one source column into horizontal
        /// bands. A dx outside the drawer draws nothing, and a zero colour leaves the row
        /// unchanged.
        /// </summary>
        public void FillLazer(Drawer drawer, Rectangle rect, int dx)
        {
            if (dx < 0 || dx >= drawer.Width) return;

            for (int y = 0; y < rect.Height; y++)
            {
                RGB[] dst = GetLine(rect.Top + y);
                if (dst == null) continue;
                RGB src = drawer.Layer[y][dx];
                for (int x = 0; x < rect.Width; x++)
                {
                    if (src.Color != 0)
                    {
                        dst[rect.Left + x] = src;
                    }
                }
            }
        }
        /// <summary>
        /// Nearest-neighbour scaling, centred in rect. The drawn size is the smaller of rect and
        /// drawer times the scale factors, and each target pixel reads source (floor(x/scaleX),
        /// floor(y/scaleY)). With a 32x16 drawer in a 64x32 rect and scale 2, target x=5 reads
        /// source column 2. When the result is larger than rect, left and top become negative and
        /// the overflow is cropped evenly on both sides.
        /// </summary>
        public void DrawRescale(Drawer drawer, Rectangle rect, float scaleX, float scaleY, byte alpha = 255)
        {
            int width = (int)(Math.Min(rect.Width, drawer.Width) * scaleX);
            int height = (int)(Math.Min(rect.Height, drawer.Height) * scaleY);

            int top = (rect.Height - height) / 2;

            for (int y = 0; y < height; y++)
            {
                int dy = top + y;
                if (dy < 0 || dy >= rect.Height) continue;
                int sy = (int)Math.Floor(y / scaleY);
                if (sy < 0 || sy >= drawer.Height) continue;
                RGB[] d = this.GetLine(rect.Top + dy);
                RGB[] s = drawer.Layer[sy];

                int left = (rect.Width - width) / 2;

                for (int x = 0; x < width; x++)
                {
                    int dx = left + x;
                    if (dx < 0 || dx >= rect.Width) continue;
                    int sx = (int)Math.Floor(x / scaleX);
                    if (sx < 0 || sx >= drawer.Width) continue;

                    if (s[sx].Color != 0)
                    {
                        RGB rgb = d[rect.Left + dx];
                        rgb.A = 255;
                        rgb.R = (byte)(((s[sx].R - rgb.R) * 255 + (rgb.R << 8)) >> 8);
                        rgb.G = (byte)(((s[sx].G - rgb.G) * 255 + (rgb.G << 8)) >> 8);
                        rgb.B = (byte)(((s[sx].B - rgb.B) * 255 + (rgb.B << 8)) >> 8);
                        d[rect.Left + dx] = rgb;
                    }
                }
            }
        }

        public void DrawPixel(int x, int y, RGB rgb)
        {
            RGB[] lst = GetLine(y);
            if (lst != null)
            {
                if (x >= 0 && x < lst.Length)
                    lst[x].Color = rgb.Color;
            }
        }

        /// <summary>
        /// Works on swapped axes: DrawLine passes (y,x) pairs, and each point is plotted as
        /// DrawPixel(y, x) to swap them back. The endpoints are first ordered so the loop always
        /// steps forward.
        /// </summary>
        public void Bresteepline(int x3, int y3, int x4, int y4, RGB color)
        {
            if (x3 - x4 > 0)
            {
                Bresteepline(x4, y4, x3, y3, color);
                return;
            }

            int x = x3, y = y3;
            int distx = x4 - x3;
            int distxy = 2 * (x4 - x3);
            int distyx = Math.Abs(2 * (y4 - y3));
            int updir = (y4 - y3) > 0 ? 1 : -1;

            for (int index = 0; index <= x4 - x3; ++index)
            {
                DrawPixel(y, x, color);
                ++x;
                distx -= distyx;
                if (distx < 0)
                {
                    y += updir;
                    distx += distxy;
                }
            }
        }
        /// <summary>
        /// Bresenham line. Steep lines go to Bresteepline so that the loop always runs along the
        /// longer axis. From (0,0) to (4,2), the error starts at 4 and loses 4 per step. y advances
        /// when it goes below 0, which plots (0,0), (1,0), (2,1), (3,1) and (4,2).
        /// </summary>
        public void DrawLine(int x1, int y1, int x2, int y2, RGB color)
        {
            int distx;
            int distxy;
            int distyx;
            int updir;

            if (x1 - x2 > 0)
            {
                DrawLine(x2, y2, x1, y1, color);      //  ↖점에서 점으로만 그려짐 ↘점에서 점으로 그리려면 교체
                return;
            }

            if (Math.Abs(y2 - y1) > Math.Abs(x2 - x1))
            {
                Bresteepline(y1, x1, y2, x2, color);
                return;
            }

            int x = x1, y = y1;

            distx = x2 - x1;            // 가로 경계
            distxy = 2 * (x2 - x1);     // 대각 이동
            distyx = Math.Abs(2 * (y2 - y1));   // Y 경계
            updir = ((y2 - y1) > 0) ? 1 : -1;       // -1 위, 1 아래

            for (int i = 0; i <= x2 - x1; i++)
            {
                DrawPixel(x, y, color);
                x++;
                distx -= distyx;
                if (distx < 0)
                {
                    y += updir;
                    distx += distxy;
                }
            }
        }
    }
}
