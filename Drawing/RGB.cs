/*
 * A mutable ARGB colour that keeps separate channel bytes and a packed 0xAARRGGBB value in step:
 * every channel setter repacks through Combine, and setting Color unpacks through UpdateRGB.
 * Saturating operators and 8-bit scaling helpers build new colours. SetHue converts a 0..255 hue
 * with saturation and value into RGB in place, leaving alpha unchanged.
 */
using MPlayer.Common;
using System;
using System.Drawing;

namespace MPlayer.Drawing
{
    public class RGB
    {
        /// <summary>
        /// Both the long and short property names read and write the same fields, and each write
        /// repacks mColor.
        /// </summary>
        public byte Alpha { get { return aVal; } set { aVal = value; Combine(); } }
        public byte Red { get { return rVal; } set { rVal = value; Combine(); } }
        public byte Green { get { return gVal; } set { gVal = value; Combine(); } }
        public byte Blue { get { return bVal; } set { bVal = value; Combine(); } }


        public byte A { get { return aVal; } set { aVal = value; Combine(); } }
        public byte R { get { return rVal; } set { rVal = value; Combine(); } }
        public byte G { get { return gVal; } set { gVal = value; Combine(); } }
        public byte B { get { return bVal; } set { bVal = value; Combine(); } }

        public uint Color { get { return mColor; } set { mColor = value; UpdateRGB(); } }

        /// <summary>
        /// Field initialisers run before any constructor body, so a colour starts as opaque black.
        /// </summary>
        private uint mColor = 0xFF000000;
        private byte aVal = 255;

        public RGB()
        {
            aVal = 255;
            rVal = 0;
            gVal = 0;
            bVal = 0;
            Combine();
        }

        /// <summary>
        /// Copies the packed value and the channels directly; they already agree in the source, so
        /// no repack is needed.
        /// </summary>
        public RGB(RGB rgb)
        {
            this.mColor = rgb.mColor;
            this.aVal = rgb.aVal;
            this.rVal = rgb.rVal;
            this.gVal = rgb.gVal;
            this.bVal = rgb.bVal;
        }

        /// <summary>
        /// The HTML enum value is read as a packed 0xAARRGGBB colour.
        /// </summary>
        public RGB(HTML colorcode) : this((uint)colorcode) { }

        /// <summary>
        /// Unpacks the value: 0x80FF4000 gives A=128, R=255, G=64 and B=0.
        /// </summary>
        public RGB(uint color)
        {
            mColor = color;
            aVal = (byte)((mColor >> 24) & 0xFF);
            rVal = (byte)((mColor >> 16) & 0xFF);
            gVal = (byte)((mColor >> 8) & 0xFF);
            bVal = (byte)((mColor) & 0xFF);
        }

        public RGB(byte red, byte green, byte blue)
        {
            aVal = 255;
            rVal = red;
            gVal = green;
            bVal = blue;
            Combine();
        }

        public RGB(byte alpha, byte red, byte green, byte blue)
        {
            aVal = alpha;
            rVal = red;
            gVal = green;
            bVal = blue;
            Combine();
        }

        #region 오버로딩 연산자
        /// <summary>
        /// Every operator returns a new object through the three-byte constructor, so the result's
        /// alpha is always 255 whatever the operands hold.
        /// </summary>
        public static RGB operator +(RGB lhs, RGB rhs)
        {
            return new RGB(Qadd8(lhs.rVal, rhs.rVal), Qadd8(lhs.gVal, rhs.gVal), Qadd8(lhs.bVal, rhs.bVal));
        }
        public static RGB operator +(RGB rhs, byte val)
        {
            return new RGB(Qadd8(rhs.rVal, val), Qadd8(rhs.gVal, val), Qadd8(rhs.bVal, val));
        }

        public static RGB operator -(RGB lhs, RGB rhs)
        {
            return new RGB(Qsub8(lhs.rVal, rhs.rVal), Qsub8(lhs.gVal, rhs.gVal), Qsub8(lhs.bVal, rhs.bVal));
        }
        public static RGB operator -(RGB rhs, byte val)
        {
            return new RGB(Qsub8(rhs.rVal, val), Qsub8(rhs.gVal, val), Qsub8(rhs.bVal, val));
        }

        /// <summary>
        /// Returns a new colour with each channel raised by 1 and saturating at 255. In C#, x++
        /// then rebinds the variable to this new object.
        /// </summary>
        public static RGB operator ++(RGB rhs)
        {
            return rhs + 1;
        }

        public static RGB operator --(RGB rhs)
        {
            return rhs - 1;
        }

        public static RGB operator *(RGB rhs, int val)
        {
            return new RGB(Qmul8(rhs.rVal, val), Qmul8(rhs.gVal, val), Qmul8(rhs.bVal, val));
        }

        /// <summary>
        /// Integer division truncates each channel, and d = 0 throws DivideByZeroException.
        /// </summary>
        public static RGB operator /(RGB rhs, int d)
        {
            return new RGB((byte)(rhs.rVal / d), (byte)(rhs.gVal / d), (byte)(rhs.bVal / d));
        }
        #endregion
        #region 연산자 함수
        /// <summary>
        /// Saturating add: 200 + 100 gives 255 instead of wrapping to 44.
        /// </summary>
        public static byte Qadd8(int i, int j)
        {
            int t = i + j;
            if (t > 255) t = 255;
            return (byte)(t & 0xFF);
        }

        /// <summary>
        /// Saturating subtract: 50 - 80 gives 0.
        /// </summary>
        public static byte Qsub8(int i, int j)
        {
            int t = i - j;
            if (t < 0) t = 0;
            return (byte)(t & 0xFF);
        }

        /// <summary>
        /// Saturating multiply: 100 * 3 gives 255.
        /// </summary>
        public static byte Qmul8(int i, int j)
        {
            int p = i * j;
            if (p > 255) p = 255;
            return (byte)(p & 0xFF);
        }

        public static byte Avg8(int i, int j)
        {
            return (byte)((i + j) >> 1);
        }

        /// <summary>
        /// Multiplies each channel by (scale+1)/256, so scale 255 keeps the channel and scale 0
        /// turns any byte to 0. For R=200 and scale=127, the result is 200*128&gt;&gt;8 = 100.
        /// </summary>
        public static void Nscale8x3(ref RGB rgb, byte scale)
        {
            int scale_fixed = scale + 1;
            rgb.R = (byte)((rgb.R * scale_fixed) >> 8);
            rgb.G = (byte)((rgb.G * scale_fixed) >> 8);
            rgb.B = (byte)((rgb.B * scale_fixed) >> 8);
        }

        /// <summary>
        /// Same (scale+1)/256 factor for one byte, so Scale8(255, 128) = 128.
        /// </summary>
        public static byte Scale8(byte i, byte scale)
        {
            return (byte)((i * (1 + scale)) >> 8);
        }

        /// <summary>
        /// Adds 1 whenever both inputs are nonzero, so a lit value never scales down to black.
        /// Scale8_video(1,1) is 1, and Scale8_video(255,255) is 254+1 = 255.
        /// </summary>
        public static byte Scale8_video(byte i, byte scale)
        {
            int j = (i * scale) >> 8;

            int nonzeroscale = (i != 0 && scale != 0) ? 1 : 0;

            return (byte)(j + nonzeroscale);
        }

        /// <summary>
        /// Packs the channels as alpha in bits 24-31, then red, green and blue down to bits 0-7.
        /// </summary>
        private void Combine()
        {
            mColor = ((uint)aVal << 24) | ((uint)rVal << 16) | ((uint)gVal << 8) | bVal;
        }

        private void UpdateRGB()
        {
            aVal = (byte)((mColor >> 24) & 0xFF);
            rVal = (byte)((mColor >> 16) & 0xFF);
            gVal = (byte)((mColor >> 8) & 0xFF);
            bVal = (byte)((mColor) & 0xFF);
        }
        #endregion
        private const byte K255 = 255;
        private const byte K171 = 171;
        private const byte K170 = 170;
        private const byte K85 = 85;

        private byte rVal, gVal, bVal;

        public void SetHue(byte hue)
        {
            SetHue(hue, 255, 255);
        }

        /// <summary>
        /// Splits the 256-step hue into eight 32-step sections, chosen by bits 0x80, 0x40 and 0x20,
        /// and each section ramps two channels toward the next colour. The low five bits times 8
        /// give offset (0..248), and offset8 is about a third of it (0..83). For hue 0x25, only bit
        /// 0x20 is set; offset is 40 and offset8 is 40*86&gt;&gt;8 = 13, so the colour is R=171,
        /// G=98, B=0.
        /// </summary>
        public void SetHue(byte hue, byte sat, byte val)
        {
            bool mModeA = true;
            bool mModeB = false;
            int mMode = 0;      //true hue
            byte mColorFactor = 0;

            byte offset = (byte)(hue & 0x1f);
            offset <<= 3;

            byte offset8 = Scale8(offset, K85);     // 1:3 spread

            byte r = 0, g = 0, b = 0;

            if ((hue & 0x80) == 0)
            {
                if ((hue & 0x40) == 0)
                {
                    if ((hue & 0x20) == 0)
                    {
                        r = (byte)(K255 - offset8);
                        g = offset8;
                        b = 0;
                    }
                    else
                    {
                        if (mModeA)
                        {
                            r = K171;
                            g = (byte)(K85 + offset8);
                            b = 0;
                        }
                        if (mModeB)
                        {
                            r = (byte)(K170 + offset8);
                            byte tmp = Scale8(offset, K170);
                            g = (byte)(K85 + tmp);
                            b = 0;
                        }
                    }
                }
                else
                {
                    if ((hue & 0x20) == 0)
                    {
                        if (mModeA)
                        {
                            byte tmp = Scale8(offset, K170);
                            r = (byte)(K171 - tmp);
                            g = (byte)(K170 + offset8);
                            b = 0;
                        }
                        if (mModeB)
                        {
                            r = (byte)(K255 - offset);
                            g = K255;
                            b = 0;
                        }
                    }
                    else
                    {
                        r = 0;
                        g = (byte)(K255 - offset8);
                        b = offset8;
                    }
                }
            }
            else
            {
                if ((hue & 0x40) == 0)
                {
                    if ((hue & 0x20) == 0)
                    {
                        r = 0;
                        byte tmp = Scale8(offset, K170);
                        g = (byte)(K171 - tmp);
                        b = (byte)(K85 + tmp);
                    }
                    else
                    {
                        r = offset8;
                        g = 0;
                        b = (byte)(K255 - offset8);
                    }
                }
                else
                {
                    if ((hue & 0x20) == 0)
                    {
                        r = (byte)(K85 + offset8);
                        g = 0;
                        b = (byte)(K171 - offset8);
                    }
                    else
                    {
                        r = (byte)(K170 + offset8);
                        g = 0;
                        b = (byte)(K85 - offset8);
                    }
                }
            }

            if (mMode != 0)
            {
                g >>= 1;
            }

            if (mColorFactor > 0)
            {
                g = Scale8_video(g, mColorFactor);
            }

            // Zero saturation gives pure white. Otherwise each channel is scaled by sat and then
            // lifted by about (255-sat)^2/256: with sat 128, red 255 becomes 128+63 = 191.
            if (sat != 255)
            {
                if (sat == 0)
                {
                    r = 255;
                    b = 255;
                    g = 255;
                }
                else
                {
                    if (r > 0) r = Scale8(r, sat);
                    if (g > 0) g = Scale8(g, sat);
                    if (b > 0) b = Scale8(b, sat);

                    byte desat = Scale8((byte)(255 - sat), (byte)(255 - sat));
                    r += desat;
                    g += desat;
                    b += desat;
                }
            }

            // The value is first squared through Scale8_video, so 128 becomes 65, before each
            // channel is scaled; a result of 0 gives black.
            if (val != 255)
            {
                val = Scale8_video(val, val);
                if (val == 0)
                {
                    r = 0;
                    g = 0;
                    b = 0;
                }
                else
                {
                    if (r != 0) r = Scale8(r, val);
                    if (g != 0) g = Scale8(g, val);
                    if (b != 0) b = Scale8(b, val);
                }
            }

            // Only the colour channels change here; alpha keeps its previous value before
            // repacking.
            rVal = r;
            gVal = g;
            bVal = b;
            Combine();
        }

        /// <summary>
        /// Replaces all four channels, alpha included, with the HTML colour's packed value.
        /// </summary>
        public void SetHtmlColor(HTML color)
        {
            mColor = (uint)color;
            UpdateRGB();
        }
    }
}
