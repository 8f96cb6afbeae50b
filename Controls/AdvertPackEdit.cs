/*
 * Edits an advert pack's background by pairing the inherited property panel with an image picker
 * loaded with 26 built-in background images. The picker's index and the pack's Background value
 * are kept in step in both directions. A background change on the property panel moves the picker,
 * and a pick in the picker is written into the bound pack. SetAdvert lets the base class bind the
 * pack first and then loads the pack's current index into the picker.
 */
using System.Collections.Generic;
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
    public class AdvertPackEdit : BaseEditControl
    {
        #region Private data members

        private IContainer components;
        private ImageEditPanel edtAdvertBkgnd;

        #endregion

        #region Public members

        public AdvertPackEdit()
        {
            this.InitializeComponent();
            this.InitializeControl();
        }

        #endregion

        #region Protected members

        protected void InitializeControl()
        {
            // Background values are used directly as picker indices, so the order of this array
            // decides which image each stored value shows.
            this.edtAdvertBkgnd.AddRange(new Image[] {
			Properties.Resources.bg_ani_01,
			Properties.Resources.bg_ani_02,
			Properties.Resources.bg_ani_03,
			Properties.Resources.bg_ani_04,
			Properties.Resources.bg_ani_05,
			Properties.Resources.bg_ani_06,
			Properties.Resources.bg_ani_07,
			Properties.Resources.bg_ani_08,
			Properties.Resources.bg_ani_09,
			Properties.Resources.bg_ani_10,
			Properties.Resources.bg_ani_11,
			Properties.Resources.bg_ani_12,
			Properties.Resources.bg_ani_13,
			Properties.Resources.bg_ani_14,
			Properties.Resources.bg_ani_15,
			Properties.Resources.bg_ani_16,
			Properties.Resources.bg_ani_17,
			Properties.Resources.bg_ani_18,
			Properties.Resources.bg_ani_19,
			Properties.Resources.bg_ani_20,
			Properties.Resources.bg_ani_21,
			Properties.Resources.bg_ani_22,
			Properties.Resources.bg_ani_23,
			Properties.Resources.bg_ani_24,
			Properties.Resources.bg_ani_25,
			Properties.Resources.bg_ani_26});

            // The base constructor subscribed to this event earlier, so its setBkgndEnable handler
            // has already written the index into the pack before the picker follows it here.
            this.AdvertProp.BackgroundChanged += (s, e) =>
            {
                this.edtAdvertBkgnd.CurrentIndex = this.AdvertProp.BackgroundIndex;
            };
            this.edtAdvertBkgnd.BackgroundChanged += (s, e) =>
            {
                this.bkgndChanged();
            };
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            base.SetAdvert(advertPack, advert);

            // advertPack is read without a null check, so callers must pass a pack.
            this.edtAdvertBkgnd.CurrentIndex = advertPack.Background;
        }
        protected void bkgndChanged()
        {
            // Skipped while no pack is bound, so picks made before SetAdvert change nothing.
            if (this.EditAdvertPack != null)
            {
                this.EditAdvertPack.Background = this.edtAdvertBkgnd.CurrentIndex;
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
            // The base Dispose still runs on both paths, which disposes child controls such as the
            // picker.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvertPackEdit));
            this.edtAdvertBkgnd = new ImageEditPanel();
            this.SuspendLayout();
            // 
            // edtAdvertBkgnd
            // 
            this.edtAdvertBkgnd.Dock = DockStyle.Fill;
            this.edtAdvertBkgnd.Location = new Point(240, 0);
            this.edtAdvertBkgnd.Margin = new Padding(0);
            this.edtAdvertBkgnd.MinimumSize = new Size(240, 160);
            this.edtAdvertBkgnd.Name = "edtAdvertBkgnd";
            this.edtAdvertBkgnd.Size = new Size(318, 202);
            this.edtAdvertBkgnd.TabIndex = 1;
            // 
            // AdvertPackEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edtAdvertBkgnd);
            this.Name = "AdvertPackEdit";
            this.Size = new Size(558, 202);
            this.Controls.SetChildIndex(this.edtAdvertBkgnd, 0);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
