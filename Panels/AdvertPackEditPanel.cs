#region using

using DevComponents.DotNetBar;
using MPlayer.Properties;
using System;

#endregion

namespace MPlayer.Panels
{
    /// <summary>
    /// 编辑批广告视图
    /// </summary>
    public partial class AdvertPackEditPanel : EditGroupPanel
    {
        #region events

        /// <summary>
        /// 播放时间变更事件
        /// </summary>
        public event EventHandler EffectTimeChanged;
        /// <summary>
        /// 等待时间变更事件
        /// </summary>
        public event EventHandler WaitTimeChanged;
        /// <summary>
        /// 背景类型变更事件
        /// </summary>
        public event EventHandler BackgroundChanged;

        #endregion


        #region members

        /// <summary>
        /// Cached effect time
        /// </summary>
        private int _effectTime = int.MinValue;
        /// <summary>
        /// Cached wait time
        /// </summary>
        private int _waitTime = int.MinValue;
        /// <summary>
        /// 背景类型下标
        /// </summary>
        private int _idxBkgnd = int.MinValue;

        #endregion


        #region properties

        /// <summary>
        /// Gets/sets the effect play time.
        /// </summary>
        public int EffectTime
        {
            get { return _effectTime; }
            set 
            {
                // The fields start at int.MinValue, so the first load always differs and pushes
                // its value into the controls.
                if (_effectTime != value)
                {
                    // The field is stored before the control changes because moving the control
                    // re-enters setPlayTime. For whole-second values the equality check then stops
                    // the loop.
                    _effectTime = value;
                    // Item i stands for (i + 1) seconds, e.g. 3000 ms selects item 2. Values under
                    // 2000 ms all select item 0.
                    cmbPlayTime.SelectedIndex = Math.Max(value / 1000 - 1, 0);
                    EffectTimeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets/sets the wait play time.
        /// </summary>
        public int WaitTime
        {
            get { return _waitTime; }
            set 
            {
                if (_waitTime != value)
                {
                    _waitTime = value;
                    // The control shows whole seconds, e.g. 5000 ms shows 5. Any remainder is
                    // dropped.
                    tbWaitTime.Value = value / 1000;
                    WaitTimeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets/sets the index of background type.
        /// </summary>
        public int BackgroundIndex
        {
            get { return _idxBkgnd; }
            set 
            {
                if (_idxBkgnd != value)
                {
                    _idxBkgnd = value;
                    // Every negative index maps to item 0 and everything else to item 1.
                    cmbBkgndType.SelectedIndex = value < 0 ? 0 : 1;
                    BackgroundChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        #endregion


        #region ctor

        /// <summary>
        /// Initializes a new instance of the AdvertPackEditPanel class.
        /// </summary>
        public AdvertPackEditPanel()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the labels.
            InitializeLocale();
            InitializeControl();
        }

        #endregion


        #region protected

        /// <summary>
        /// 初始化语言
        /// </summary>
        protected void InitializeLocale()
        {
            this.Caption = Resources.BarAdvertProp;
            this.lblEffect.Text = Resources.Effect;
            this.lblPlayTime.Text = Resources.PlayTime;
            this.lblWaitTime.Text = Resources.WaitTime;
            this.lblBkgnd.Text = Resources.Background;
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        protected void InitializeControl()
        {
            // The items come from a ';'-separated resource. Their order must match the
            // index-to-seconds rule.
            cmbPlayTime.Items.AddRange(Resources.EffectTime.Split(new char[] { ';' }));
            cmbBkgndType.Items.AddRange(Resources.BkgndItems.Split(new char[] { ';' }));
            //---设置事件
            cmbPlayTime.SelectedIndexChanged += (s, e) => setPlayTime();
            tbWaitTime.ValueChanged += (s, e) => setWaitTime();
            cmbBkgndType.SelectedIndexChanged += (s, e) => setBkgndEnable();
        }

        #endregion


        #region public

        /// <summary>
        /// 设置广告批属性
        /// </summary>
        /// <param name="advertPack">广告批</param>
        /// <param name="advert">预览的广告</param>
        public void SetAdvert(Data.AdvertPack advertPack, Data.Advert advert = null)
        {
            // The lock keeps the control handlers from writing values back into the properties
            // while loading.
            this._isLock = true;
            try
            {
                this.EffectTime = advertPack.EffectPlay;
                // The minimum is set before the wait time, so the control does not clamp it.
                // With no preview advert, the wait label and minimum are those of no advert type.
                switch (advert?.Type ?? Data.AdvertType.None)
                {
                    case Data.AdvertType.Movie:
                    case Data.AdvertType.History:
                        this.lblWaitTime.Text = Resources.RepeatCount;
                        this.tbWaitTime.MinValue = 1;
                        break;
                    default:
                        this.lblWaitTime.Text = Resources.WaitTime;
                        this.tbWaitTime.MinValue = 0;
                        break;
                }
                this.WaitTime = advertPack.EffectWait;
                this.BackgroundIndex = advertPack.Background;
            }
            finally
            {
                // The lock is released even if a setter throws.
                this._isLock = false;
            }
        }
        #endregion


        #region private

        /// <summary>
        /// Lock UI events.
        /// </summary>
        private bool _isLock;
        /// <summary>
        /// 设置效果播放时间
        /// </summary>
        private void setPlayTime()
        {
            if (this._isLock) return;
            EffectTime = (cmbPlayTime.SelectedIndex + 1) * 1000;
        }
        /// <summary>
        /// 设置效果等待时间
        /// </summary>
        private void setWaitTime()
        {
            if (this._isLock) return;
            WaitTime = tbWaitTime.Value * 1000;
        }
        /// <summary>
        /// 设置背景启用状态
        /// </summary>
        private void setBkgndEnable()
        {
            if (this._isLock) return;
            // Item 0 stores -1 and any other item stores 0, so a stored index above 0 is not kept.
            BackgroundIndex = cmbBkgndType.SelectedIndex == 0 ? -1 : 0;
        }

        #endregion
    }
}
