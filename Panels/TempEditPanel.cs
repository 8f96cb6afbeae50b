/*
 * Extends the text editor for temperature and humidity text. It adds a separator, a type combo box
 * and a format combo box to the editor's header menu. The combo handlers are attached in OnLoad
 * before the items are built, so the initial SelectedIndex = 0 on the type box immediately fills
 * the format box and raises TypeChanged. Each type change refills the format list from Advert and
 * selects its first entry, which then raises FormatChanged. The inherited textbox is made
 * read-only once its handle exists.
 */
namespace MPlayer.Panels
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;

    using MPlayer.Typeref;
    using MPlayer.Data;

    public partial class TempEditPanel : TextEditPanel
    {
        #region Field

        private ToolStripSeparator sprDivide = new ToolStripSeparator();
        /// <summary>
        /// Both combos use DropDownList so only listed entries can be chosen, and AutoSize is off
        /// so the fixed widths hold.
        /// </summary>
        private ToolStripComboBox cbxType = new ToolStripComboBox { Width = 110, DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false };
        private ToolStripComboBox cbxFormat = new ToolStripComboBox { Width = 50, DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false };
        /// <summary>
        /// Collects the items in display order for a single hand-off to the textbox header menu.
        /// </summary>
        private List<ToolStripItem> _stripItemList = new List<ToolStripItem>();

        public event EventHandler<TypeFormatSelectEventArgs> FormatChanged;
        public event EventHandler<TypeFormatSelectEventArgs> TypeChanged;

        #endregion

        #region Property

        public int TypeIndex
        {
            get { return cbxType.SelectedIndex; }
            // Setting goes through OnTypeIndexChange(int), so values other than 0 and 1 are
            // ignored.
            set { OnTypeIndexChange(value); }
        }

        public int FormatIndex
        {
            get { return cbxFormat.SelectedIndex; }
            // Setting wraps the value by the number of format items.
            set { OnFormatIndexChange(value); }
        }

        #endregion

        public TempEditPanel()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Replaces the caption set by the base constructor.
            Caption = Properties.Resources.BarTempEdit;

            cbxType.SelectedIndexChanged += new EventHandler((s, tbEvent) => OnTypeIndexChange());
            cbxFormat.SelectedIndexChanged += new EventHandler((s, tbEvent) => OnFormatIndexChange(s, tbEvent));
            // Must follow the handler hookups so the initial type selection populates the format
            // list.
            SetToolStripItems();
        }

        #region Method

        protected void ApplyLocaleLang()
        {
            _typeArray = new string[2];
            _typeArray[0] = Properties.Resources.AdvertTemp;
            _typeArray[1] = Properties.Resources.AdvertHumi;
        }

        private void InitSeperator()
        {
            _stripItemList.Add(sprDivide);
        }

        private void InitTypeComboBox()
        {
            cbxType.Items.AddRange(_typeArray);
            // Fires OnTypeIndexChange, which fills cbxFormat before that box is added to the list.
            cbxType.SelectedIndex = 0;
            _stripItemList.Add(cbxType);
        }

        private void InitFormatComboBox()
        {
            _stripItemList.Add(cbxFormat);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (_richTextBox != null)
            {
                _richTextBox.ReadOnly = true;
                // Runs after the base call, which creates _richTextBox, so the textbox exists
                // here.
                _richTextBox.CountMode = false;
            }
        }

        protected void SetToolStripItems()
        {
            ApplyLocaleLang();
            InitSeperator();
            InitTypeComboBox();
            InitFormatComboBox();

            _richTextBox.AddHeaderCustomMenuList(_stripItemList);
        }

        #endregion

        public override void UpdateAdvertText()
        {
            base.UpdateAdvertText();
        }

        #region Event Hander

        /// <summary>
        /// 溫濕度選項變更時連動
        /// </summary>
        private void OnTypeIndexChange()
        {
            // The format list is rebuilt on every type change, so any previous format choice is
            // lost.
            cbxFormat.Items.Clear();
            AdvertType type = AdvertType.None;
            switch (cbxType.SelectedIndex)
            {
                case 0: type = AdvertType.Temp; break;
                case 1: type = AdvertType.Humi; break;
                default: break;
            }
            TypeChanged?.Invoke(this, new TypeFormatSelectEventArgs { SelectedIndex = cbxType.SelectedIndex, SelectedAdvertType = type });

            // Adds one entry per format that Advert reports for the chosen type, in Advert's
            // order.
            for (int i = 0; i < Advert.GetTypeCount(type); i++)
                cbxFormat.Items.Add(Advert.GetTypeString(type, i, false));

            if (cbxFormat.Items.Count > 0)
                cbxFormat.SelectedIndex = 0;
        }

        protected void OnTypeIndexChange(int advertType)
        {
            switch (advertType)
            {
                case 0: cbxType.SelectedIndex = 0; break;
                case 1: cbxType.SelectedIndex = 1; break;
            }
        }

        protected void OnFormatIndexChange(int advertFormat)
        {
            // Example: with 3 formats, 4 selects index 1. At least one format item must exist,
            // since the count is the divisor.
            cbxFormat.SelectedIndex = advertFormat % cbxFormat.Items.Count;
        }

        protected void OnFormatIndexChange(object s, EventArgs e)
        {
            // Only the index is filled in; SelectedAdvertType keeps its default in this event.
            FormatChanged?.Invoke(this, new TypeFormatSelectEventArgs { SelectedIndex = (s as ToolStripComboBox).SelectedIndex });
        }

        #endregion
    }
}
