/*
 * Adds a position and size editor beside the inherited property panel. SetAdvert shows the
 * selected advert's rectangle against the pack's screen size. Area edits made in the panel are
 * written to the bound advert's rectangle and reported through AdvertChanged. SetAdvertRect pushes
 * a rectangle supplied from outside into both the panel and the advert.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MPlayer.Data;
using GarviRen.Data.Enums;
using GarviRen.Utils;
using MPlayer.Controls;
using MPlayer.Panels;

namespace MPlayer.Controls
{
    public class BaseAdvertEdit : BaseEditControl
    {
        #region Private data members

        private IContainer components;
        private AdvertAreaEditPanel edtAdvertArea;

        #endregion

        #region Public method

        public BaseAdvertEdit()
        {
            this.InitializeComponent();

            // InitializeControl is virtual and called from the constructor, so an override in a
            // derived class runs before that class's own constructor body.
            this.InitializeControl();
        }

        #endregion

        #region Protected method
        protected virtual void InitializeControl()
        {
            this.edtAdvertArea.OnAreaChanged += (s, e) =>
            {
                this.updateArea();
            };
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            base.SetAdvert(advertPack, advert);

            // With a null advert the area panel keeps showing whatever it showed before.
            if (advert != null)
            {
                this.edtAdvertArea.ViewWidth = advertPack.ScreenWidth;
                this.edtAdvertArea.ViewHeight = advertPack.ScreenHeight;
                // Shown unbound, so selecting an advert does not mark the document modified.
                this._editAdvert = null;
                this.edtAdvertArea.SetRect(advert.Rect);
                this._editAdvert = advert;
            }
        }
        public override void SetAdvertRect(Rectangle rect)
        {
            base.SetAdvertRect(rect);

            this.edtAdvertArea.SetRect(rect);
            // Here the advert stays bound, so an area-change event raised by the panel's SetRect
            // would also reach updateArea and raise AdvertChanged.
            this.EditAdvert?.SetRect(rect);
        }
        private void updateArea()
        {
            if (this._editAdvert != null)
            {
                var pos = this.edtAdvertArea.AreaPoint;
                var size = this.edtAdvertArea.AreaSize;
                // For example, a point of (8, 0) and a size of 64 by 16 set the rect to x 8, y 0,
                // width 64, height 16.
                this._editAdvert.SetRect(pos.X, pos.Y, size.Width, size.Height);

                this.OnAdvertChanged();
            }
        }

        #endregion

        #region Window

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.edtAdvertArea = new MPlayer.Panels.AdvertAreaEditPanel();
            this.SuspendLayout();
            // 
            // edtAdvertArea
            // 
            this.edtAdvertArea.Dock = DockStyle.Left;
            this.edtAdvertArea.Location = new Point(240, 0);
            this.edtAdvertArea.Margin = new Padding(0);
            this.edtAdvertArea.MinimumSize = new Size(240, 160);
            this.edtAdvertArea.Name = "edtAdvertArea";
            this.edtAdvertArea.Size = new Size(240, 197);
            this.edtAdvertArea.TabIndex = 1;
            // 
            // BaseAdvertEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edtAdvertArea);
            this.Name = "BaseAdvertEdit";
            this.Size = new Size(826, 197);
            this.Controls.SetChildIndex(this.edtAdvertArea, 0);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
