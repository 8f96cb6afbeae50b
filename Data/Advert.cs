/*
 * Holds one rectangular display region and renders its content onto a Layer, one frame per Draw
 * call: a text drawer for text-like types, a PRIRORIODrawer for images and movies, or clock faces
 * with hands computed from DateTime.Now. Content is restored from project JSON by SetJson or built
 * with SetText, SetPRIRORIO and UpdateTypeString; GetJson writes it back and GetExportData
 * flattens it for export. Text runs a state machine of entry effect, hold, horizontal scroll, hold
 * and exit effect, while images and movies take their position or frame from a resource tick
 * measured against a baseline. Setting Type disposes the drawer, so the type must be set before
 * content, and SetRect, SetEffectTime and the setters end by calling InitEffect, which restarts
 * the cycle. The drawer and effect state are guarded by advertLock, which Draw also holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using MPlayer.Common;
using static MPlayer.Common.Event;
using MPlayer.Documents;
using MPlayer.Drawing;
using MPlayer.EffectService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MPlayer.Data
{
    public class Advert : IDisposable
    {
        /// <summary>
        /// Phases of the text cycle in DrawText; InitEffect resets to In, and DrawText moves In,
        /// WaitIn, Scroll, WaitOut, Out and then back through InitEffect.
        /// </summary>
        private enum EffectStatus
        {
            In,
            WaitIn,
            Scroll,
            WaitOut,
            Out,
            Stop
        }

        /// <summary>
        /// Divisor that turns the millisecond values given to SetEffectTime into frame counts: a
        /// play time of 1000 gives 20 frames.
        /// </summary>
        private const int FPS = 50;
        /// <summary>
        /// Initial hold counter set by the constructor, counted in DrawText frames; the first
        /// InitEffect replaces it with half the wait frame count.
        /// </summary>
        private const int WAIT_MS = 200;

        /// <summary>
        /// Horizontal flags use the low nibble and vertical flags the high nibble, so one of each
        /// is OR-ed into one byte; SetAlign splits them with the masks, and a half with no bit or
        /// several bits set (ALIGN_LEFT | ALIGN_RIGHT = 0x05) falls to the centered default.
        /// </summary>
        public const byte ALIGN_LEFT = 0x01;
        public const byte ALIGN_CENTER = 0x02;
        public const byte ALIGN_RIGHT = 0x04;
        public const byte ALIGN_MASK = 0x0F;
        public const byte VALIGN_TOP = 0x10;
        public const byte VALIGN_MIDDLE = 0x20;
        public const byte VALIGN_BOTTOM = 0x40;
        public const byte VALIGN_MASK = 0xF0;
        /// <summary>
        /// Date formats, indexed by Format modulo the table length in GetTypeString; no entry sets
        /// Type, so the Format pattern is always used, and three patterns come from project
        /// resources.
        /// </summary>
        private static DataType[] FMT_DATE = new DataType[]
        {
            new DataType(){Format="yyyy-MM-dd"},
            new DataType(){Format=Properties.Resources.DateFmtLang01},
            new DataType(){Format="yy-MM-dd"},
            new DataType(){Format=Properties.Resources.DateFmtLang02},
            new DataType(){Format="MM-dd"},
            new DataType(){Format=Properties.Resources.DateFmtLang03},
            new DataType(){Format="dddd"},

        };
        /// <summary>
        /// Type holds a sample used as the pattern when GetTypeString is called with bValue false,
        /// Format the DateTime pattern for live values; the first entry has no Type, so it always
        /// uses its Format.
        /// </summary>
        private static DataType[] FMT_TIME = new DataType[]
        {
            new DataType(){Format="tt"},
            new DataType(){Type="tt 12:00",Format="tt hh:mm"},
            new DataType(){Type="12:00",Format="hh:mm"},
            new DataType(){Type="24:00",Format="HH:mm"},
            new DataType(){Type="12:00:00",Format="hh:mm:ss"},
            new DataType(){Type="24:00:00",Format="HH:mm:ss"},
            new DataType(){Type="12:00:00.0",Format="hh:mm:ss.f"},
            new DataType(){Type="24:00:00.0",Format="HH:mm:ss.f"},
        };
        /// <summary>
        /// Temperature and humidity entries hold the same fixed text in Type and Format, and
        /// GetTypeString returns that Format text as is.
        /// </summary>
        private static DataType[] FMT_TEMP = new DataType[]
        {
            new DataType(){Type="23℃",Format="23℃"},
            new DataType(){Type="73℉",Format="73℉"},
        };
        private static DataType[] FMT_HUMI = new DataType[]
        {
            new DataType(){Type="70%",Format="70%"},
        };
        /// <summary>
        /// Sixty points near radius 100, one per minute mark: index 0 is (0, 100), 15 is (100, 0),
        /// 30 is (0, -100). DrawClock scales a point by the clock size and subtracts Y from the
        /// center, so positive Y points up and rising indexes turn clockwise on screen.
        /// </summary>
        private static Point[] CLOCK_POINT = new Point[] { new Point(0, 100), new Point(10, 99), new Point(20, 97), new Point(30, 95), new Point(40, 91), new Point(50, 86), new Point(58, 80), new Point(66, 74), new Point(74, 66), new Point(80, 58), new Point(86, 50), new Point(91, 40), new Point(95, 30), new Point(97, 20), new Point(99, 10), new Point(100, 0), new Point(99, -11), new Point(97, -21), new Point(95, -31), new Point(91, -41), new Point(86, -50), new Point(80, -59), new Point(74, -67), new Point(66, -75), new Point(58, -81), new Point(50, -87), new Point(40, -92), new Point(30, -96), new Point(20, -98), new Point(10, -100), new Point(0, -100), new Point(-11, -100), new Point(-21, -98), new Point(-31, -96), new Point(-41, -92), new Point(-50, -87), new Point(-59, -81), new Point(-67, -75), new Point(-75, -67), new Point(-81, -59), new Point(-87, -50), new Point(-92, -41), new Point(-96, -31), new Point(-98, -21), new Point(-100, -11), new Point(-100, -1), new Point(-100, 10), new Point(-98, 20), new Point(-96, 30), new Point(-92, 40), new Point(-87, 50), new Point(-81, 58), new Point(-75, 66), new Point(-67, 74), new Point(-59, 80), new Point(-50, 86), new Point(-41, 91), new Point(-31, 95), new Point(-21, 97), new Point(-11, 99) };

        [JsonProperty("type")]
        public AdvertType Type
        {
            get
            {
                return advertType;
            }
            set
            {
                // Assigning Type disposes the current drawer. Callers then build a new drawer
                // through SetText, SetPRIRORIO or UpdateTypeString.
                SetType(value);
            }
        }
        /// <summary>
        /// Changed only through SetRect, which also resizes the drawer and restarts the cycle.
        /// </summary>
        [JsonProperty("rect")]
        public Rectangle Rect { get; internal set; }
        /// <summary>
        /// Constructed with this instance and given the play and wait frame counts through
        /// UpdateVariable; they can be null until the typed constructor, SetJson or a text setter
        /// creates them, and every use here checks for null.
        /// </summary>
        [JsonProperty("effectStart", NullValueHandling = NullValueHandling.Ignore)]
        public EffectService.Effect EffectIn;
        [JsonProperty("effectEnd", NullValueHandling = NullValueHandling.Ignore)]
        public EffectService.Effect EffectOut;

        /// <summary>
        /// Set to false by the constructor and SetEffectTime.
        /// </summary>
        [JsonIgnore]
        public bool IsDone { get; internal set; }

        /// <summary>
        /// Backing field for Type, written only by SetType under advertLock.
        /// </summary>
        private AdvertType advertType;
        /// <summary>
        /// Guards Drawer and the effect counters; a C# lock is reentrant on the same thread, so
        /// Draw, already holding it, can call UpdateTypeString, which takes it again.
        /// </summary>
        private readonly object advertLock = new object();

        /// <summary>
        /// Current phase of the text cycle; DrawText advances it and InitEffect resets it to In.
        /// </summary>
        private EffectStatus _statusEffect = EffectStatus.In;
        /// <summary>
        /// Wait time in milliseconds as given to SetEffectTime, exported unchanged as "wait".
        /// </summary>
        private int EffectWait;
        /// <summary>
        /// Frame counts made in SetEffectTime by dividing milliseconds by FPS; InitEffect halves
        /// the wait count to get the holds before and after the scroll.
        /// </summary>
        private int nEffectPlayCount;
        private int nEffectWaitCount;
        /// <summary>
        /// Hold counters, decremented once per frame in WaitIn and WaitOut.
        /// </summary>
        private int nWaitIn;
        private int nWaitOut;
        /// <summary>
        /// Horizontal scroll of text: ST is the current offset, ED the final one (negative when the
        /// text is wider than Rect), Delta the pixels moved per frame.
        /// </summary>
        private int nWaitPtST;
        private int nWaitPtED;
        private int nWaitPtDelta;
        /// <summary>
        /// Resource tick taken by InitEffect for images and movies; subtracting it makes playback
        /// count from zero after every restart.
        /// </summary>
        private int nPrirorioTickST;

        /// <summary>
        /// Index into the format table for Date, Time, Temp and Humi, taken modulo the table
        /// length; SetJson reads it for every text-like type except Text.
        /// </summary>
        [JsonProperty("format")]
        public int Format { get; set; }
        /// <summary>
        /// Face index, hand hues and alpha for DrawClock, exported by GetExportData; the
        /// constructor starts with a default instance.
        /// </summary>
        [JsonProperty("clock")]
        public ClockData ClockData { get; set; }
        /// <summary>
        /// align = (ALIGN_LEFT|ALIGN_CENTER|ALIGN_RIGHT) | (VALIGN_TOP|VALIGN_MIDDLE|VALIGN_BOTTOM)
        /// </summary>
        [JsonIgnore]
        public byte Align { get; set; }
        /// <summary>
        /// Offsets of the drawer inside Rect computed by SetAlign; each stays 0 when the drawer is
        /// at least as large as Rect in that direction.
        /// </summary>
        [JsonIgnore]
        public int AlignX { get; internal set; }
        [JsonIgnore]
        public int AlignY { get; internal set; }

        [JsonIgnore]
        public int Width { get { return Rect.Width; } }
        [JsonIgnore]
        public int Height { get { return Rect.Height; } }

        /// <summary>
        /// Passed to the image drawer in DrawImage and exported as "Fix"; SetJson reads it only for
        /// images and defaults to false.
        /// </summary>
        [JsonProperty("fix_image")]
        public bool FixImage { get; set; }
        /// <summary>
        /// TextDrawer for text-like types, PRIRORIODrawer for images and movies, or null; every
        /// method here that replaces it disposes the old one first.
        /// </summary>
        [JsonIgnore]
        public Drawer Drawer { get; internal set; }
        /// <summary>
        /// Read by Newtonsoft serialization; null when there is no drawer, and the ignore setting
        /// then leaves "value" out.
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public Newtonsoft.Json.Linq.JContainer DrawerValue
        {
            get
            {
                return this.Drawer?.GetJson();
            }
        }
        /// <summary>
        /// Clock face drawers set from outside; DrawClock picks one by ClockData.Index modulo the
        /// count and draws nothing while the list is null.
        /// </summary>
        [JsonIgnore]
        public List<PRIRORIODrawer> ClockDrawers { get; set; }

        /// <summary>
        /// Starts with a 1×1 rectangle at the origin and no drawer, so SetRect returns before
        /// touching a drawer.
        /// </summary>
        public Advert()
        {
            SetRect(1, 1);
            nWaitIn = nWaitOut = WAIT_MS;
            IsDone = false;
            ClockData = new ClockData();
        }

        public Advert(int width, int height):
            this()
        {
            // Runs after this(), replacing the 1×1 rectangle; the position stays at the origin.
            SetRect(width, height);
        }

        /// <summary>
        /// Date and Time return right after the type is set, leaving Drawer and both effects null
        /// until SetJson or a setter builds them. Temp and Humi build a text drawer with the
        /// current format string, which also creates effects, then fall through and get fresh
        /// effects; Text, Image, Movie and Clock get new effects and no drawer.
        /// </summary>
        public Advert(AdvertType type, int width, int height) :
            this(width, height)
        {
            this.Type = type;
            switch (this.Type)
            {
                case AdvertType.Date:
                case AdvertType.Time:
                    return;
                case AdvertType.Temp:
                case AdvertType.Humi:
                    UpdateTypeString(true);
                    break;
            }
            EffectIn = new EffectService.Effect(this, Direction.In);
            EffectOut = new EffectService.Effect(this, Direction.Out);
        }

        /// <summary>
        /// Disposes only the current drawer; the effects and ClockDrawers are left as they are.
        /// </summary>
        public void Dispose()
        {
            this.Drawer?.Dispose();
        }
        /// <summary>
        /// Rect is written as left, top, right, bottom here, unlike GetJson's x, y, width, height.
        /// Returns null when a text-like type has no TextDrawer or no characters, an image or movie
        /// has no PRIRORIODrawer, ClockData is null, or the type has no branch; bServer only
        /// changes "Mode" from 1 to 2.
        /// </summary>
        public JObject GetExportData(bool bServer)
        {
            JObject dApd = new JObject()
            {
                { "Format" , (int)Type },
                { "Rect" , new JArray(){ Rect.Left, Rect.Top, Rect.Right, Rect.Bottom } },
                { "wait" , EffectWait },
            };
            switch (Type)
            {
                case AdvertType.Text:
                case AdvertType.Date:
                case AdvertType.Time:
                case AdvertType.Temp:
                case AdvertType.Humi:
                    if (Drawer is TextDrawer d)
                    {
                        DrawerItem[] ais = d.CharItems;
                        if (ais.Length > 0)
                        {
                            // Export always writes center/middle alignment, whatever the Align
                            // property holds.
                            dApd.Add("Align", Advert.ALIGN_CENTER | Advert.VALIGN_MIDDLE);
                            dApd.Add("ValueFormat", Format);

                            if (EffectIn != null)
                            {
                                dApd.Add("EffectStart", EffectIn.Json);
                            }
                            if (EffectOut != null)
                            {
                                dApd.Add("EffectEnd", EffectOut.Json);
                            }

                            JObject dTEXT = new JObject()
                            {
                                { "FixWidth" , 0 },
                                { "Length" , ais.Length },
                                { "Size" , d.Height },
                            };
                            JArray dValue = new JArray();
                            // Each character becomes a six-element array in fixed order: type,
                            // color, width, effect, index, then the Unicode value.
                            foreach (DrawerItem item in ais)
                            {
                                dValue.Add(new JArray()
                                {
                                     item.FA_Type,
                                     item.FA_Color,
                                     item.FA_Width,
                                     item.FA_Effect,
                                     item.FA_Index,
                                     item.Unicode,
                                });
                            }
                            dTEXT.Add("Value", dValue);
                            dApd.Add("Text", dTEXT);

                            return dApd;
                        }
                    }
                    break;

                case AdvertType.Image:
                case AdvertType.Movie:
                    if (Drawer is PRIRORIODrawer prirorio)
                    {
                        dApd.Add("Group", 0);
                        dApd.Add("SubGroup", 0);
                        dApd.Add("Index", prirorio.Index);
                        dApd.Add("User", true);
                        dApd.Add("Mode", bServer ? 2 : 1);
                        dApd.Add("Fix", FixImage);

                        return dApd;
                    }
                    break;

                case AdvertType.Clock:
                    if (ClockData != null)
                    {
                        dApd.Add("ClockFormat", new JArray()
                        {
                            ClockData.Index,
                            ClockData.Hour,
                            ClockData.Minute,
                            ClockData.Second,
                            ClockData.Alpha
                        });

                        return dApd;
                    }
                    break;

            }
            return null;
        }

        /// <summary>
        /// Project form read back by SetJson: rect is x, y, width, height, clock and fix_image are
        /// always written, and the effect and value keys only when present.
        /// </summary>
        public JObject GetJson()
        {
            JObject dApctl = new JObject()
            {
                { "type", (int)Type },
                { "rect", new JArray(){ Rect.X, Rect.Y, Rect.Width, Rect.Height } },
                { "format", Format },
                { "clock", JObject.FromObject(ClockData) },
                { "fix_image", FixImage }
            };

            if (EffectIn != null)
            {
                dApctl.Add("effectStart", EffectIn.Json);
            }
            if (EffectOut != null)
            {
                dApctl.Add("effectEnd", EffectOut.Json);
            }

            if (Drawer != null)
            {
                dApctl.Add("value", Drawer.GetJson());
            }

            return dApctl;
        }
        /// <summary>
        /// Restores an instance from GetJson output. Setting Type disposes any old drawer, so each
        /// branch builds content from scratch. Positions 2 and 3 of "rect" are passed to SetRect as
        /// width and height, matching how GetJson writes them. The default version of -1 takes the
        /// legacy text path.
        /// </summary>
        public void SetJson(PRIRORIODocument doc, JToken json, int version = -1)
        {
            // "type" is read without a null check, so it must be present.
            Type = (AdvertType)json["type"].ToObject<int>();
            JToken rect = json["rect"];
            if (rect != null)
            {
                int left = rect[0].ToObject<int>();
                int top = rect[1].ToObject<int>();
                int right = rect[2].ToObject<int>();
                int bottom = rect[3].ToObject<int>();
                SetRect(left, top, right, bottom);
            }
            switch (Type)
            {
                case AdvertType.Text:
                case AdvertType.Date:
                case AdvertType.Time:
                case AdvertType.Temp:
                case AdvertType.Humi:
                    JToken value = json["value"];
                    if (value != null)
                    {
                        // Versions below 3 store one shared attribute array plus the text as a
                        // list of characters, so every character gets the same attributes; later
                        // versions store one item per character, built with the Rect height set
                        // just above.
                        if (version < 3)
                        {
                            DrawerAttr at = new DrawerAttr();
                            if (value["attr"] is JArray attr)
                            {
                                at.FA_Type = attr[0].ToObject<int>();
                                at.FA_Color = attr[1].ToObject<int>();
                                at.FA_Width = attr[2].ToObject<int>();
                                at.FA_Effect = attr[3].ToObject<int>();
                                at.FA_Index = attr[4].ToObject<int>();
                            }
                            if (value["text"] is JArray text)
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (JToken t in text)
                                {
                                    sb.Append(t.ToObject<char>());
                                }
                                SetText(sb.ToString(), at);
                            }
                        }
                        else
                        {
                            if (value is JArray texts)
                            {
                                List<DrawerItem> items = new List<DrawerItem>();
                                foreach (JToken item in texts)
                                {
                                    items.Add(new DrawerItem(item, Rect.Height));
                                }
                                SetText(items);
                            }
                        }
                    }

                    // Effects are always rebuilt for text types, so a missing key gives default
                    // effects rather than keeping the old ones.
                    EffectIn = new EffectService.Effect(this, Direction.In);
                    if (json["effectStart"] is JObject dEffectStartData)
                    {
                        EffectIn.Json = dEffectStartData;
                    }

                    EffectOut = new EffectService.Effect(this, Direction.Out);
                    if (json["effectEnd"] is JObject dEffectEndData)
                    {
                        EffectOut.Json = dEffectEndData;
                    }

                    // Plain Text keeps its current Format; the other text types require "format".
                    if (this.Type != AdvertType.Text)
                    {
                        Format = json["format"].ToObject<int>();
                    }

                    // For Date, Time, Temp and Humi this passes the current formatted value to the
                    // drawer; for Text the type string is empty, so UpdateText is skipped and the
                    // loaded text stays.
                    UpdateTypeString(true);
                    SetAlign(Advert.ALIGN_CENTER | Advert.VALIGN_MIDDLE);
                    break;

                case AdvertType.Image:
                    FixImage = json["fix_image"]?.ToObject<bool>() ?? false;
                    JToken vImage = json["value"];
                    if (vImage != null)
                    {
                        // A saved index past the end wraps by modulo: index 5 with 3 images loads
                        // entry 2, while the drawer keeps 5 as its Index.
                        int imgIdx = vImage["Index"].ToObject<int>();
                        ResourceItem rImage = doc.ImageList[imgIdx % doc.ImageList.Count];
                        SetPRIRORIO(rImage.Media, imgIdx);
                    }
                    break;

                case AdvertType.Movie:
                    JToken vMovie = json["value"];
                    if (vMovie != null)
                    {
                        int movieIdx = vMovie["Index"].ToObject<int>();
                        ResourceItem rMovie = doc.MovieList[movieIdx % doc.MovieList.Count];
                        SetPRIRORIO(rMovie.Media, movieIdx);
                    }
                    break;

                case AdvertType.Clock:
                    {
                        // A missing "clock" key gives a default ClockData instead of null.
                        ClockData = json["clock"]?.ToObject<ClockData>() ?? new ClockData();
                    }
                    break;
            }
        }
        /// <summary>
        /// Keeps an existing TextDrawer, otherwise disposes the old drawer and creates one; lays
        /// the text out at the current Rect height, creates any missing effects, then restarts the
        /// cycle and recenters.
        /// </summary>
        public void SetText(string text, DrawerAttr attr)
        {
            lock (advertLock)
            {
                if (!(Drawer is TextDrawer))
                {
                    Drawer?.Dispose();
                    Drawer = new TextDrawer();
                }
                ((TextDrawer)Drawer).SetText(text, attr, Rect.Height);

                if (EffectIn == null)
                {
                    EffectIn = new EffectService.Effect(this, Direction.In);
                }
                if (EffectOut == null)
                {
                    EffectOut = new EffectService.Effect(this, Direction.Out);
                }

                // InitEffect compares the new drawer width with Rect to set up scrolling, and
                // SetAlign then centers with the same width.
                InitEffect();
                SetAlign(Advert.ALIGN_CENTER | Advert.VALIGN_MIDDLE);
            }
        }
        /// <summary>
        /// Same steps as the string overload, but with prebuilt items, as SetJson uses for version
        /// 3 and later.
        /// </summary>
        public void SetText(List<DrawerItem> items)
        {
            lock (advertLock)
            {
                if (!(Drawer is TextDrawer))
                {
                    Drawer?.Dispose();
                    Drawer = new TextDrawer();
                }
                ((TextDrawer)Drawer).SetText(items, Rect.Height);

                if (EffectIn == null)
                {
                    EffectIn = new EffectService.Effect(this, Direction.In);
                }
                if (EffectOut == null)
                {
                    EffectOut = new EffectService.Effect(this, Direction.Out);
                }

                InitEffect();
                SetAlign(Advert.ALIGN_CENTER | Advert.VALIGN_MIDDLE);
            }
        }
        /// <summary>
        /// Lowers the stored resource index by one with no lower bound; other drawer types are left
        /// alone.
        /// </summary>
        public void ReducePRIRORIOIndex()
        {
            lock (advertLock)
            {
                if (Drawer is PRIRORIODrawer prirorio)
                {
                    prirorio.Index--;
                }
            }
        }
        /// <summary>
        /// Clears the current drawer first, so an empty or missing file name leaves Drawer null and
        /// Draw skips the content. On success the drawer is sized to Rect and InitEffect takes a
        /// fresh tick baseline so playback starts at zero.
        /// </summary>
        public void SetPRIRORIO(string fname, int index)
        {
            lock (advertLock)
            {
                if (Drawer != null)
                {
                    Drawer.Dispose();
                    Drawer = null;
                }
                if (string.IsNullOrEmpty(fname) || !File.Exists(fname))
                {
                    return;
                }

                PRIRORIODrawer prirorio = new PRIRORIODrawer();
                prirorio.SetPRIRORIOFname(fname, Rect.Width, Rect.Height);
                prirorio.Index = index;
                Drawer = prirorio;

                InitEffect();
            }
        }
        /// <summary>
        /// Returns -1 when the drawer is null or of another type.
        /// </summary>
        public int GetPRIRORIO()
        {
            if (Drawer is PRIRORIODrawer prirorio)
            {
                return prirorio.Index;
            }
            return -1;
        }

        /// <summary>
        /// Number of format choices for a type; 0 for types with no table.
        /// </summary>
        public static int GetTypeCount(AdvertType type)
        {
            switch (type)
            {
                case AdvertType.Date: return Advert.FMT_DATE.Length;
                case AdvertType.Time: return Advert.FMT_TIME.Length;
                case AdvertType.Temp: return Advert.FMT_TEMP.Length;
                case AdvertType.Humi: return Advert.FMT_HUMI.Length;
                case AdvertType.Dust10: return 0;
                case AdvertType.Dust25: return 0;
            }
            return 0;
        }
        /// <summary>
        /// Picks the entry at idx modulo the table length: Time with idx 9 and 8 entries selects
        /// entry 1. With bValue false, Time passes the Type sample to ToString as the pattern, so
        /// specifiers such as tt change while the digits stay literal; every other type returns an
        /// empty string.
        /// </summary>
        public static string GetTypeString(AdvertType type, int idx, bool bValue = false)
        {
            string format;
            switch (type)
            {
                case AdvertType.Date:
                    format = Advert.FMT_DATE[idx % Advert.FMT_DATE.Length].Type;
                    if (bValue || string.IsNullOrEmpty(format))
                    {
                        format = Advert.FMT_DATE[idx % Advert.FMT_DATE.Length].Format;
                    }
                    return DateTime.Now.ToString(format);
                case AdvertType.Time:
                    format = Advert.FMT_TIME[idx % Advert.FMT_TIME.Length].Type;
                    if (bValue || string.IsNullOrEmpty(format))
                    {
                        format = Advert.FMT_TIME[idx % Advert.FMT_TIME.Length].Format;
                    }
                    return DateTime.Now.ToString(format);
                case AdvertType.Temp:
                    return Advert.FMT_TEMP[idx % Advert.FMT_TEMP.Length].Format;
                case AdvertType.Humi:
                    return Advert.FMT_HUMI[idx % Advert.FMT_HUMI.Length].Format;
                case AdvertType.Dust10:
                    return string.Empty;
                case AdvertType.Dust25:
                    return string.Empty;
            }
            return string.Empty;
        }
        /// <summary>
        /// Makes the drawer a TextDrawer, disposing any other kind, passes it the current formatted
        /// value when there is one, creates missing effects and recenters. Unlike SetText it does
        /// not call InitEffect, so a running cycle goes on when Draw calls this every frame.
        /// </summary>
        public void UpdateTypeString(bool bValue = true)
        {
            lock (advertLock)
            {
                if (!(Drawer is TextDrawer))
                {
                    Drawer?.Dispose();
                    Drawer = new TextDrawer();
                }
                TextDrawer drawer = (TextDrawer)Drawer;

                string value = GetTypeString(Type, Format, bValue);
                if (!string.IsNullOrEmpty(value))
                {
                    drawer.UpdateText(value, Height);
                }

                if (EffectIn == null)
                {
                    EffectIn = new EffectService.Effect(this, Direction.In);
                }
                if (EffectOut == null)
                {
                    EffectOut = new EffectService.Effect(this, Direction.Out);
                }
                SetAlign(Advert.ALIGN_CENTER | Advert.VALIGN_MIDDLE);
            }
        }

        public override string ToString()
        {
            // Empty unless the drawer is a TextDrawer.
            return (this.Drawer as TextDrawer)?.ToString() ?? String.Empty;
        }
        /// <summary>
        /// Holds advertLock for the whole frame, the same lock the setters take before replacing
        /// Drawer. Text types refresh their formatted value each frame before drawing, which keeps
        /// Date and Time current; DDay and DTime take the same path, but their type string is
        /// empty. Clock uses ClockDrawers, not Drawer.
        /// </summary>
        public void Draw(Layer layer)
        {
            lock (advertLock)
            {
                switch (Type)
                {
                    case AdvertType.Text:
                    case AdvertType.Date:
                    case AdvertType.Time:
                    case AdvertType.DDay:
                    case AdvertType.DTime:
                    case AdvertType.Temp:
                    case AdvertType.Humi:
                        if (Drawer != null)
                        {
                            UpdateTypeString(true);
                            DrawText(layer);
                        }
                        break;

                    case AdvertType.Image:
                        if (Drawer != null)
                        {
                            DrawImage(layer);
                        }
                        break;

                    case AdvertType.Movie:
                        if (Drawer != null)
                        {
                            DrawMovie(layer);
                        }
                        break;

                    case AdvertType.Clock:
                        DrawClock(layer);
                        break;
                }
            }
        }

        public void SetRect(Rectangle rect)
        {
            // Takes the size from Width and Height, not from Right and Bottom.
            SetRect(rect.X, rect.Y, rect.Width, rect.Height);
        }
        public void SetRect(int width, int height)
        {
            // Keeps the position at the origin.
            SetRect(0, 0, width, height);
        }
        /// <summary>
        /// Rect is replaced even with no drawer. A text drawer is measured again at the new height
        /// and any other drawer gets the new view size; then the cycle restarts and alignment
        /// resets to center/middle, dropping an earlier Align.
        /// </summary>
        public void SetRect(int x, int y, int width, int height)
        {
            lock (advertLock)
            {
                Rect = new Rectangle(x, y, width, height);

                if (Drawer == null)
                {
                    return;
                }

                if (Drawer is TextDrawer td)
                {
                    td.SetHeight(Rect.Height);
                    td.TextDimension();
                }
                else
                {
                    Drawer.SetViewSize(width, height);
                }

                InitEffect();
                SetAlign(ALIGN_CENTER | VALIGN_MIDDLE);
            }
        }
        /// <summary>
        /// Takes no lock; the callers here call it while holding advertLock. Centering halves the
        /// spare space with a right shift, rounding down: Rect width 101 and drawer width 60 give
        /// AlignX 20, and ALIGN_RIGHT gives 41; a drawer at least as wide as Rect gets 0 and
        /// DrawText scrolls it instead.
        /// </summary>
        public void SetAlign(byte align = ALIGN_CENTER | VALIGN_MIDDLE)
        {
            Align = align;
            if (Drawer == null)
            {
                return;
            }

            int width = Drawer.Width;
            AlignX = 0;
            if (width < Rect.Width)
            {
                switch (Align & ALIGN_MASK)
                {
                    case ALIGN_LEFT:
                        AlignX = 0;
                        break;
                    case ALIGN_CENTER:
                        AlignX = (Rect.Width - width) >> 1;
                        break;
                    case ALIGN_RIGHT:
                        AlignX = (Rect.Width - width);
                        break;
                    default:
                        AlignX = (Rect.Width - width) >> 1; // default align center
                        break;
                }
            }

            int height = Drawer.Height;
            AlignY = 0;
            if (height < Rect.Height)
            {
                switch (Align & VALIGN_MASK)
                {
                    case VALIGN_TOP:
                        AlignY = 0;
                        break;
                    case VALIGN_MIDDLE:
                        AlignY = (Rect.Height - height) >> 1;
                        break;
                    case VALIGN_BOTTOM:
                        AlignY = (Rect.Height - height);
                        break;
                    default:
                        AlignY = (Rect.Height - height) >> 1; // default align center
                        break;
                }
            }
        }
        /// <summary>
        /// Play 1000 and wait 3000 give 20 and 60 frames, and values under 50 give 0. Passes the
        /// counts to both effects, clears IsDone and restarts the cycle, where the 60 wait frames
        /// become 30 before and 30 after the scroll.
        /// </summary>
        public void SetEffectTime(int play, int wait)
        {
            EffectWait = wait;
            IsDone = false;

            nEffectPlayCount = play / FPS;
            nEffectWaitCount = wait / FPS;

            if (EffectIn != null)
            {
                EffectIn.UpdateVariable(nEffectPlayCount, nEffectWaitCount);
            }
            if (EffectOut != null)
            {
                EffectOut.UpdateVariable(nEffectPlayCount, nEffectWaitCount);
            }

            InitEffect();
        }

        /// <summary>
        /// Disposes and clears the drawer under the lock; content must be rebuilt afterwards.
        /// </summary>
        private void SetType(AdvertType type)
        {
            lock (advertLock)
            {
                advertType = type;
                Drawer?.Dispose();
                Drawer = null;
            }
        }

        /// <summary>
        /// Moves the text cycle by one frame per call; only In and Out draw through the effect
        /// objects, and the other phases draw the drawer at the aligned offset with full alpha.
        /// </summary>
        private void DrawText(Layer layer)
        {
            switch (_statusEffect)
            {
                case EffectStatus.In:
                    if (EffectIn != null)
                    {
                        EffectIn.Draw(layer);
                        if (EffectIn.IsStop)
                        {
                            // A full-flow or Special entry effect restarts the cycle here,
                            // skipping the holds, the scroll and the exit effect.
                            if (EffectIn.IsFullFlow || (EffectIn.Type == EffectService.Type.Special))
                            {
                                InitEffect();
                            }
                            else
                            {
                                _statusEffect = EffectStatus.WaitIn;
                            }
                        }
                    }
                    break;

                case EffectStatus.WaitIn:
                    Drawer.UpdateDrawer(0, 0, 0, false);
                    layer.Draw(Drawer, Rect, AlignX, AlignY, 255);
                    // The decrement comes before the test, so a counter of 30 holds the text for
                    // 31 frames.
                    if (--nWaitIn < 0)
                    {
                        _statusEffect = EffectStatus.Scroll;
                    }
                    break;

                case EffectStatus.Scroll:
                    // A 100-pixel Rect and 160-pixel text give an end of -60, so the text moves
                    // left one pixel a frame for 60 frames; text that fits has delta and end 0, so
                    // this phase ends on its first frame.
                    nWaitPtST -= nWaitPtDelta;
                    Drawer.UpdateDrawer(nWaitPtST, 0, 0, false);
                    layer.Draw(Drawer, Rect, AlignX, AlignY, 255);
                    if (nWaitPtST <= nWaitPtED)
                    {
                        _statusEffect = EffectStatus.WaitOut;
                    }
                    break;

                case EffectStatus.WaitOut:
                    // Keeps the last scroll offset, so the text stays where scrolling ended.
                    Drawer.UpdateDrawer(nWaitPtST, 0, 0, false);
                    layer.Draw(Drawer, Rect, AlignX, AlignY, 255);
                    if (--nWaitOut < 0)
                    {
                        _statusEffect = EffectStatus.Out;
                    }
                    break;

                case EffectStatus.Out:
                    if (EffectOut != null)
                    {
                        EffectOut.Draw(layer);
                        if (EffectOut.IsStop)
                        {
                            InitEffect();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Images taller than Rect pan up and down. With EffectHeight 150 and Rect height 100, diff
        /// is 50: tick 30 is in an even pass and gives hv -30, moving into the picture, while tick
        /// 60 is in an odd pass and gives -50 + 10 = -40, moving back toward 0. Images that fit
        /// stay at 0.
        /// </summary>
        private void DrawImage(Layer layer)
        {
            PRIRORIODrawer prirorio = Drawer as PRIRORIODrawer;
            if (prirorio != null)
            {
                int hv = 0;
                int nPrirorioTick = GetPrirorioTick(ResTick.Image) - nPrirorioTickST;
                if (prirorio.EffectHeight > Rect.Height)
                {
                    int diff = prirorio.EffectHeight - Rect.Height;
                    if ((nPrirorioTick / diff) % 2 == 0)
                    {
                        hv = -(nPrirorioTick % diff);
                    }
                    else
                    {
                        hv = -diff + (nPrirorioTick % diff);
                    }
                }

                prirorio.UpdateDrawer(0, hv, 0, FixImage);
                layer.Draw(prirorio, Rect, 0, 0, 255);
            }
        }
        /// <summary>
        /// The tick since the baseline is used as the frame number; once it reaches FrameCount,
        /// InitEffect takes a new baseline and the movie plays again from frame 0.
        /// </summary>
        private void DrawMovie(Layer layer)
        {
            PRIRORIODrawer prirorio = Drawer as PRIRORIODrawer;
            if (prirorio != null)
            {
                int nPrirorioTick = GetPrirorioTick(ResTick.Movie) - nPrirorioTickST;

                prirorio.UpdateDrawer(0, 0, nPrirorioTick, false);
                layer.Draw(prirorio, Rect, 0, 0, 255);

                if (nPrirorioTick >= prirorio.FrameCount)
                {
                    InitEffect();
                }
            }
        }
        /// <summary>
        /// Draws the face at the largest centered square in Rect with ClockData.Alpha, then three
        /// hands from the Rect center, each in a hue from ClockData.
        /// </summary>
        private void DrawClock(Layer layer)
        {
            if (ClockDrawers == null)
            {
                return;
            }

            int i;
            int x, y;

            // An out-of-range face index wraps by modulo over the list.
            PRIRORIODrawer prirorio = ClockDrawers[ClockData.Index % ClockDrawers.Count];
            if (prirorio != null)
            {
                int value = Math.Min(Width, Height);
                prirorio.SetViewSize(value, value);
                prirorio.UpdateDrawer(0, 0, 0, false);
                layer.Draw(prirorio, Rect, (Width - value) >> 1, (Height - value) >> 1, ClockData.Alpha);

                DateTime dt = DateTime.Now;

                int cx = Rect.Left + (Rect.Width >> 1);
                int cy = Rect.Top + (Rect.Height >> 1);

                RGB color = new RGB();
                color.SetHue(ClockData.Hour);
                // The hour hand moves one mark every 12 minutes, so 3:30 gives 3 * 5 + 30 / 12 =
                // 17. The factors 0.0025, 0.0035 and 0.0040 times a radius of about 100 make the
                // hands about 25, 35 and 40 percent of the square's side.
                i = (((dt.Hour % 12) * 5) + (dt.Minute / 12)) % 60;
                x = (int)(CLOCK_POINT[i].X * value * 0.0025f);
                y = (int)(CLOCK_POINT[i].Y * value * 0.0025f);
                layer.DrawLine(cx, cy, cx + x, cy - y, color);
                // Hour and minute hands are drawn twice, one pixel apart, to make them two pixels
                // wide; the second hand is drawn once.
                layer.DrawLine(cx + 1, cy, cx + x + 1, cy - y, color);

                color.SetHue(ClockData.Minute);
                i = dt.Minute % 60;
                x = (int)(CLOCK_POINT[i].X * value * 0.0035f);
                y = (int)(CLOCK_POINT[i].Y * value * 0.0035f);
                layer.DrawLine(cx, cy, cx + x, cy - y, color);
                layer.DrawLine(cx + 1, cy, cx + x + 1, cy - y, color);

                color.SetHue(ClockData.Second);
                // Seconds run from 0 to 59, so they index the table directly.
                i = dt.Second;
                x = (int)(CLOCK_POINT[i].X * value * 0.0040f);
                y = (int)(CLOCK_POINT[i].Y * value * 0.0040f);
                layer.DrawLine(cx, cy, cx + x, cy - y, color);
            }
        }

        /// <summary>
        /// Slows the resource tick by the play frame count: images divide by the count (20 for a
        /// 1000 ms play time), movies by a quarter of it (5). Both divisors are at least 1, so a
        /// zero count does not divide by zero.
        /// </summary>
        protected int GetPrirorioTick(ResTick tick)
        {
            switch (tick)
            {
                case ResTick.Image:
                    return (Event.GetResTick(tick) / Math.Max(nEffectPlayCount, 1));

                case ResTick.Movie:
                default:
                    return (Event.GetResTick(tick) / Math.Max(nEffectPlayCount >> 2, 1));
            }
        }
        /// <summary>
        /// Text types go back to In, split the wait frames between the two holds, scroll only when
        /// the drawer is wider than Rect, and reset both effects with the current counts. Images
        /// and movies take a new tick baseline, and Clock keeps its state.
        /// </summary>
        protected void InitEffect()
        {
            switch (Type)
            {
                case AdvertType.Text:
                case AdvertType.Date:
                case AdvertType.Time:
                case AdvertType.DDay:
                case AdvertType.DTime:
                case AdvertType.Temp:
                case AdvertType.Humi:
                    _statusEffect = EffectStatus.In;
                    // A wait count of 60 gives 30 frames each; an odd count loses one frame.
                    nWaitIn = nWaitOut = nEffectWaitCount >> 1;
                    if ((Drawer == null) || (Drawer.Width <= Rect.Width))
                    {
                        nWaitPtST = 0;
                        nWaitPtED = 0;
                        nWaitPtDelta = 0;
                    }
                    else
                    {
                        nWaitPtST = 0;
                        nWaitPtED = Rect.Width - Drawer.Width;
                        nWaitPtDelta = 1;
                    }

                    EffectIn?.InitEffect();
                    EffectIn?.UpdateVariable(nEffectPlayCount, nEffectWaitCount);
                    EffectOut?.InitEffect();
                    EffectOut?.UpdateVariable(nEffectPlayCount, nEffectWaitCount);
                    break;

                case AdvertType.Image:
                    nWaitPtST = 0;
                    nWaitPtED = nEffectWaitCount << 1;
                    nWaitPtDelta = 1;
                    nPrirorioTickST = GetPrirorioTick(ResTick.Image);
                    break;

                case AdvertType.Movie:
                    nWaitPtST = 0;
                    nWaitPtED = nEffectWaitCount << 1;
                    nWaitPtDelta = 1;
                    nPrirorioTickST = GetPrirorioTick(ResTick.Movie);
                    break;
            }
        }
        /// <summary>
        /// Clips a region to Rect. A negative width or height defaults to the offset plus Rect's
        /// size, a negative x or y moves to 0 and shrinks the size by the same amount, and anything
        /// past Right or Bottom is cut: with Rect (0, 0, 100, 50), x 80 and width 50 give width 20.
        /// </summary>
        protected Rectangle CheckRegion(int x = 0, int y = 0, int width = -1, int height = -1)
        {
            if (width < 0)
            {
                width = x + Rect.Width;
            }
            if (height < 0)
            {
                height = y + Rect.Height;
            }
            if (x < 0)
            {
                width += x;
                x = 0;
            }
            if ((x + width) > Rect.Right)
            {
                width = Rect.Right - x;
            }
            if (y < 0)
            {
                height += y;
                y = 0;
            }
            if ((y + height) > Rect.Bottom)
            {
                height = Rect.Bottom - y;
            }

            return new Rectangle(x, y, width, height);
        }
    }
}
