/*
 * Animates one advert's drawer onto a shared Layer as a timed transition: either entering
 * (Direction.In) or leaving (Direction.Out). InitEffect fixes the effect Type and Index, picking
 * them at random when auto mode is on. It then has the matching Init_ method set start and end
 * values on three channels: X, Y and a general-purpose C channel. UpdateVariable must run after
 * InitEffect, because it splits each channel's start-to-end span into per-tick deltas. Each Draw
 * call then renders the frame for the current offsets through the matching Draw_ method, and
 * UpdateTick advances the offsets, snapping them onto the end value. The draw methods raise IsStop
 * once their channel reaches its end, and only InitEffect clears it.
 */
#region Import

using MPlayer.Drawing;
using MPlayer.Typeref;
using MPlayer.Common;
using System.Drawing;
using System.Drawing.Imaging;

#endregion

using Data = MPlayer.Data;
using Math = System.Math;
using Rand = System.Random;
using Bitmap = System.Drawing.Bitmap;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MPlayer.EffectService {

    /// <summary>
    /// Holds the per-advert transition state; one instance drives one direction of one advert.
    /// </summary>
    public class Effect {

        /// <summary>
        /// Supplies the Drawer, Rect, AlignX/AlignY offsets, Width and content Type that every
        /// effect reads.
        /// </summary>
        protected Data.Advert Advert;

        /// <summary>
        /// bIsAuto makes InitEffect replace Type and Index with a random pick; bIsFullFlow makes
        /// scrolls cover the whole text path and divides the step budget by LoopCount.
        /// </summary>
        protected bool
            bIsAuto,
            bIsFullFlow;

        protected int
            delayWait,
            delayCount;

        /// <summary>
        /// nEffectStep counts ticks since UpdateVariable and is clamped to nMaxEffectStep; only
        /// Draw_None uses the pair to decide when to stop.
        /// </summary>
        protected int
            nEffectStep,
            nMaxEffectStep;

        /// <summary>
        /// For each channel, S is the start value, E the end value and D the offset accumulated so
        /// far; the current value is always S + D.
        /// </summary>
        protected float
            ptSX,
            ptEX,
            ptDX;

        protected float
            ptSY,
            ptEY,
            ptDY;

        /// <summary>
        /// Meaning of C depends on the effect: animation frame index, sweep-edge pixel coordinate
        /// for Emerge, alpha for Color and Stretch, or pixel progress for Character.
        /// </summary>
        protected float
            ptSC,
            ptEC,
            ptDC;

        /// <summary>
        /// Per-tick increments computed by UpdateVariable as (end - start) / step count; a zero
        /// delta leaves that channel frozen in UpdateTick.
        /// </summary>
        protected float
            nDeltaX,
            nDeltaY,
            nDeltaC;

        /// <summary>
        /// Shared by all instances, so random effect choices across adverts come from one sequence.
        /// </summary>
        private static Rand _rndEffect = new Rand();

        // circular
        private const int
            CIRCLE_BUFFER = 4096,
            CIRCLE_THETA = 10;

        /// <summary>
        /// Cosine of 10 degrees (about 0.9848); MakeSpecialTable divides the half width by it to
        /// get a radius slightly larger than that half width.
        /// </summary>
        private readonly float CIRCLE_COSINE = (float)Math.Cos((CIRCLE_THETA * Math.PI) / 180);

        /// <summary>
        /// m_ptCircle holds, for each of the 2 × Rect.Width output columns, the cumulative source
        /// column in the special layer; m_diffCircle holds the per-column step. Rect.Width must not
        /// exceed half of CIRCLE_BUFFER or the tables overflow.
        /// </summary>
        private readonly int[]
            m_ptCircle = new int[CIRCLE_BUFFER],
            m_diffCircle = new int[CIRCLE_BUFFER];

        /// <summary>
        /// Last cumulative circle value; it becomes both the width of the special layer and the
        /// starting X for the special In effect.
        /// </summary>
        private int m_nCircleMax;

        // cylindrical
        private const int
            CYLINDER_BUFFER = 4096,
            CYL_RANGE = 45;

        /// <summary>
        /// Per-column squeeze heights for the rear half of the special effect, filled by
        /// MakeSpecialTable for Rect.Width entries.
        /// </summary>
        private readonly float[]
            m_ptCylinder = new float[CYLINDER_BUFFER];



        [JsonProperty("Type")]
        public Type          Type          { get; internal set; }

        [JsonProperty("Index")]
        public int           Index         { get; internal set; }

        /// <summary>
        /// Serialized under the key "Scroll"; Init_Scroll, UpdateVariable and Draw_Scroll all
        /// branch on it.
        /// </summary>
        [JsonProperty("Scroll")]
        public bool          IsFullFlow {
            get { return this.bIsFullFlow; }
            set { this.bIsFullFlow = value; }
        }

        /// <summary>
        /// Read-only here; it changes only through SetEffect or the Json setter.
        /// </summary>
        [JsonProperty("Auto")]
        public bool          IsAuto => this.bIsAuto;

        [JsonIgnore]
        public Direction     Direction     { get; internal set; }

        /// <summary>
        /// Most draw methods OR into this flag, so once set it stays set until the next InitEffect.
        /// </summary>
        [JsonIgnore]
        public bool          IsStop        { get; internal set; }

        /// <summary>
        /// Divides the step budget in UpdateVariable when full flow is on; the constructor sets it
        /// to 1, and zero would throw on the integer division.
        /// </summary>
        [JsonIgnore]
        public int     LoopCount        { get; set; }

        /// <summary>
        /// Reading builds a new JObject with the four keys and Type written as an int. Writing
        /// reads the same four keys but does not call InitEffect, so the caller must do that
        /// afterwards.
        /// </summary>
        [JsonIgnore]
        public JContainer Json {
            get { return new JObject {
                { "Auto", this.IsAuto },
                { "Scroll", this.IsFullFlow },
                { "Type", (int)this.Type },
                { "Index", this.Index }
            }; }
            set {
                this.bIsAuto = value["Auto"].ToObject<bool>();
                this.bIsFullFlow = value["Scroll"].ToObject<bool>();
                this.Type = (Type)value["Type"].ToObject<int>();
                this.Index = value["Index"].ToObject<int>();
            }
        }

        /// <summary>
        /// Starts in auto mode with Index -1 and LoopCount 1; it neither selects nor initializes an
        /// effect, so InitEffect or SetEffect must run before Draw.
        /// </summary>
        public Effect(Data.Advert advert, Direction direction = Direction.In) {
            this.Advert = advert;
            this.Direction = direction;
            this.Type = Type.Auto;
            this.Index = -1;
            this.bIsAuto = true;
            this.bIsFullFlow = false;
            this.LoopCount = 1;
        }

        /// <summary>
        /// Passing Type.Auto turns random mode on, and InitEffect then overwrites the given type
        /// and index with a random pick.
        /// </summary>
        public void SetEffect(Type type = Type.None, int idx = 0) {
            this.Type = type;
            this.Index = idx;
            this.bIsAuto = (this.Type == Type.Auto);
            this.InitEffect();
        }

        /// <summary>
        /// play is the tick count for the effect. With full flow it is split across loops, e.g.
        /// play 300 and LoopCount 3 give 100 steps per pass. Deltas are derived from the start and
        /// end values already set, e.g. Scroll Left In over width 128 with 64 steps gives nDeltaX =
        /// -2. A play of zero yields infinite or NaN deltas rather than an exception.
        /// </summary>
        public void UpdateVariable(int play, int wait) {

            if(this.IsFullFlow) {
                this.nMaxEffectStep = play;
                this.nMaxEffectStep /= this.LoopCount;
            }
            else this.nMaxEffectStep = play;

            // The float numerator makes this floating-point division, so fractional per-tick
            // deltas are kept.
            this.nDeltaX = (this.ptEX - this.ptSX) / this.nMaxEffectStep;
            this.nDeltaY = (this.ptEY - this.ptSY) / this.nMaxEffectStep;
            this.nDeltaC = (this.ptEC - this.ptSC) / this.nMaxEffectStep;

            // Restarting offsets and the step counter here lets the same effect replay without
            // re-running InitEffect.
            this.ptDX = this.ptDY = this.ptDC = 0;
            this.nEffectStep = 0;
        }

        /// <summary>
        /// Clears positions and the step counter but keeps the deltas and nMaxEffectStep from the
        /// last UpdateVariable.
        /// </summary>
        public void Reset() {
            this.nEffectStep = 0;

            this.ptSX = this.ptEX = this.ptDX = 0;
            this.ptSY = this.ptEY = this.ptDY = 0;
            this.ptSC = this.ptEC = this.ptDC = 0;
        }

        /// <summary>
        /// Adds each nonzero delta and snaps the offset onto the end when less than one delta
        /// remains. Example: start 0, end 10, delta 3 gives offsets 3, 6, then 9 snapped to 10 on
        /// the third tick. Later ticks overshoot and snap back again, so the value holds at the
        /// end.
        /// </summary>
        public void UpdateTick() {

            // The counter never passes the maximum, so Draw_None's stop test stays true once
            // reached.
            if (++this.nEffectStep > this.nMaxEffectStep) {
                this.nEffectStep = this.nMaxEffectStep;
            }

            if(this.nDeltaX != 0) {
                this.ptDX += this.nDeltaX;

                float abs = Math.Abs(this.nDeltaX);
                if (this.nDeltaX < 0) {
                    // Decreasing case: compares the distance still above the end with one step's
                    // size.
                    if (this.ptSX + this.ptDX - this.ptEX < abs) {
                        this.ptDX = this.ptEX - this.ptSX;
                    }
                }
                else {
                    // Increasing case: compares the distance still below the end with one step's
                    // size.
                    if (this.ptEX - (this.ptSX + this.ptDX) < abs) {
                        this.ptDX = this.ptEX - this.ptSX;
                    }
                }

            }

            if(this.nDeltaY != 0) {
                this.ptDY += this.nDeltaY;

                float abs = Math.Abs(this.nDeltaY);
                if (this.nDeltaY < 0) {
                    if (this.ptSY + this.ptDY - this.ptEY < abs) {
                        this.ptDY = this.ptEY - this.ptSY;
                    }
                }
                else {
                    if (this.ptEY - (this.ptSY + this.ptDY) < abs) {
                        this.ptDY = this.ptEY - this.ptSY;
                    }
                }

            }

            if(this.nDeltaC != 0) {
                this.ptDC += this.nDeltaC;

                float abs = Math.Abs(this.nDeltaC);
                if (this.nDeltaC < 0) {
                    if (this.ptSC + this.ptDC - this.ptEC < abs) {
                        this.ptDC = this.ptEC - this.ptSC;
                    }
                }
                else {
                    if (this.ptEC - (this.ptSC + this.ptDC) < abs) {
                        this.ptDC = this.ptEC - this.ptSC;
                    }
                }

            }

        }

        /// <summary>
        /// Returns how many indices the current Type offers, used as the exclusive bound for a
        /// random Index. Types not listed, such as Auto, return 0.
        /// </summary>
        public int GetEffectMax() {
            switch (this.Type) {
                case Type.Animation:
                    // The Animation count comes from the shared animation list, so it changes with
                    // however many animations are loaded.
                    return Singleton<Data.Animation>.Instance.Count;
                case Type.Emerge:
                    return 6;
                case Type.Scroll:
                    return 4;
                case Type.Character:
                    return 3;
                case Type.Stretch:
                    return 4;
                case Type.Color:
                    return 2;
                case Type.Special:
                    return 1;
                case Type.None:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Keeps drawing random types until one is acceptable for this advert's content and
        /// direction, then picks an index within that type's range. Only the advert types listed
        /// below can set bSelect, so the loop ends only for them.
        /// </summary>
        public void SelectEffect() {
            bool bSelect = false;
            while(!bSelect) {
                // Casts a value from 0 to 6 to Type, so only the Type members with those values
                // can ever be chosen.
                this.Type = (Type)_rndEffect.Next(7);  

                switch(this.Advert.Type) {
                    case Data.AdvertType.Text:    // VIDEO와 BCR, MSG는 미리보기 없으니 대상에서 제외.
                    case Data.AdvertType.Date:
                    case Data.AdvertType.Time:
                    case Data.AdvertType.DDay:
                    case Data.AdvertType.DTime:
                    case Data.AdvertType.Temp:
                    case Data.AdvertType.Humi:
                        bSelect = (this.Direction != Direction.Out || this.Type != Type.Special);  // Text 계열은 Special OUT이면 앵간해선 안 보임
                        break;
                    case Data.AdvertType.Image:
                    case Data.AdvertType.Movie:
                        bSelect = (this.Type != Type.Special);  // Image는 푸시하는게 별로 안 예쁨
                        break;
                }
            }

            // Random.Next(0) returns 0, so a type reporting no indices still yields index 0.
            this.Index = _rndEffect.Next(this.GetEffectMax());
        }

        /// <summary>
        /// Each call in auto mode re-rolls the effect, so repeated initialization gives different
        /// transitions.
        /// </summary>
        public void InitEffect() {

            // Cleared even when there is no drawer, so a stale stop from the previous run never
            // carries over.
            this.IsStop = false;

            if (this.Advert?.Drawer != null) {

                if (this.IsAuto) this.SelectEffect();

                switch (this.Type) {
                    case Type.Animation: this.Init_Animation(); break;
                    case Type.Emerge: this.Init_Emerge(); break;
                    case Type.Scroll: this.Init_Scroll(); break;
                    case Type.Character: this.Init_Character(); break;
                    case Type.Stretch: this.Init_Stretch(); break;
                    case Type.Color: this.Init_Color(); break;
                    case Type.Special: this.Init_Special(); break;
                    case Type.None:
                    default: this.Init_None(); break;
                }

            }
        }

        /// <summary>
        /// Draws with the current offsets first and advances them afterwards, so the first frame
        /// shows the start position.
        /// </summary>
        public void Draw(Layer layer) {
            if(this.Advert?.Drawer != null) {
                switch (this.Type) {
                    case Type.Animation:this.Draw_Animation(layer);break;
                    case Type.Emerge: this.Draw_Emerge(layer); break;
                    case Type.Scroll: this.Draw_Scroll(layer); break;
                    case Type.Character: this.Draw_Character(layer); break;
                    case Type.Stretch: this.Draw_Stretch(layer); break;
                    case Type.Color: this.Draw_Color(layer); break;
                    case Type.Special: this.Draw_Special(layer); break;
                    case Type.None:
                    default: this.Draw_None(layer);break;
                }
            }

            // Runs even without a drawer, so time keeps moving while nothing is drawn.
            this.UpdateTick();
        }

        #region Effect Common

        /// <summary>
        /// Passes the drawer an offset that keeps an outgoing, over-wide drawer right-aligned.
        /// Example: drawer width 200 and advert width 128 give a first argument of -72; an incoming
        /// effect, or a drawer narrower than the advert, gets 0.
        /// </summary>
        private void DrawerUpdate() {

            Drawer drawer = this.Advert.Drawer;
            if(drawer != null) {
                int match, length;
                // Incoming effects always draw the drawer from its start.
                if(this.Direction == Direction.In) match = length = 0;
                else {
                    length = drawer.Width;
                    if(length < this.Advert.Width) match = 0;
                    else match = this.Advert.Width - length;
                    length = 0;
                }

                drawer.UpdateDrawer(match, length, 0);
            }

        }

        #endregion

        #region Animation Effect

        /// <summary>
        /// Uses C as the frame index, counting up from 0 to the last frame for In and down from the
        /// last frame for Out; an animation with no frames leaves both ends at 0. Index must be a
        /// valid position in the animation list.
        /// </summary>
        private void Init_Animation() {

            int length = Singleton<Data.Animation>.Instance[this.Index].FrameCount;
            this.Reset();

            if (length > 0) {
                // Only the end changes for In, because Reset already set the start to frame 0.
                if (this.Direction == Direction.In) this.ptEC = length - 1;
                else if (this.Direction == Direction.Out) this.ptSC = length - 1;
            }

        }

        /// <summary>
        /// Overlays a mask frame, scaled to the advert height and tiled horizontally, onto the
        /// layer. White mask pixels leave the layer untouched, black ones let the drawer's pixel
        /// show through inside the drawer's span, and any other colour is painted directly.
        /// </summary>
        private void Draw_Animation(Layer layer) {
            // The stop test runs before this frame is drawn, so the final frame is still drawn on
            // the tick that raises IsStop.
            if (this.Direction == Direction.In)
                this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
            else
                this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;

            Drawer drawer = this.Advert.Drawer;

            Rectangle
                matrix = this.Advert.Rect;

            Data.RGXBinary binary = Singleton<Data.Animation>.Instance[this.Index];
            
            // This return happens before the bitmap is locked, so no unlock is needed on this
            // path.
            if (drawer.Layer == null) return;

            int
                srcXX = matrix.Left,
                srcYY = (int)(matrix.Top + this.ptSY + this.ptDY),
                sx = (int)(this.Advert.AlignX + this.ptSX + this.ptDX), ex = sx + drawer.Width;
            // One ratio serves both axes. Example: a 32-pixel-high frame over a 16-row advert
            // gives 2, so row 5 reads frame row 10 and column 7 reads frame column 14 modulo the
            // frame width.
            float rateH = (float)binary.Height / matrix.Height;


            // The channel value is truncated to a whole frame index before the bitmap is read.
            binary.FrameIndex = (int)(this.ptSC + this.ptDC);
            this.DrawerUpdate();

            Bitmap bitmap = binary.Bitmap;
            // Locks the frame in 32-bit ARGB form so each pixel can be read as one uint.
            BitmapData target = bitmap.LockBits(
                new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            unsafe {
                for (int idx, idxH = 0, src, dst; idxH < matrix.Height; idxH++) {
                    src = (int)(rateH * idxH);
                    // Steps rows by Width pixels, which matches the row stride for this 32-bit
                    // pixel format.
                    uint* pTg = (uint*)((int*)target.Scan0 + target.Width * src);

                    idx = 0;
                    for (int idxW = 0, match; idxW < matrix.Width; idxW++) {

                        // The modulo repeats the frame across advert widths wider than the scaled
                        // frame.
                        match = (int)(idxW * rateH) % binary.Width;
                        dst = srcXX + idxW;

                        // Columns left of the layer are skipped; reaching the layer's right edge
                        // ends this row.
                        if (dst < 0) continue;
                        if (dst >= layer.Width) break;

                        RGB[] lineSrc = drawer.Layer[idxH], lineDst = layer[srcYY + idxH];
                        if (lineSrc != null && lineDst != null) {
                            // color: 0xFFFFFFFF -> transparency, 0xFF000000 -> difference
                            if (pTg[match] != uint.MaxValue) {
                                if (pTg[match] == 0xFF000000) {
                                    // Drawer pixels only exist between sx and ex, so outside that
                                    // span a black mask pixel leaves the layer as it is.
                                    if (idxW >= sx && idxW < ex) {
                                        RGB a = lineSrc[idx], b = lineDst[dst];
                                        b.A = 255;
                                        // Blends as b + (a - b) × alpha / 256. Example: a.R 200,
                                        // b.R 100, alpha 128 gives (12800 + 25600) >> 8 = 150.
                                        b.R = (byte)(((a.R - b.R) * a.A + (b.R << 8)) >> 8);
                                        b.G = (byte)(((a.G - b.G) * a.A + (b.G << 8)) >> 8);
                                        b.B = (byte)(((a.B - b.B) * a.A + (b.B << 8)) >> 8);
                                        lineDst[dst] = b;
                                    }
                                }
                                else lineDst[dst].Color = pTg[match];
                            }

                            // increase sprite image index
                            if (idxW >= sx && idxW < ex) idx++;
                        }
                    }

                }
            }
            bitmap.UnlockBits(target);
        }

        #endregion // Animation Effect

        #region Character Effect

        /// <summary>
        /// Sets C as the total pixel travel for characters sliding in or out one after another.
        /// Only C changes, so X and Y stay at the zero that Reset left.
        /// </summary>
        private void Init_Character() {

            Rectangle rect = this.Advert.Rect;
            int width, w, idx = 0;
            int large = 0;

            // A non-text drawer returns before Reset, leaving the previous channel values in
            // place.
            if (!(this.Advert.Drawer is TextDrawer drawer)) return;
            
            #region Character's Effect : Reset

            this.Reset();

            #endregion

            switch ((Character)this.Index) {
                // Up and Down give each visible character Rect.Height steps of C. Example In with
                // AlignX 0, width 64, height 16 and 10-pixel characters: seven characters reach 70
                // ≥ 64, so the end is 16 × 7 = 112.
                case Character.Up:
                case Character.Down:
                    w = Advert.AlignX;
                    if(this.Direction == Direction.In) {
                        for(idx = 0; idx < drawer.CharItems.Length; idx++) {
                            w += drawer.CharItems[idx].Width;
                            large = idx + 1;

                            if(w >= rect.Width) break;
                        }
                        // If the text never fills the width, large ends up as the character count.
                        this.ptEC = rect.Height * large;
                    }
                    else if(this.Direction == Direction.Out) {
                        // Out scans from the last character back to the first one that overflows
                        // the left edge. With ten 10-pixel characters in width 64 it stops at
                        // index 3, giving a start of 48 and an end of 160.
                        for(idx = drawer.CharItems.Length - 1; 0 <= idx; idx--) {
                            large = idx;
                            w += drawer.CharItems[idx].Width;

                            if (w >= rect.Width) break;
                        }
                        this.ptSC = rect.Height * large;
                        this.ptEC = rect.Height * drawer.CharItems.Length;
                    }

                    break;

                // Left adds each character's distance from the right edge to its resting slot.
                // Example In, width 64, 10-pixel characters: 64 + 54 + 44 + 34 + 24 + 14 + 4 =
                // 238.
                case Character.Left:
                    if(this.Direction == Direction.In) {
                        width = rect.Width - this.Advert.AlignX;
                        w = this.Advert.AlignX;
                        for(idx = 0; idx < drawer.CharItems.Length; idx++) {
                            int charWidth = drawer.CharItems[idx].Width;
                            // width is the gap between the right edge and this character's slot,
                            // shrinking by each character already placed.
                            this.ptEC += width;
                            width -= charWidth;
                            w += charWidth;

                            if (w >= rect.Width) break;
                        }
                    }
                    else if(this.Direction == Direction.Out) {
                        // Out walks from the last character and sums the remaining gaps until one
                        // character spans what is left; ten 10-pixel characters in width 64 also
                        // total 238.
                        w = rect.Width - this.Advert.AlignX;
                        for(idx = drawer.CharItems.Length - 1; 0 <= idx; idx--) {
                            int charWidth = drawer.CharItems[idx].Width;

                            this.ptEC += w;
                            if (w <= charWidth) break;

                            w -= charWidth;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Renders characters into a transparent scratch layer the size of the advert rect, then
        /// copies that layer onto the target at the rect's position.
        /// </summary>
        private void Draw_Character(Layer layer) {

            Rectangle rect = this.Advert.Rect;

            if (!(this.Advert.Drawer is TextDrawer drawer)) return;
            if (drawer.CharItems.Length == 0) return;

            int x, y, z, seek = 0;

            // A fresh layer each frame means characters not drawn this frame simply vanish.
            Layer charLayer = new Layer(rect.Width, rect.Height);
            charLayer.Clear(HTML.Transparent);

            switch ((Character)Index) {
                case Character.Up:
                case Character.Down:
                    if (this.Direction == Direction.In) {
                        this.IsStop = (this.ptSC + this.ptDC) >= this.ptEC;

                        // Up/Down In. y counts the characters that have started moving (rounded
                        // up), x is the first index (0 here since the start is 0), and z counts
                        // the characters that have fully arrived. Example, height 16 and offset
                        // 40: y = 3, z = 2, delta = 8, so characters 0 and 1 rest and character 2
                        // is 8 pixels from its slot.
                        y = (int)((this.ptDC + rect.Height - 1) / rect.Height);
                        x = (int)(this.ptSC / rect.Height);
                        z = (int)(this.ptSC + this.ptDC) / rect.Height;

                        int delta = (int)(this.ptDC % rect.Height);

                        seek = Advert.AlignX;
                        for (int idx = x; idx < y; idx++) {
                            DrawerItem item = drawer.CharItems[idx];
                            if (item == null) break;

                            // Arrived characters draw at rest; the moving one is offset by height
                            // minus delta, below for Up and above for Down.
                            if (idx < z)
                                item.DrawItem(charLayer, seek, Advert.AlignY, uint.MaxValue);
                            else
                                item.DrawItem(charLayer, seek, Advert.AlignY + ((Index == (int)Character.Up) ? (rect.Height - delta) : (delta - rect.Height)),
                                    uint.MaxValue);
                            seek += item.Width;
                        }

                        layer.Draw(charLayer, rect.Left, rect.Top);    
                    }
                    else if(this.Direction == Direction.Out) {
                        // Up/Down Out. z is the character currently leaving and delta is how far
                        // it has moved; earlier characters are not drawn and later ones stay at
                        // rest.
                        this.IsStop = (this.ptSC + this.ptDC) >= this.ptEC;

                        z = (int)(this.ptSC + this.ptDC) / rect.Height;

                        int delta = (int)((this.ptSC + this.ptDC) % rect.Height);

                        seek = Advert.AlignX;
                        // Shifts over-wide text left so its right end lines up with the rect,
                        // matching the start index chosen in Init_Character.
                        if (drawer.Width > rect.Width) seek += rect.Width - drawer.Width;
                        for (int idx = 0; idx < drawer.CharItems.Length; idx++) {
                            DrawerItem item = drawer.CharItems[idx];
                            if (item == null) break;

                            if (idx == z) item.DrawItem(charLayer, seek, Index == (int)Character.Up ? (0 - delta) : delta, uint.MaxValue);
                            else if (idx > z) item.DrawItem(charLayer, seek, 0, uint.MaxValue);
                            seek += item.Width;
                        }

                        layer.Draw(charLayer, rect.Left, rect.Top);
                    }

                    break;

                case Character.Left:
                    // Left In subtracts each character's travel from the offset to find the
                    // character still moving. Example with the travels above and an offset of 100:
                    // 100 - 64 leaves 36 ≤ 54, so character 1 moves and is drawn at 64 - 36 = 28.
                    if(this.Direction == Direction.In) {
                        this.IsStop = (this.ptSC + this.ptDC) >= this.ptEC;

                        x = rect.Width - this.Advert.AlignX;
                        int delta = (int)this.ptDC;
                        int last = drawer.CharItems.Length - 1;

                        for(int idx = 0; idx < drawer.CharItems.Length; idx++) {
                            DrawerItem item = drawer.CharItems[idx];
                            if (item == null) break;

                            // Stops at the first character whose full travel has not been used up;
                            // if none stops, the last character is treated as the moving one.
                            if (delta <= x) {
                                last = idx;
                                break;
                            }

                            delta -= x;
                            x -= item.Width;
                        }

                        seek = this.Advert.AlignX;
                        // Characters before the moving one are already at their slots.
                        for(int idx = 0; idx < last; idx++) {
                            DrawerItem item = drawer.CharItems[idx];
                            if (item == null) break;
                            item.DrawItem(charLayer, seek, 0, uint.MaxValue);
                            seek += item.Width;
                        }

                        DrawerItem draw = drawer.CharItems[last];
                        draw?.DrawItem(charLayer, (rect.Width - delta), this.Advert.AlignY, uint.MaxValue);

                        layer.Draw(charLayer, rect.Left, rect.Top);
                    }
                    else if(this.Direction == Direction.Out) {
                        // Left Out splits the remaining travel across characters from the right.
                        // Those whose share is untouched draw at rest, and the one with a partial
                        // share slides left as its share runs out.
                        this.IsStop = (this.ptSC + this.ptDC) >= this.ptEC;

                        // Remaining travel: the full sum at the start, falling to zero at the end.
                        int delta = (int)(this.ptEC - this.ptDC);

                        // Starts at the text's right end, pulled left for over-wide text so it
                        // matches the layout at rest.
                        seek = drawer.Width + this.Advert.AlignX;
                        if (drawer.Width > rect.Width) seek += rect.Width - drawer.Width;
                        
                        int last = drawer.CharItems.Length - 1;             // 본 로직은 가러져야 할 램프의 IDX를 구하고, 이를 제거함
                        // Example, ten 10-pixel characters in width 64 at offset 0: characters 9
                        // down to 4 draw at rest, leaving delta 4, so character 3 draws at 4 - 10
                        // = -6, its resting place.
                        for(z = drawer.CharItems.Length - 1; 0 <= z; z--) {
                            DrawerItem draw = drawer.CharItems[z];
                            if (draw == null || delta <= seek) break;

                            draw.DrawItem(charLayer, seek - draw.Width, this.Advert.AlignY, uint.MaxValue);

                            delta -= seek;
                            seek -= draw.Width;
                            last--;

                            if (delta <= seek) break;
                        }

                        // The bounds test keeps the index valid after the loop has consumed every
                        // character.
                        if(0 <= last && last < drawer.CharItems.Length) {
                            DrawerItem draw = drawer.CharItems[last];
                            draw?.DrawItem(charLayer, delta - draw.Width, this.Advert.AlignY, uint.MaxValue);
                        }

                        layer.Draw(charLayer, rect.Left, rect.Top);
                    }

                    break;
            }
        }

        #endregion // Character Effect

        #region Color Effect

        /// <summary>
        /// Side moves X toward a rest or exit position while UpDown moves Y. C runs between 0 and
        /// 255, but Draw_Color reads only X and Y.
        /// </summary>
        private void Init_Color() {

            TextDrawer drawer = this.Advert.Drawer as TextDrawer;
            Rectangle rect = this.Advert.Rect;
            if (drawer == null) return;
            
            #region Color's Effect : Reset

            this.Reset();

            #endregion
            switch ((Color)this.Index) {
                case Color.Side:
                default:
                    if (this.Direction == Direction.In) {
                        // Starts one text width or one rect width to the left, whichever is
                        // larger, and ends at 0 from Reset.
                        this.ptSX = drawer.Width > rect.Width ? -drawer.Width : -rect.Width;
                        this.ptSC = 0;
                        this.ptEC = 255;
                    }
                    else if (this.Direction == Direction.Out) {
                        // Starts right-aligned when the text is wider than the rect, otherwise at
                        // 0, and ends one rect width to the right.
                        this.ptSX = drawer.Width > rect.Width ? rect.Width - drawer.Width : 0;
                        this.ptEX = rect.Width;
                        this.ptSC = 255;
                        this.ptEC = 0;
                    }
                    break;

                case Color.UpDown:
                    if (this.Direction == Direction.In) {
                        // In starts a full rect height below and ends at 0.
                        this.ptSY = rect.Height;
                        this.ptSC = 0;
                        this.ptEC = 255;
                    }
                    else if (this.Direction == Direction.Out)
                    {
                        // Out keeps X fixed at the right-aligned offset, so only Y moves up one
                        // rect height.
                        this.ptSX = ptEX = drawer.Width > rect.Width ? rect.Width - drawer.Width : 0;
                        this.ptEY = -rect.Height;
                        this.ptSC = 255;
                        this.ptEC = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws two copies of the text with two different colour arguments that move mirror-wise
        /// and meet at, or part from, the rest position.
        /// </summary>
        private void Draw_Color(Layer layer) {

            TextDrawer drawer = this.Advert.Drawer as TextDrawer;
            Rectangle rect = this.Advert.Rect;
            if (drawer == null) return;

            int x, idx;

            Layer charLayer = new Layer(rect.Width, rect.Height);
            charLayer.Clear(HTML.Transparent);

            switch ((Color)Index) {
                case Color.Side:

                    // Stops when X reaches its end, for both In and Out.
                    this.IsStop = (this.ptSX + this.ptDX) >= this.ptEX;

                    int nextY = (int)(this.Advert.AlignY + this.ptSY + this.ptDY);

                    // The first copy moves opposite to the second. Example In, start -64: at
                    // offset 0 it sits at AlignX + 64 and the second at AlignX - 64; at offset 64
                    // both reach AlignX.
                    x = (int)((this.Direction == Direction.In) ? ((this.Advert.AlignX - this.ptSX) - this.ptDX) : ((this.Advert.AlignX + this.ptSX) - this.ptDX));
                    for (idx = 0; idx < drawer.CharItems.Length; idx++) {
                        DrawerItem item = drawer.CharItems[idx];

                        if (((x + item.Width) > 0) && (x < rect.Width)) item.DrawItem(charLayer, x, nextY, 0xFFFFFF00);
                        x += item.Width;
                    }

                    // The second copy is at the usual position, AlignX plus the current X.
                    int nextX = (int)(this.Advert.AlignX + this.ptSX + this.ptDX);
                    for(idx = 0; idx < drawer.CharItems.Length; idx++) {
                        DrawerItem item = drawer.CharItems[idx];

                        if(((nextX + item.Width) > 0) && (nextX < rect.Width)) item.DrawItem(charLayer, nextX, nextY, 0xFF00FFFF);
                        nextX += item.Width;
                    }

                    layer.Draw(charLayer, rect.Left, rect.Top);

                    break;

                case Color.UpDown:

                    // Stops when Y falls to its end, which is 0 for In and minus the rect height
                    // for Out.
                    this.IsStop = (this.ptSY + this.ptDY) <= this.ptEY;

                    int nextX2 = (int)(this.Advert.AlignX + this.ptSX + this.ptDX);
                    int nextY2 = (int)(this.Advert.AlignY + this.ptSY + this.ptDY);
                    // prevY mirrors the current Y about AlignY, so the two copies converge
                    // vertically for In and spread apart for Out.
                    int prevY = (int)(this.Advert.AlignY - this.ptSY - this.ptDY);

                    for(idx = 0; idx < drawer.CharItems.Length; idx++) {
                        DrawerItem item = drawer.CharItems[idx];
                        if(((nextX2 + item.Width) >= 0) && (nextX2 < rect.Width)) {
                            item.DrawItem(charLayer, nextX2, nextY2, 0xFF00FFFF);
                            item.DrawItem(charLayer, nextX2, prevY, 0xFFFFFF00);
                        }
                        nextX2 += item.Width;
                    }

                    layer.Draw(charLayer, rect.Left, rect.Top);

                    break;
            }
        }

        #endregion // Color Effect

        #region Emerge Effect    // Pair: Fade

        /// <summary>
        /// Uses C as the pixel coordinate of a moving edge, in the same coordinates as the rect.
        /// Left, Right, Top and Bottom sweep the same way for both directions; the Lazer variants
        /// reverse the sweep for Out.
        /// </summary>
        private void Init_Emerge() {

            Rectangle rect = this.Advert.Rect;

            #region Emerge's Effect : Reset

            this.Reset();

            #endregion

            // Unknown indices fall back to the Left sweep, from the right edge to the left edge.
            switch ((Emerge)this.Index) {
                case Emerge.Left:
                default:
                    this.ptSC = rect.Right;
                    this.ptEC = rect.Left;
                    break;
                case Emerge.Right:
                    this.ptSC = rect.Left;
                    this.ptEC = rect.Right;
                    break;
                case Emerge.Top:
                    this.ptSC = rect.Top;
                    this.ptEC = rect.Bottom;
                    break;
                case Emerge.Bottom:
                    this.ptSC = rect.Bottom;
                    this.ptEC = rect.Top;
                    break;
                // LazerLeft In sweeps right to left; Out sweeps back left to right.
                case Emerge.LazerLeft:
                    if (this.Direction == Direction.In) {
                        this.ptSC = rect.Right;
                        this.ptEC = rect.Left;
                    }
                    else if(this.Direction == Direction.Out) {
                        this.ptSC = rect.Left;
                        this.ptEC = rect.Right;
                    }
                    break;
                case Emerge.LazerRight:
                    if (this.Direction == Direction.In) {
                        this.ptSC = rect.Left;
                        this.ptEC = rect.Right;
                    }
                    else if(this.Direction == Direction.Out) {
                        this.ptSC = rect.Right;
                        this.ptEC = rect.Left;
                    }
                    break;
            }
        }

        /// <summary>
        /// Clips the drawer to one side of the sweep edge and marks the edge with a rainbow line
        /// whose hue comes from Event.GetHue. The Lazer variants instead paint streaks from the
        /// edge column.
        /// </summary>
        private void Draw_Emerge(Layer layer) {

            Rectangle rect = this.Advert.Rect;

            #region Emerge's Effect : Update

            // Prepares the drawer's offset before any clipped drawing uses it.
            this.DrawerUpdate();

            #endregion

            Rectangle srcRect;
            switch ((Emerge)this.Index) {
                case Emerge.Left:
                    // The stop test runs before drawing, so the final clip is still drawn on the
                    // stopping tick.
                    this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                    if(this.Direction == Direction.In) {
                        srcRect = Rectangle.FromLTRB((int)(this.ptSC + this.ptDC), rect.Top, rect.Right, rect.Bottom);
                        // The x offset is reduced by how far srcRect.Left lies right of rect.Left.
                        layer.Draw(this.Advert.Drawer, srcRect, (this.Advert.AlignX + rect.Left - srcRect.Left), this.Advert.AlignY, 255);
                    } 
                    else if(this.Direction == Direction.Out) {
                        srcRect = Rectangle.FromLTRB(rect.Left, rect.Top, (int)(this.ptSC + this.ptDC), rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, this.Advert.AlignY, 255);
                    }
                    // The rainbow line is drawn after the content, so it sits on top at the edge.
                    layer.DrawVRainbow((int)(this.ptSC + this.ptDC), rect.Top, rect.Bottom,
                        Event.GetHue(Event.Divide.Tick_4));
                    break;

                case Emerge.Right:
                    this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                    if (this.Direction == Direction.In) {
                        srcRect = Rectangle.FromLTRB(rect.Left, rect.Top, (int)(this.ptSC + this.ptDC), rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, this.Advert.AlignY, 255);
                    } 
                    else if(this.Direction == Direction.Out) {
                        srcRect = Rectangle.FromLTRB((int)(this.ptSC + this.ptDC), rect.Top, rect.Right, rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, (this.Advert.AlignX + rect.Left - srcRect.Left), this.Advert.AlignY, 255);
                    }
                    layer.DrawVRainbow((int)(this.ptSC + this.ptDC), rect.Top, rect.Bottom,
                        Event.GetHue(Event.Divide.Tick_4));
                    break;

                case Emerge.Top:
                    this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                    if (this.Direction == Direction.In) {
                        srcRect = Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, (int)(this.ptSC + this.ptDC));
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, this.Advert.AlignY, 255);
                    }
                    else if(this.Direction == Direction.Out) {
                        srcRect = Rectangle.FromLTRB(rect.Left, (int)(this.ptSC + this.ptDC), rect.Right, rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, (this.Advert.AlignY + rect.Top - srcRect.Top), 255);
                    }
                    layer.DrawHRainbow(rect.Left, rect.Right, (int)(this.ptSC + this.ptDC),
                        Event.GetHue(Event.Divide.Tick_4));
                    break;

                case Emerge.Bottom:
                    this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                    if (this.Direction == Direction.In) {
                        srcRect = Rectangle.FromLTRB(rect.Left, (int)(this.ptSC + this.ptDC), rect.Right, rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX,
                            (this.Advert.AlignY + rect.Top - srcRect.Top), 255);
                    } 
                    else if(this.Direction == Direction.Out) {
                        srcRect = Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, (int)(this.ptSC + this.ptDC));
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, this.Advert.AlignY, 255);
                    }
                    layer.DrawHRainbow(rect.Left, rect.Right, (int)(this.ptSC + this.ptDC),
                        Event.GetHue(Event.Divide.Tick_4));
                    break;

                // Both directions reveal the part right of the edge, and the streak helper fills
                // the part left of it.
                case Emerge.LazerLeft:
                    if (this.Direction == Direction.In) {
                        this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                        srcRect = Rectangle.FromLTRB((int)(this.ptSC + this.ptDC), rect.Top, rect.Right, rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, (this.Advert.AlignX + rect.Left - srcRect.Left),
                            this.Advert.AlignY, 255);
                        this.Emerge_LazerLeft(layer, rect, srcRect);
                    }
                    else if(this.Direction == Direction.Out) {
                        this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                        srcRect = Rectangle.FromLTRB((int)(this.ptSC + this.ptDC), rect.Top, rect.Right, rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, (this.Advert.AlignX + rect.Left - srcRect.Left), this.Advert.AlignY, 255);
                        this.Emerge_LazerLeft(layer, rect, srcRect);
                    }
                    break;

                case Emerge.LazerRight:
                    if (this.Direction == Direction.In) {
                        this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                        srcRect = Rectangle.FromLTRB(rect.Left, rect.Top, (int)(this.ptSC + this.ptDC), rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, this.Advert.AlignY, 255);
                        this.Emerge_LazerRight(layer, rect, srcRect);
                    }
                    else if (this.Direction == Direction.Out)
                    {
                        this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                        srcRect = Rectangle.FromLTRB(rect.Left, rect.Top, (int)(this.ptSC + this.ptDC), rect.Bottom);
                        layer.Draw(this.Advert.Drawer, srcRect, this.Advert.AlignX, this.Advert.AlignY, 255);
                        this.Emerge_LazerRight(layer, rect, srcRect);
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies the drawer's pixel at the edge column across every layer column from rcSrc.Left
        /// up to the edge, one row at a time, giving horizontal streaks.
        /// </summary>
        private void Emerge_LazerLeft(Layer layer, Rectangle rcSrc, Rectangle rcDst) {
            int
                srcYY = (this.Advert.AlignY + rcSrc.Top),
                dstYY = (this.Advert.AlignY + rcSrc.Bottom);

            // Converts the edge position into a drawer column; outside the drawer's width nothing
            // is drawn.
            int idx = (rcDst.Left - rcSrc.Left - this.Advert.AlignX);
            if (idx < 0 || idx >= this.Advert.Drawer.Width) return;

            // Covers one rect height of rows, starting at AlignY + rcSrc.Top on the layer and row
            // 0 in the drawer.
            for (int idxY = 0; idxY < (dstYY - srcYY); idxY++) {
                RGB[] lineBase = layer[srcYY + idxY], lineDiff = this.Advert.Drawer.Layer[idxY];
                // Rows whose edge pixel has Color 0 are left unstreaked.
                if (lineBase == null || lineDiff == null ||
                    lineDiff[idx].Color == 0) continue;

                RGB a, b;
                for (int idxW = rcSrc.Left; idxW < rcDst.Left; idxW++) {
                    a = lineBase[idxW];
                    b = lineDiff[idx];

                    a.A = 0xFF;
                    // With weight 255 this is almost a straight copy: a 0 and b 200 give 51000 >>
                    // 8 = 199.
                    a.R = (byte)(((b.R - a.R) * 0xFF + (a.R << 8)) >> 8);
                    a.G = (byte)(((b.G - a.G) * 0xFF + (a.G << 8)) >> 8);
                    a.B = (byte)(((b.B - a.B) * 0xFF + (a.B << 8)) >> 8);

                    lineBase[idxW] = a;
                }
            }
        }

        /// <summary>
        /// Mirror of Emerge_LazerLeft: streaks the drawer column at rcDst.Right across columns from
        /// that edge to rcSrc.Right.
        /// </summary>
        private void Emerge_LazerRight(Layer layer, Rectangle rcSrc, Rectangle rcDst) {
            int
                srcYY = (this.Advert.AlignY + rcSrc.Top),
                dstYY = (this.Advert.AlignY + rcSrc.Bottom);

            // Uses the right side of the visible slice as the edge column.
            int idx = (rcDst.Right - rcSrc.Left - this.Advert.AlignX);
            if (idx < 0 || idx >= this.Advert.Drawer.Width) return;

            for (int idxY = 0; idxY < (dstYY - srcYY); idxY++) {
                RGB[] lineBase = layer[srcYY + idxY], lineDiff = this.Advert.Drawer.Layer[idxY];
                if (lineBase == null || lineDiff == null ||
                    lineDiff[idx].Color == 0) continue;

                RGB a, b;
                for (int idxW = rcDst.Right; idxW < rcSrc.Right; idxW++) {
                    a = lineBase[idxW];
                    b = lineDiff[idx];

                    a.A = 0xFF;
                    a.R = (byte)(((b.R - a.R) * 0xFF + (a.R << 8)) >> 8);
                    a.G = (byte)(((b.G - a.G) * 0xFF + (a.G << 8)) >> 8);
                    a.B = (byte)(((b.B - a.B) * 0xFF + (a.B << 8)) >> 8);

                    lineBase[idxW] = a;
                }
            }
        }        

        #endregion // Emerge Effect

        #region None

        /// <summary>
        /// Zeroes the positions but not the step counter, which UpdateVariable resets.
        /// </summary>
        private void Init_None() {
            this.ptSX = this.ptEX = this.ptDX = 0;
            this.ptSY = this.ptEY = this.ptDY = 0;
            this.ptSC = this.ptEC = this.ptDC = 0;
        }

        /// <summary>
        /// Draws the drawer unmoved, since every channel is zero, and stops by tick count alone.
        /// </summary>
        private void Draw_None(Layer layer) {

            // Example with a maximum of 3: draws see steps 0, 1, 2 and 3, and IsStop becomes true
            // on the fourth draw.
            this.IsStop = this.nEffectStep >= this.nMaxEffectStep;

            Drawer drawer = this.Advert.Drawer;
            Rectangle matrix = this.Advert.Rect;

            #region Transition's Effect : Update to bonded rectangle

            this.DrawerUpdate();

            #endregion

            // Draws the full advert rect at the aligned position plus any channel offsets.
            layer.Draw(drawer, matrix, (int)(this.Advert.AlignX + this.ptSX + this.ptDX),
                (int) (this.Advert.AlignY + this.ptSY + this.ptDY), 255);
        }

        #endregion

        #region Scroll Effect

        /// <summary>
        /// Sets X or Y travel for scrolling. Full flow on Left/Right runs from one side of the rect
        /// fully past the other, while normal mode runs only to or from the rest position.
        /// </summary>
        private void Init_Scroll() {
            Rectangle rect = this.Advert.Rect;
            Drawer drawer = this.Advert.Drawer;

            #region Scroll's Effect : Reset

            this.Reset();

            #endregion

            switch ((Scroll)this.Index) {
                case Scroll.Left:
                default:
                    // Full flow starts just off the right edge and ends one rect width, or one
                    // drawer width, to the left.
                    if(this.IsFullFlow) {
                        this.ptSX = rect.Width;
                        // Here EffectWidth picks the branch but drawer.Width sets the distance.
                        this.ptEX = drawer.EffectWidth < rect.Width ? -rect.Width : -drawer.Width;
                    }
                    else {
                        if (this.Direction == Direction.In) this.ptSX = rect.Width;
                        else {
                            // Out starts at the resting offset, right-aligned if the text is
                            // over-wide, and leaves by at least one rect width.
                            this.ptSX = drawer.Width > rect.Width ? rect.Width - drawer.Width : 0;
                            this.ptEX = drawer.Width < rect.Width ? -rect.Width : -drawer.Width;
                        }
                    }
                    break;

                case Scroll.Right:
                    if (this.IsFullFlow) {
                        // Full flow starts one rect width left, or one EffectWidth left when the
                        // drawer is at least as wide as the rect, and ends one rect width right.
                        this.ptSX = drawer.Width < rect.Width ? -rect.Width : -drawer.EffectWidth;
                        this.ptEX = rect.Width;
                    } 
                    else {
                        if (this.Direction == Direction.In) {
                            this.ptSX = drawer.Width > rect.Width ? -drawer.Width : -rect.Width;
                        }
                        else {
                            this.ptSX = drawer.Width > rect.Width ? rect.Width - drawer.Width : 0;
                            this.ptEX = rect.Width;
                        }
                    }
                    break;

                case Scroll.Top:
                    // Top and Bottom ignore full flow: In slides vertically from one rect height
                    // away to 0, and Out keeps X right-aligned while Y moves one rect height.
                    if (this.Direction == Direction.In) this.ptSY = rect.Height;
                    else {
                        this.ptSX = this.ptEX = drawer.Width > rect.Width ? rect.Width - drawer.Width : 0;
                        this.ptEY = -rect.Height;
                    }
                    break;

                case Scroll.Bottom:
                    if (this.Direction == Direction.In) this.ptSY = -rect.Height;
                    else {
                        this.ptSX = this.ptEX = drawer.Width > rect.Width ? rect.Width - drawer.Width : 0;
                        this.ptEY = rect.Height;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets IsStop from the moving axis, then either moves the whole drawer or hands the offset
        /// to the drawer for full-flow scrolling.
        /// </summary>
        private void Draw_Scroll(Layer layer) {

            Drawer drawer = this.Advert.Drawer;
            Rectangle matrix = this.Advert.Rect;

            switch ((Scroll)this.Index) {
                case Scroll.Left:
                    this.IsStop |= (this.ptSX + this.ptDX) <= this.ptEX;
                    break;

                case Scroll.Right:
                    this.IsStop |= (this.ptSX + this.ptDX) >= this.ptEX;
                    break;

                case Scroll.Top:
                    this.IsStop |= (this.ptSY + this.ptDY) <= this.ptEY;
                    break;

                case Scroll.Bottom:
                    this.IsStop |= (this.ptSY + this.ptDY) >= this.ptEY;
                    break;
            }

            #region Scroll's Effect : Update The effect Length

            // When the effect width fits inside the rect, the drawer stays unshifted and the
            // drawing position moves. Otherwise the offset is passed to the drawer and the result
            // is drawn at 0,0.
            if (this.IsFullFlow) {
                if (drawer.EffectWidth < matrix.Width) {
                    drawer.UpdateDrawer(0, 0, 0);
                    layer.Draw(drawer, matrix, (int)(this.ptSX + this.ptDX), (int)(this.ptSY + this.ptDY), 255);
                }
                else {
                    drawer.UpdateDrawer((int)(this.ptSX + this.ptDX), (int)(this.ptSY + this.ptDY), 0);
                    layer.Draw(drawer, matrix, 0, 0, 255);
                }
            }
            else {
                drawer.UpdateDrawer(0, 0, 0);
                // Normal mode adds the alignment offsets, so 0 on a channel means the rest
                // position.
                layer.Draw(drawer, matrix, (int)(this.Advert.AlignX + this.ptSX + this.ptDX),
                    (int)(this.Advert.AlignY + this.ptSY + this.ptDY), 255);
            }

            #endregion
        }

        #endregion // Scroll Effect

        #region Special Effect

        /// <summary>
        /// Builds the two lookup tables for the special effect from the rect size. The cylinder
        /// table gives per-column squeeze heights, and the circle table maps each of 2 × Width
        /// output columns to a source column in the flat text strip.
        /// </summary>
        private void MakeSpecialTable() {
            int idx;
            Rectangle rect = this.Advert.Rect;
            // affect is 45% of the width, e.g. width 128 gives 57.6, rounded to 58; limit is the
            // flat middle, 128 - 116 = 12.
            int
                affect = (int)Math.Round((float)(rect.Width * CYL_RANGE / 100f)),
                limit = rect.Width - (affect << 1);

            float
                max = 0,
                radius = (affect * affect),
                proportion = (float)rect.Height / affect;

            // Cylindrical Table Make
            for(idx = 0; idx < affect; idx++) {
                // For width 128 and height 16, the last column (distance 0) gives 16, which
                // becomes the max, and column 0 gives about 7.
                this.m_ptCylinder[idx] = (float)Math.Round(
                    proportion * Math.Sqrt(affect * Math.Sqrt(radius - ((idx - affect + 1) * (idx - affect + 1)))));
                if (this.m_ptCylinder[idx] > max) max = this.m_ptCylinder[idx];
            }

            for (idx = 0; idx < affect; idx++) {
                // Inverts so edge columns get the larger values and columns next to the middle get
                // 1. With the numbers above, column 0 becomes 16 - 7 + 1 = 10.
                this.m_ptCylinder[idx] = max - this.m_ptCylinder[idx] + 1;
            }

            // The flat middle uses 1.
            for (; idx < affect + limit; idx++) {
                this.m_ptCylinder[idx] = 1;
            }


            // The right part mirrors the left part, so the table is symmetric across Rect.Width
            // entries.
            for (int big = affect; idx < (affect << 1) + limit; idx++) {
                this.m_ptCylinder[idx] = this.m_ptCylinder[--big];
            }

            // Circular Table Make
            int r = rect.Width >> 1;
            // For width 128: r = 64 and R ≈ 64.99.
            float R = r / this.CIRCLE_COSINE;

            System.Array.Clear(this.m_diffCircle, 0, CIRCLE_BUFFER);
            System.Array.Clear(this.m_ptCircle, 0, CIRCLE_BUFFER);

            // actual is the arc length at 10 degrees, about 11 for width 128; every column's arc
            // length is taken relative to it.
            int prev = 0, actual = (int)Math.Round(Math.Acos(r / R) * R);
            for(idx = 0; idx < rect.Width; idx++) {
                // Arc length to this column's angle. At column 0 of width 128 this is about 16, so
                // the first step is 16 - 11 = 5.
                int dy = (int)Math.Round(Math.Acos(Math.Abs(r - (idx + 1)) / R) * R);
                // Since prev is the previous column's relative arc length, this works out to the
                // arc-length change between neighbouring columns, giving wider source steps near
                // the sides.
                this.m_diffCircle[idx] = Math.Abs(dy - actual - prev);
                if (idx == 0) this.m_ptCircle[idx] = this.m_diffCircle[idx];
                else this.m_ptCircle[idx] = this.m_ptCircle[idx - 1] + this.m_diffCircle[idx];
                prev = Math.Abs(dy - actual);
            }

            // The second width's steps mirror the first, so the cumulative positions keep rising
            // across all 2 × Width columns.
            for(idx = 0; idx < rect.Width; idx++) {
                this.m_diffCircle[rect.Width + idx] = this.m_diffCircle[rect.Width - idx - 1];
                this.m_ptCircle[rect.Width + idx] = this.m_ptCircle[(rect.Width + idx) - 1] + this.m_diffCircle[rect.Width + idx];
            }

            // Total source width covered by the mapping.
            this.m_nCircleMax = this.m_ptCircle[(rect.Width << 1) - 1];
        }

        /// <summary>
        /// Rebuilds the tables on every call, then scrolls X from m_nCircleMax down to minus the
        /// drawer width for In, or from twice the rect width down to minus the smaller of drawer
        /// width and rect width for Out.
        /// </summary>
        private void Init_Special() {
            Rectangle rect = this.Advert.Rect;

            if (!(this.Advert.Drawer is TextDrawer drawer)) return;

            #region Circular && Cylindrical Table Make

            this.MakeSpecialTable();

            #endregion

            if (this.Direction == Direction.In) {
                this.ptSX = this.m_nCircleMax;
                this.ptEX = -drawer.Width;
                this.ptSY = this.ptEY = 0;
                this.ptSC = this.ptEC = 0;
            }
            else if(this.Direction == Direction.Out) {
                this.ptSX = rect.Width << 1;
                this.ptEX = drawer.Width > rect.Width ? -rect.Width : -drawer.Width;
                this.ptSY = this.ptEY = 0;
                this.ptSC = this.ptEC = 0;
            }
        }

        /// <summary>
        /// Draws the text flat into a strip, then maps it through the tables onto the rect: the
        /// upper half of the 2 × Width output columns lands mirrored and squeezed, and the lower
        /// half lands at full height.
        /// </summary>
        private void Draw_Special(Layer layer) {

            bool isForceExit = true;
            Rectangle rect = this.Advert.Rect;

            if (!(this.Advert.Drawer is TextDrawer drawer)) return;

            Layer specialLayer;
            float x, y, affect, delta;
            int seek;

            // The strip is exactly as wide as the circle mapping reaches.
            specialLayer = new Layer(this.m_nCircleMax, rect.Height);

            switch ((Special)Index) {
                #region Circular Effect

                case Special.Back_3D:

                    #region Circular's Effect : Reset

                    // On reaching the end, X returns to its start so the scroll repeats while
                    // IsStop reports completion.
                    if((this.ptSX + this.ptDX) <= this.ptEX) {
                        this.IsStop |= isForceExit;
                        this.ptDX = 0;
                    }

                    #endregion

                    x = (int)(this.ptSX + this.ptDX);
                    seek = (rect.Width << 1);

                    // Stops placing characters once one starts past the strip's right edge.
                    foreach (DrawerItem item in drawer.CharItems) {
                        item.DrawItem(specialLayer, (int)x, 0, uint.MaxValue);

                        x += item.Width;
                        if (x >= specialLayer.Width) break;
                    }

                    // Both halves write to the same rect columns. The upper half (column 2 × Width
                    // - idx) is drawn first, and the lower half (column idx) is drawn last and
                    // covers it where its pixels are set.
                    for(int idx = seek - 1; idx >= 0; idx--) {
                        // For the upper half, the rows are squeezed to m_ptCylinder[delta] and
                        // centred: y starts at (height - value) / 2 and advances by value / height
                        // per source row.
                        if(idx >= rect.Width) {
                            delta = seek - idx;

                            y = (rect.Height - m_ptCylinder[(int)delta]) / 2.0f;
                            affect = m_ptCylinder[(int)delta] / rect.Height;
                        }
                        else {
                            delta = idx;
                            y = 0;
                            affect = 1;
                        }

                        // Converts the rect-relative column into a layer column.
                        delta += rect.Left;

                        // Skips columns whose source lies beyond the strip or whose target lies
                        // beyond the layer.
                        if (this.m_ptCircle[idx] >= specialLayer.Width || delta >= layer.Width) continue;
                        
                        // Each source row lands on rect.Top plus the truncated y, so squeezed rows
                        // can fall onto the same target row.
                        for (int line = 0; line < rect.Height; line++, y += affect) {
                            RGB[] lineBase = specialLayer[line];
                            RGB[] lineDistance = layer[(rect.Top + (int)y)];
                            if (lineBase == null || lineDistance == null) continue;

                            int indexCircle = this.m_ptCircle[idx];
                            if (indexCircle < 0 || indexCircle >= specialLayer.Width) continue;

                            RGB cell = lineBase[indexCircle];
                            RGB target = lineDistance[(int)delta];

                            // Only strip pixels that are neither 0 nor 0xFF000000 are copied; the
                            // weight-255 blend makes the copy almost exact.
                            if (cell.Color != 0 && cell.Color != 0xFF000000) {
                                target.A = 255;
                                target.R = (byte)(((cell.R - target.R) * 255 + (target.R << 8)) >> 8);
                                target.G = (byte)(((cell.G - target.G) * 255 + (target.G << 8)) >> 8);
                                target.B = (byte)(((cell.B - target.B) * 255 + (target.B << 8)) >> 8);

                                lineDistance[(int)delta] = target;
                            }
                        }
                    }

                    break;

                #endregion
            }
        }

        #endregion
    

        #region Stretch Effect

        /// <summary>
        /// Uses X and Y as scale factors and C as alpha, running from transparent to opaque for In
        /// and back for Out.
        /// </summary>
        private void Init_Stretch() {
            TextDrawer drawer = this.Advert.Drawer as TextDrawer;
            Rectangle rect = this.Advert.Rect;

            if (drawer == null) return;
            
            #region Stretch's Effect : Reset

            this.Reset();

            #endregion
            switch ((Stretch)this.Index) {
                case Stretch.Expand:
                case Stretch.ExpandSide:
                case Stretch.ExpandUpDown:
                    if (this.Direction == Direction.In) {
                        // Expand grows from 0.1 to full size when entering.
                        this.ptSX = this.ptSY = 0.1f;
                        this.ptEX = this.ptEY = 1;
                        this.ptSC = 0;
                        this.ptEC = 255;
                    }
                    else if(this.Direction == Direction.Out) {
                        this.ptSX = this.ptSY = 1;
                        this.ptEX = this.ptEY = 0.1f;
                        this.ptSC = 255;
                        this.ptEC = 0;
                    }
                    break;

                case Stretch.Reduce:
                    if (this.Direction == Direction.In) {
                        // Reduce shrinks from four times size to full size when entering.
                        this.ptSX = this.ptSY = 4;
                        this.ptEX = this.ptEY = 1;
                        this.ptSC = 0;
                        this.ptEC = 255;
                    }
                    else if(this.Direction == Direction.Out) {
                        this.ptSX = this.ptSY = 1;
                        this.ptEX = this.ptEY = 4;
                        this.ptSC = 255;
                        this.ptEC = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws the drawer rescaled by the current factors with the current alpha; the side and
        /// up-down variants hold the other axis at 1.
        /// </summary>
        private void Draw_Stretch(Layer layer) {

            TextDrawer drawer = this.Advert.Drawer as TextDrawer;
            Rectangle matrix = this.Advert.Rect;
            if (drawer == null) return;

            #region Stretch's Effect : Update

            this.DrawerUpdate();

            #endregion

            float x = (this.ptSX + this.ptDX);
            float y = (this.ptSY + this.ptDY);
            // C stays between 0 and 255 because UpdateTick snaps it onto the end, so the byte cast
            // keeps the value. Example: ten steps from 0 to 255 give 25.5 per tick, so alpha is
            // 102 after four ticks.
            byte a = (byte)(this.ptSC + this.ptDC);
            switch ((Stretch)this.Index) {
                case Stretch.Expand:
                    if (this.Direction == Direction.In) this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                    else if(this.Direction == Direction.Out) this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                    layer.DrawRescale(drawer, matrix, x, y, a);
                    break;

                case Stretch.ExpandSide:
                    if (this.Direction == Direction.In) this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                    else if(this.Direction == Direction.Out) this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                    // Only the horizontal factor changes; the vertical scale stays at 1.
                    layer.DrawRescale(drawer, matrix, x, 1, a);
                    break;

                case Stretch.ExpandUpDown:
                    if (this.Direction == Direction.In) this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                    else if(this.Direction == Direction.Out) this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                    layer.DrawRescale(drawer, matrix, 1, y, a);
                    break;

                case Stretch.Reduce:
                    if (this.Direction == Direction.In) this.IsStop |= (this.ptSC + this.ptDC) >= this.ptEC;
                    else if (this.Direction == Direction.Out) this.IsStop |= (this.ptSC + this.ptDC) <= this.ptEC;
                    layer.DrawRescale(drawer, matrix, x, y, a);
                    break;
            }
        }

        #endregion // Stretch Effect

    }

}
