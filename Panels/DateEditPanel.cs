/*
 * Adds a date or time chooser to the header of the inherited rich text box. It has a type combo
 * and a format combo whose items come from Advert for the chosen type. On load the handlers are
 * hooked before the items are built, so the initial type selection fills the format list and
 * selects its first entry. A type change raises TypeChanged, then refills the formats and raises
 * FormatChanged. The text box is made read-only once its handle exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MPlayer.Data;
using MPlayer.Properties;

namespace MPlayer.Panels {
  public class DateEditPanel : TextEditPanel {
    private System.ComponentModel.IContainer components;
    private ToolStripSeparator sprDivide = new ToolStripSeparator();
    /// <summary>
    /// DropDownList limits both combos to their listed items, and AutoSize off lets the fixed
    /// widths hold.
    /// </summary>
    private ToolStripComboBox cbxType = new ToolStripComboBox { AutoSize = false, Width = 50, DropDownStyle = ComboBoxStyle.DropDownList };
    private ToolStripComboBox cbxFormat = new ToolStripComboBox { AutoSize = false, Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
    private List<ToolStripItem> _stripItemList = new List<ToolStripItem>();

    /// <summary>
    /// ComboBoxFormat에서 Format이 변경될때 마다 이벤트 실행
    /// </summary>
    public event EventHandler<TypeFormatSelectEventArgs> FormatChanged;
    /// <summary>
    /// AdvertType이 변경되면 이벤트 실행 (Date, Time)
    /// </summary>
    public event EventHandler<TypeFormatSelectEventArgs> TypeChanged;

    public int TypeIndex {
      get {
        return cbxType.SelectedIndex;
      }
      set {
        OnTypeIndexSelect(value);
      }
    }
    public int FormatIndex {
      get {
        return cbxFormat.SelectedIndex;
      }
      set {
        OnFormatIndexSelect(value);
      }
    }

    #region # 생성자 Constructor - DateEditPanel()
    /// <summary>
    /// 생성자 - DateEditPanel
    /// </summary>
    public DateEditPanel() {
      InitializeComponent();
    }
    #endregion


    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      Caption = Resources.BarDateEdit;

      // These must be hooked before SetToolStripItems, whose first type selection drives the
      // initial format fill.
      cbxType.SelectedIndexChanged += (s, tbEvent) => { OnTypeIndexChange(); };
      cbxFormat.SelectedIndexChanged += (s, tbEvent) => { OnFormatIndexChange(s, tbEvent); };

      SetToolStripItems();
    }

    /// <summary>
    /// 현재 선택되어 있는 [<!--cbxType/--> 형식] 항목을 기준으로 변경해야 하는 정보
    /// <para>- AdvertType이 변경되면 이벤트 실행 (Date, Time)</para>
    /// <para>- <!--cbxFormat/--> 형식 항목의 목록 전체가 변경된다</para>
    /// </summary>
    protected void OnTypeIndexChange() {
      cbxFormat.Items.Clear();
      // Any index other than 0 or 1, such as -1 with nothing selected, leaves the type NONE.
      AdvertType advertType = AdvertType.NONE;

      switch (cbxType.SelectedIndex) {
        // 날짜
        case 0: advertType = AdvertType.DATE; break;
        // 시간
        case 1: advertType = AdvertType.TIME; break;
      }

      // Raised before the formats are refilled, so handlers see the new type while the format list
      // is still empty.
      TypeChanged?.Invoke(this, new TypeFormatSelectEventArgs { SelectedIndex = cbxType.SelectedIndex, SelectedAdvertType = advertType });

      for (int i = 0; i < Advert.GetTypeCount(advertType); i++) {
        cbxFormat.Items.Add(Advert.GetTypeString(advertType, i, false));
      }

      if (cbxFormat.Items.Count > 0) {
        // Selecting the first entry raises FormatChanged through the hooked handler.
        cbxFormat.SelectedIndex = 0; ;
      }
    }
    protected void OnTypeIndexSelect(int advertType) {
      // Only 0 and 1 change the selection; any other value is ignored.
      switch (advertType) {
        case 0: cbxType.SelectedIndex = 0; break;
        case 1: cbxType.SelectedIndex = 1; break;
      }
    }
    protected void OnFormatIndexSelect(int advertFormat) {
      // Wraps the index into the list: with 4 formats, 6 selects 2, and -1 stays -1, which clears
      // the selection. The list must be filled by a type selection first; with no items the modulo
      // divides by zero.
      cbxFormat.SelectedIndex = advertFormat % cbxFormat.Items.Count;
    }
    protected void OnFormatIndexChange(object s, EventArgs e) {
      // Only SelectedIndex is set here; SelectedAdvertType is left unset.
      FormatChanged?.Invoke(this, new TypeFormatSelectEventArgs {
        SelectedIndex = (s as ToolStripComboBox).SelectedIndex
      });
    }
    protected void SetToolStripItems() {
      // _typeArray must be filled before InitTypeComboBox reads it. Items join the header as
      // separator, then type, then format.
      ApplyLocaleLang();
      InitSeprt();
      InitTypeComboBox();
      InitFormatComboBox();
      _richTextBox.AddHeaderCustomMenuList(_stripItemList);
    }
    protected void ApplyLocaleLang() {
      _typeArray = new string[] { Resources.AdvertDate, Resources.AdvertTime };
    }

    private void InitSeprt() {
      _stripItemList.Add(sprDivide);
    }
    private void InitTypeComboBox() {
      cbxType.Items.AddRange(_typeArray);
      cbxType.SelectedIndex = 0;
      _stripItemList.Add(cbxType);
    }
    private void InitFormatComboBox() {
      _stripItemList.Add(cbxFormat);
    }
    protected override void OnHandleCreated(EventArgs e) {
      base.OnHandleCreated(e);
      if (_richTextBox != null) {
        _richTextBox.ReadOnly = true;
        _richTextBox.CountMode = false;
      }
    }
    public override void UpdateAdvertText() {
      base.UpdateAdvertText();
    }

    #region Component Designer generated code
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // DateEditPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "DateEditPanel";
      this.ResumeLayout(false);
    }
    #endregion
  }
}
