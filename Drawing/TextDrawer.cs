/*
 * Renders a string as a row of DrawerItem glyph cells. Each setter edits the item list under
 * _lockDrawer, passes the items and height to FontHelper.GetDrawItems, and then calls
 * TextDimension. TextDimension sums the item widths and resizes the layer to that width and the
 * text height. UpdateDrawer clears the layer to transparent and draws the items left to right. The
 * nested lock taken through TextDimension and SetViewSize works because C# locks are reentrant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SharpFont;
using MPlayer.Typeref;
using MPlayer.Common;
using MPlayer.FontService;

namespace MPlayer.Drawing
{
    public class TextDrawer : Drawer
    {
        List<DrawerItem> _txtItems = new List<DrawerItem>();
        int _width, _height;

        [Newtonsoft.Json.JsonIgnore] public override int EffectWidth   { get { return _width; } }
        [Newtonsoft.Json.JsonIgnore] public override int EffectHeight  { get { return _height; } }

        /// <summary>
        /// Returns a copy of the list, but the items in it are the same instances.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public DrawerItem[] CharItems { get { return _txtItems.ToArray(); } }

        public TextDrawer() : base()
        {
        }

        public override void Dispose()
        {
            base.Dispose();
            ClearItem();
        }

        private void ClearItem()
        {
            lock (_lockDrawer)
            {
                _txtItems.ForEach(i => { i.Dispose(); });
                _txtItems.Clear();
            }
        }

        //string Set with special font attribute
        public void SetText(string text, DrawerAttr attr, int height)
        {
            lock (_lockDrawer)
            {
                _txtItems.Clear();
                foreach (var ch in text)
                {
                    // Each character becomes a new item with its own copy of attr's values.
                    var item = new DrawerItem(ch, height);
                    item.SetAttr(attr);
                    _txtItems.Add(item);
                }
                Singleton<FontHelper>.Instance.GetDrawItems(_txtItems, height);
                _height = height;
            }
            TextDimension();
        }

        public void SetText(List<DrawerItem> text, int height)
        {
            lock (_lockDrawer)
            {
                _txtItems.Clear();
                // The caller's item instances are kept, not copies.
                _txtItems.AddRange(text);

                Singleton<FontHelper>.Instance.GetDrawItems(_txtItems, height);
                _height = height;
            }
            TextDimension();
        }

        /// <summary>
        /// Update text only if it changed.
        /// </summary>
        /// <param name="text">New text</param>
        /// <param name="height"></param>
        public void UpdateText(string text , int height)
        {
            if (text.CompareTo(ToString()) == 0 && height == _height) { return; }

            lock (_lockDrawer)
            {
                int idx = 0;

                // Existing items keep their attributes and only get a new code point. Surplus
                // items are removed from the end, and extra characters get new items with default
                // DrawerAttr values. For example, "abcd" to "xy" rewrites two items and drops two,
                // while "ab" to "abcd" adds two default items.
                while (text.Length < _txtItems.Count)
                {
                    _txtItems.RemoveAt(_txtItems.Count - 1);
                }

                foreach (var ch in text)
                {
                    if (idx < _txtItems.Count)
                        _txtItems[idx].Unicode = ch;
                    else
                        _txtItems.Add(new DrawerItem(ch, height));
                    idx++;
                }
                Singleton<FontHelper>.Instance.GetDrawItems(_txtItems, height);
                _height = height;
            }
            TextDimension();
        }

        public void SetAttribute(DrawerAttr attr)
        {
            lock (_lockDrawer)
            {
                _txtItems.ForEach(ch => { ch.SetAttr(attr); });
                Singleton<FontHelper>.Instance.GetDrawItems(_txtItems, _height);
            }
            TextDimension();
        }

        public void SetHeight(int height)
        {
            lock (_lockDrawer)
            {
                _height = height;
                // Every item's height is updated before the list is passed to GetDrawItems.
                _txtItems.ForEach(ch => { ch.SetHeight(_height); });
                Singleton<FontHelper>.Instance.GetDrawItems(_txtItems, _height);
            }
            TextDimension();
        }

        public void TextDimension()
        {
            lock (_lockDrawer)
            {
                _width = 0;
                _txtItems.ForEach(i =>
                {
                    _width += i.Width;
                });
                // The layer is rebuilt at the summed width by the text height; for example, items
                // 8, 8 and 16 wide at height 20 give a 32x20 layer.
                SetViewSize(_width, _height);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            lock (_lockDrawer)
            {
                _txtItems.ForEach(t => { sb.Append((char)t.Unicode); });
            }
            return sb.ToString();
        }

        public override Newtonsoft.Json.Linq.JContainer GetJson()
        {
            Newtonsoft.Json.Linq.JArray drawerItemsJson = new Newtonsoft.Json.Linq.JArray();
            lock (_lockDrawer)
            {
                foreach (var item in CharItems)
                {
                    drawerItemsJson.Add(item.Json);
                }
            }
            return drawerItemsJson;
        }

        public override void UpdateDrawer(int x = 0, int y = 0, int frame = 0,  bool fix = false)
        {
            // Nothing is drawn without a layer, which is the case before any text has been set.
            if (Layer == null) return;
            lock (_lockDrawer)
            {
                Layer.Clear(HTML.Transparent);
                foreach (var item in _txtItems)
                {
                    // Items share the starting y and are placed one after another, each advancing
                    // x by its Width.
                    item.DrawItem(Layer, x, y);
                    x += item.Width;
                }
            }
        }
    }
}
