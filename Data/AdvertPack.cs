/*
 * Keeps an ordered set of adverts that play together, with a shared play and wait time, an
 * optional background and the screen size they fill. UpdateEffect pushes the effect times into
 * every advert whenever either time changes or an advert is added. Export serialises the pack into
 * a compact JSON file, with the background item first. Draw renders the background drawer chosen
 * from the list given to SetBackgroundList, then each advert, onto a layer. DelAdvert and Dispose
 * dispose the adverts they remove.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using MPlayer.Common;
using MPlayer.Drawing;
using MPlayer.Documents;

namespace MPlayer.Data
{
    public class AdvertPack : IDisposable
    {
        private readonly object apLock = new object();
        /// <summary>
        /// List order is the order used for export and drawing.
        /// </summary>
        private readonly List<Advert> lstAdvert;
        private int effectPlay; private int effectWait;
        /// <summary>
        /// A value of -1 means no background, and Export and Draw skip it then.
        /// </summary>
        private int idxBkgnd = -1;
        /// <summary>
        /// Drawers supplied by SetBackgroundList; Background indexes into this list.
        /// </summary>
        private List<PRIRORIODrawer> bkgndList;

        [JsonIgnore]
        public PRIRORIODocument ParentDocument { get; set; }
        [JsonIgnore]
        public int ScreenWidth { get; set; }
        [JsonIgnore]
        public int ScreenHeight { get; set; }

        public string Name { get; set; }
        public int EffectPlay
        {
            get { return effectPlay; }
            set
            {
                this.effectPlay = value;
                UpdateEffect();
            }
        }

        public int EffectWait
        {
            get { return effectWait; }
            set
            {
                this.effectWait = value;
                UpdateEffect();
            }
        }

        public int Background
        {
            get { return this.idxBkgnd; }
            set
            {
                idxBkgnd = value;
                BackgroundChanged();
            }
        }

        /// <summary>
        /// Serialised under the name Adverts. Each read returns a new array copied under the lock,
        /// so callers can iterate it while the list changes.
        /// </summary>
        [JsonProperty("Adverts")]
        public Advert[] Items
        {
            get { lock (apLock) { return lstAdvert.ToArray(); } }
        }

        [JsonIgnore]
        public int Length
        {
            get { lock (apLock) { return lstAdvert.Count; } }
        }

        /// <summary>
        /// lstAdvert must exist before EffectPlay and EffectWait are set, because their setters
        /// call UpdateEffect, which walks the list. An empty name becomes "Advert". Background
        /// starts at 0, so a background item is exported unless Background is set negative.
        /// </summary>
        public AdvertPack(string name = "")
        {
            Name = (name.Length == 0) ? "Advert" : name;
            lstAdvert = new List<Advert>();
            EffectPlay = 2000;
            EffectWait = 3000;
            Background = 0;
        }

        public void AddAdvert(Advert advert)
        {
            lock (apLock)
            {
                this.lstAdvert.Add(advert);
                UpdateEffect();
            }
        }

        /// <summary>
        /// A negative index is logged and rethrown. An index at or past the end appends, so index 7
        /// on three adverts puts the new advert at position 3. UpdateEffect takes apLock again,
        /// which C# allows because locks are re-entrant on the same thread.
        /// </summary>
        public void AddAdvert(int index, Advert advert)
        {
            try
            {
                if (index < 0)
                    throw new IndexOutOfRangeException();

                lock (apLock)
                {
                    if (index < lstAdvert.Count)
                        lstAdvert.Insert(index, advert);
                    else
                        lstAdvert.Add(advert);
                    UpdateEffect();
                }
            }
            catch (IndexOutOfRangeException e)
            {
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }

        /// <summary>
        /// Only an advert already in the pack is removed, and it is disposed, so the caller must
        /// not use it afterwards.
        /// </summary>
        public void DelAdvert(Advert advert)
        {
            lock (apLock)
            if (lstAdvert.Contains(advert))
            {
                this.lstAdvert.Remove(advert);
                advert.Dispose();
            }
        }

        /// <summary>
        /// Negative or out-of-range positions do nothing. Swapping leaves the effect times as they
        /// are, so no UpdateEffect call is needed.
        /// </summary>
        public void Swap(int lhs, int rhs)
        {
            if (lhs < 0 || rhs < 0)
                return;
            lock (apLock)
            {
                if(lhs >= lstAdvert.Count || rhs >= lstAdvert.Count)
                    return;
                Advert tmp = lstAdvert[lhs];
                lstAdvert[lhs] = lstAdvert[rhs];
                lstAdvert[rhs] = tmp;
            }
        }

        public void UpdateEffect()
        {
            lock (apLock)
            {
                lstAdvert.ForEach(delegate (Advert ad) 
                {
                    ad.SetEffectTime(EffectPlay, EffectWait);
                });
            }
        }

        /// <summary>
        /// Bounds are checked under the lock, and the nested Length call relocks apLock
        /// re-entrantly. Setting replaces the advert without disposing the old one or applying the
        /// effect times.
        /// </summary>
        public Advert this[int index]
        {
            get
            {
                lock (apLock)
                {
                    if (index < 0 || index >= this.Length)
                        throw new IndexOutOfRangeException();

                    return lstAdvert[index];
                }
            }
            set
            {
                lock (apLock)
                {
                    if (index < 0 || index >= this.Length)
                        throw new IndexOutOfRangeException();

                    lstAdvert[index] = value;
                }
            }
        }

        public bool Export(string path, int idx, bool bServer = false)
        {
            // The name is ADV_ plus idx padded to at least four digits, then Utils.NewFilename()
            // and .mcj. For example, idx 7 gives a name starting with ADV_0007_.
            return Export(path, "ADV_" + idx.ToString("D4") + "_" + Library.Common.Utils.NewFilename() + ".mcj", bServer);
        }

        public bool Export(string path, string fname, bool bServer = false)
        {
            try
            {
                // An empty pack returns false without writing anything.
                if (lstAdvert.Count > 0)
                {
                    JObject obj = new JObject()
                    {
                        {"Version", 2},
						{"Area", true},
						{"Used", true},
						{"Type", "MCJ"},
                        {"Effect", new JArray() {EffectPlay, EffectWait} },
                        {"play", EffectPlay} 
                    };

                    JArray items = new JArray();
                    // The background item goes into Items first and covers the full screen.
                    // Because it is always present in this case, a file is written even if every
                    // advert's GetExportData returns null.
                    if (Background >= 0)
                    {
                        obj.Add("bgidx", Background);
                        items.Add(new JObject()
                        {
                            {"Degree", 0},
                            {"Fix", false},
                            {"Format", 2},
                            {"Group", 8},
                            {"SubGroup", 5},
                            {"Index", Background},
                            {"Mode", 0},
                            {"Rect", new JArray() {0, 0, ScreenWidth, ScreenHeight} },
                            {"wait", 1000}
                        });
                    }
                    lock (apLock)
                    lstAdvert.ForEach(delegate (Advert a)
                    {
                        JObject o = a.GetExportData(bServer);
                        if (o != null) items.Add(o);
                    });
                    obj.Add("Items", items);
                    // With no items at all, nothing is written and false is returned.
                    if (items.Count > 0)
                    {
                        File.WriteAllText(Path.Combine(path, fname), obj.ToString(Newtonsoft.Json.Formatting.None));
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                // Any failure, including file errors, is logged and then rethrown to the caller.
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }

        public void SetBackgroundList(List<PRIRORIODrawer> list)
        {
            this.bkgndList = list;
        }

        private void BackgroundChanged()
        {
        }

        public void Draw(Layer layer)
        {
            // The background is drawn only when an index is set, SetBackgroundList has supplied a
            // list and the index lies within it. Its view is sized to the screen and advanced by
            // the movie tick divided by 10.
            if (idxBkgnd >= 0 && bkgndList?.Count > idxBkgnd)
            {
                PRIRORIODrawer d = this.bkgndList[idxBkgnd % this.bkgndList.Count];
                d.SetViewSize(ScreenWidth, ScreenHeight);
                d.UpdateDrawer(0, 0, Event.GetResTick(Event.ResTick.Movie) / 10);
                layer.Draw(d, new Rectangle(0, 0, ScreenWidth, ScreenHeight), 0, 0);
            }

            // Adverts are drawn over the background in list order, from a snapshot copy.
            if (Items?.Length > 0)
            {
                foreach (Advert a in Items)
                    a.Draw(layer);
            }
        }

        /// <summary>
        /// Every advert is disposed and the list emptied under the lock.
        /// </summary>
        public void Dispose()
        {
            lock (apLock)
            {
                lstAdvert.ForEach(delegate (Advert i)
                {
                    i.Dispose();
                });
                lstAdvert.Clear();
            }
        }
    }
}
