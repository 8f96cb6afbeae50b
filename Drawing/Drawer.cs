/*
 * Base for drawers that render into an owned Layer. SetViewSize replaces that layer under
 * _lockDrawer. Subclasses must override GetJson and UpdateDrawer, whose base versions throw
 * NotImplementedException, and must report their scaled content size through EffectWidth and
 * EffectHeight.
 */
using System;
using System.Drawing;
using MPlayer.Common;


namespace MPlayer.Drawing
{ 
    public abstract class Drawer : IDisposable
    {
        protected Layer     _drawerLayer;
        /// <summary>
        /// Scale from source content to view size. Both start at 1 and are reset by subclasses in
        /// SetViewSize.
        /// </summary>
        protected float     _drawerRatioX, _drawerRatioY;

        [Newtonsoft.Json.JsonIgnore] public  Layer   Layer { get { return _drawerLayer; } }
        [Newtonsoft.Json.JsonIgnore] public  Bitmap  Bitmap { get { return _drawerLayer?.Bitmap; } }

        [Newtonsoft.Json.JsonIgnore] public abstract int EffectWidth { get; }
        [Newtonsoft.Json.JsonIgnore] public abstract int EffectHeight { get; }
        /// <summary>
        /// Both read 0 until SetViewSize has created a layer.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public int Width { get { return Layer?.Width ?? 0; } }
        [Newtonsoft.Json.JsonIgnore] public int Height { get { return Layer?.Height ?? 0; } }

        protected readonly object _lockDrawer = new object();

        public Drawer()
        {
            _drawerRatioX = _drawerRatioY = 1F;
        }

        public virtual void Dispose()
        {
            Layer?.Dispose();
        }

        public virtual Newtonsoft.Json.Linq.JContainer GetJson()
        {
            throw new NotImplementedException("Drawer::GetJson");
        }
        public virtual void SetViewSize(int width, int height)
        {
            lock (_lockDrawer)
            {
                // The previous layer is disposed first, so Layer or Bitmap references taken before
                // a resize stop being usable.
                if (_drawerLayer != null) { _drawerLayer.Dispose(); }
                _drawerLayer = new Layer(width, height);
            }
        }
        public virtual void UpdateDrawer(int x = 0, int y = 0, int frame = 0, bool fix = false)
        {
            throw new NotImplementedException("Drawer::UpdateDrawer");
        }
    }
}
