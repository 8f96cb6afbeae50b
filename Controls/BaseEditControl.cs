/*
 * Base for the advert editors: it holds the pack and advert being edited and a left-docked
 * property panel for effect time, wait time and background. SetAdvert stores both references
 * before handing them to the panel. The panel's change events write their values back into the
 * stored pack, so a pack must be bound before those events fire. Subclasses reach the pack and
 * advert through the protected fields or the properties, raise AdvertChanged through
 * OnAdvertChanged, and override SetAdvert, SetAdvertRect and Reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using GarviRen.Controls.Events;
using GarviRen.Data.Enums;
using MPlayer.Controls;
using MPlayer.Data;
using MPlayer.Drawing;
using MPlayer.Interface;
using MPlayer.Panels;

namespace MPlayer.Controls
{
    public class BaseEditControl : UserControl, IBaseAdvertEdit
    {
        #region Private data members

        private IContainer components;
        private AdvertPackEditPanel edtAdvertProp;
        #endregion

        #region Protected data members

        /// <summary>
        /// Written directly by subclasses as well as through the properties below, whose setters do
        /// nothing beyond assignment.
        /// </summary>
        protected AdvertPack _editAdvertPack;
        protected Advert _editAdvert;

        #endregion

        #region Event

        public event EventHandler AdvertChanged;
        public event EventHandler BackgroundVisibleChanged;

        #endregion

        #region Public props

        /// <summary>
        /// Hidden from the designer's property grid and from code completion.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AdvertPack EditAdvertPack 
        { 
            get 
            { 
                return this._editAdvertPack; 
            } 
            set
            {
                this._editAdvertPack = value;
                
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Advert EditAdvert 
        { 
            get 
            { 
                return this._editAdvert; 
            } 
            set
            {
                this._editAdvert = value;
            }
        }
        /// <summary>
        /// Lets subclasses such as AdvertPackEdit subscribe to the property panel's events.
        /// </summary>
        protected AdvertPackEditPanel AdvertProp { get { return this.edtAdvertProp; } }

        #endregion

        #region Public method

        public BaseEditControl()
        {
            this.InitializeComponent();

            // Fill docking is applied only at run time, so the control keeps its designed size in
            // the forms designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                this.Dock = DockStyle.Fill;
            }

            this.edtAdvertProp.EffectTimeChanged += (s, e) =>
            {
                this.setEffectPlay(this.edtAdvertProp.EffectTime);
            };
            this.edtAdvertProp.WaitTimeChanged += (s, e) =>
            {
                this.setEffectWait(this.edtAdvertProp.WaitTime);
            };
            this.edtAdvertProp.BackgroundChanged += (s, e) =>
            {
                this.setBkgndEnable(this.edtAdvertProp.BackgroundIndex);
            };
        }
        public virtual void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            this._editAdvertPack = advertPack;
            this._editAdvert = advert;

            // Fields are set before the panel is loaded, so any change event the panel raises
            // while loading writes into the new pack, not the previous one.
            this.edtAdvertProp.SetAdvert(this._editAdvertPack, this._editAdvert);
        }
        /// <summary>
        /// Empty here; BaseAdvertEdit overrides it.
        /// </summary>
        public virtual void SetAdvertRect(Rectangle rect)
        {

        }
        protected void OnAdvertChanged()
        {
            this.AdvertChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// No-op hook for subclasses to override.
        /// </summary>
        public virtual void Reset()
        {

        }
        protected void setEffectPlay(int playTime)
        {
            // Written only when the value differs.
            if (this.EditAdvertPack.EffectPlay != playTime)
            {
                this.EditAdvertPack.EffectPlay = playTime;
            }
        }
        protected void setEffectWait(int waitTime)
        {
            // Written only when the value differs.
            if (this.EditAdvertPack?.EffectWait != waitTime)
            {
                this.EditAdvertPack.EffectWait = waitTime;
            }
        }
        protected void setBkgndEnable(int index)
        {
            // BackgroundVisibleChanged fires only for a real change, so picking the current
            // background again raises nothing; the pack is updated before listeners are told.
            if (this.EditAdvertPack.Background != index)
            {
                this.EditAdvertPack.Background = index;
                this.BackgroundVisibleChanged?.Invoke(this, EventArgs.Empty);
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
            this.edtAdvertProp = new MPlayer.Panels.AdvertPackEditPanel();
            this.SuspendLayout();
            // 
            // edtAdvertProp
            // 
            this.edtAdvertProp.BackgroundIndex = int.MinValue;
            this.edtAdvertProp.Dock = DockStyle.Left;
            this.edtAdvertProp.EffectTime = int.MinValue;
            this.edtAdvertProp.Location = new Point(0, 0);
            this.edtAdvertProp.Margin = new Padding(0);
            this.edtAdvertProp.MinimumSize = new Size(240, 160);
            this.edtAdvertProp.Name = "edtAdvertProp";
            this.edtAdvertProp.Size = new Size(240, 236);
            this.edtAdvertProp.TabIndex = 0;
            this.edtAdvertProp.WaitTime = int.MinValue;
            // 
            // BaseEditControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edtAdvertProp);
            this.Name = "BaseEditControl";
            this.Size = new Size(562, 236);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
