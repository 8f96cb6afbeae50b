/*
 * Edits a rectangle as an origin point and a size, each typed as two integers into its own text
 * box, and keeps it inside a view of ViewWidth by ViewHeight. When either box is validated, its
 * text is parsed, the other half of the rectangle is trimmed to fit, and the result goes to
 * SetRect. The three fit buttons also go through SetRect. SetRect writes AreaPoint and AreaSize,
 * whose setters rewrite the box text, and raises OnAreaChanged only when the rectangle really
 * differs. ViewWidth and ViewHeight must be set before the fit buttons or validation can give
 * sensible results.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MPlayer.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MPlayer.Panels {
  public class AdvertAreaEditPanel : EditGroupPanel {
    private Point _areaPoint;
    private Size _areaSize;
    /// <summary>
    /// Characters allowed between the two numbers. The size box splits on all three, and the key
    /// filter lets all three through in both boxes.
    /// </summary>
    private char[] _separator = new char[] { ',', '-', '/' };

    private System.ComponentModel.IContainer components;
    private DevComponents.DotNetBar.PanelEx pnlContainer;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.PictureBox pbAreaPoint;
    private System.Windows.Forms.PictureBox pbAreaSize;
    private DevComponents.DotNetBar.ButtonX btnFitHeight;
    private DevComponents.DotNetBar.ButtonX btnFitWidth;
    private DevComponents.DotNetBar.ButtonX btnFitArea;
    private System.Windows.Forms.ErrorProvider areaErrorProvider;
    private TextBoxX tbAreaPoint;
    private TextBoxX tbAreaSize;

    /// <summary>
    /// ViewBox에서 변경된 이벤트
    /// </summary>
    public event EventHandler OnAreaChanged;

    #region 속성 Property - ViewWidth { get; set; } ViewHeight { get; set; } AreaPoint { get; set; } AreaSize { get; set; }
    /// <summary>
    /// 타겟 화면의 가로 크기 설정 (MPlayer가 설치된 TV의 wWidth 값)
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public int ViewWidth { get; set; }
    /// <summary>
    /// 타겟 화면의 크기 설정 (MPlayer가 설치된 TV의 wHeight 값)
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public int ViewHeight { get; set; }
    /// <summary>
    /// RectPoint 값을 가져오거나 설정.
    /// <para>AreaPoint를 설정하면 tbAreaPoint.Text 값도 자동 설정</para>
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public Point AreaPoint {
      get {
        return _areaPoint;
      }
      set {
        // The text is rewritten only on a real change, so setting the same point leaves whatever
        // is typed in the box alone.
        if (_areaPoint.X != value.X || _areaPoint.Y != value.Y) {
          _areaPoint = value;
          tbAreaPoint.Text = string.Format("{0}, {1}", value.X, value.Y);
        }
      }
    }
    /// <summary>
    /// RectSize 값을 가져오거나 설정
    /// <para>AreaSize를 설정하면 tbAreaSize.Text 값도 자동 설정</para>
    /// </summary>
    [Browsable (false), EditorBrowsable (EditorBrowsableState.Never)]
    public Size AreaSize {
      get {
        return _areaSize;
      }
      set {
        if (_areaSize.Width != value.Width || _areaSize.Height != value.Height) {
          _areaSize = value;
          tbAreaSize.Text = string.Format("{0}, {1}", value.Width, value.Height);
        }
      }
    }
    #endregion

    #region # 생성자 Constructor - AdvertAreaEditPanel()
    public AdvertAreaEditPanel() {
      InitializeComponent();
      InitializeLocale();
      // Runs after InitializeComponent because it hooks events on the controls the designer code
      // creates.
      InitializeControl();
    }
    #endregion

    #region # 메서드 Method - InitializeLocale(), InitializeControl(), SetRect(Rectangle rect)
    protected void InitializeLocale() {
      Caption = Resources.BarAdvertArea;
    }
    protected void InitializeControl() {
      tbAreaPoint.AutoSelectAll = true;
      tbAreaPoint.Tag = pbAreaPoint;
      tbAreaPoint.Validating += (s, e) => {
        AreaPointValidating(e);
      };
      tbAreaPoint.KeyDown += AreaKeyDown;
      tbAreaPoint.KeyPress += AreaKeyPress;

      tbAreaSize.AutoSelectAll = true;
      tbAreaSize.Tag = pbAreaSize;
      tbAreaSize.Validating += (s, e) => {
        AreaSizeValidating(e);
      };
      tbAreaSize.KeyDown += AreaKeyDown;
      tbAreaSize.KeyPress += AreaKeyPress;

      // Fit area spans the whole view from the origin. Fit width keeps the current Y and height,
      // and fit height keeps the current X and width.
      btnFitArea.Click += (s, e) => {
        SetRect(0, 0, ViewWidth, ViewHeight);
      };
      btnFitArea.Tooltip = Resources.AdtArea_Panel_ToolTip_FitArea;

      btnFitWidth.Click += (s, e) => {
        SetRect(0, AreaPoint.Y, ViewWidth, AreaSize.Height);
      };
      btnFitWidth.Tooltip = Resources.AdtArea_Panel_ToolTip_FitWidth;

      btnFitHeight.Click += (s, e) => {
        SetRect(AreaPoint.X, 0, AreaSize.Width, ViewHeight);
      };
      btnFitHeight.Tooltip = Resources.AdtArea_Panel_ToolTip_FitHeight;
    }

    /// <summary>
    /// 새로운 Rectangle 값을 설정한다.
    /// 값이 변경된 경우 OnAreaChanged?.Invoke를 실행 
    /// </summary>
    /// <param name="rect">새로 설정될 Rectangle 값</param>
    public void SetRect(Rectangle rect) {
      // An identical rectangle returns early, so no event fires and the text boxes are not
      // rewritten.
      if (rect.X == AreaPoint.X && rect.Y == AreaPoint.Y
      && rect.Width == AreaSize.Width && rect.Height == AreaSize.Height) {
        return;
      }

      AreaPoint = rect.Location;
      AreaSize = rect.Size;

      // Raised only after both point and size are set, so listeners always read the complete new
      // rectangle.
      OnAreaChanged?.Invoke(this, EventArgs.Empty);
    }
    public void SetRect(int x, int y, int width, int height) {
      SetRect(new Rectangle(x, y, width, height));
    }
    #endregion

    #region # 메서드 Method - AreaPointValidating(), AreaSizeValidating(), AreaKeyDown(), AreaKeyPress()
    /// <summary>
    /// 사용자가 AreaPoint 값을 입력 완료하면 (XYBox 컨트롤을 벗어난 상태에서)
    /// <para>(1순위) 입력한 값이 형식에 안맞으면 취소 실행하고, 이미 변경된 AreaSize에서만 화면 크기에 맞춰 조절</para>
    /// </summary>
    /// <param name="e"></param>
    protected void AreaPointValidating(CancelEventArgs e) {
      // Spaces are removed and the text is split on commas only, so "10, 20" and "10,20" parse
      // while "10/20" fails here.
      string[] values = tbAreaPoint.Text.Replace(" ", "").Split(new char[] { ',' });
      // 만약 형식이 2개의 값을 Parse 할 수 있는 형식이 아니라면 return
      if (values.Count() != 2 || !int.TryParse(values[0], out int x) || !int.TryParse(values[1], out int y)) {
        // A wrong part count or a non-integer part flags the icon beside the box, cancels
        // validation so focus stays in the box, and selects the text for retyping.
        areaErrorProvider.SetError(pbAreaPoint, "Format is not valid");
        e.Cancel = true;
        tbAreaPoint.SelectAll();
        return;
      }

      // 변경값을 검사해서 가능하면 변경한다.
      areaErrorProvider.SetError(pbAreaPoint, "");

      int afterWidth = AreaSize.Width;
      int afterHeight = AreaSize.Height;

      // 1순위) 이미 변경된 Size 상태에서 X만 변경한 경우
      if (x + afterWidth > ViewWidth) {
        afterWidth = ViewWidth - x;
      }
      if (y + afterHeight > ViewHeight) {
        afterHeight = ViewHeight - y;
      }

      SetRect(x, y, afterWidth, afterHeight);
    }
    /// <summary>
    /// 사용자가 AreaSize 값을 입력 완료하면 (XYBox 컨트롤을 벗어난 상태에서)
    /// <para>(1순위) 입력한 값이 형식에 안맞으면 취소 실행하고, 이미 변경된 AreaPoint에서만 화면 크기에 맞춰 조절</para>
    /// </summary>
    /// <param name="e"></param>
    protected void AreaSizeValidating(CancelEventArgs e) {
      // This split uses every separator, so "640-480" and "640/480" parse too. Here x and y hold
      // the width and height.
      string[] values = tbAreaSize.Text.Replace(" ", "").Split(_separator);
      if (values.Count() != 2 || !int.TryParse(values[0], out int x) || !int.TryParse(values[1], out int y)) {
        areaErrorProvider.SetError(pbAreaSize, "Format is not valid");
        e.Cancel = true;
        tbAreaSize.SelectAll();
        return;
      }

      // 변경값을 검사해서 가능하면 변경한다.
      areaErrorProvider.SetError(pbAreaSize, "");

      int afterX = AreaPoint.X;
      int afterY = AreaPoint.Y;

      // 1순위) 이미 변경된 Size 상태에서 X만 변경한 경우
      if (afterX + x > ViewWidth) {
        afterX = ViewWidth - x;
      }
      if (afterY + y > ViewHeight) {
        afterY = ViewHeight - y;
      }

      SetRect(afterX, afterY, x, y);
    }
    protected void AreaKeyDown(object sender, KeyEventArgs e) {
      TextBox box = sender as TextBox;
      if (box != null) {
        // Enter moves focus onward through tab stops and nested controls, wrapping at the end,
        // which runs the box's Validating handler.
        if (e.KeyCode == Keys.Return) {
          SelectNextControl(box, forward: true, true, true, true);
        }
      }
    }
    protected void AreaKeyPress(object sender, KeyPressEventArgs e) {
      char keyChar = e.KeyChar;
      // Digits, control keys such as Backspace, and the separators pass. Everything else, spaces
      // included, is swallowed by setting Handled.
      if (char.IsDigit(keyChar)) return;
      if (char.IsControl(keyChar)) return;
      if (Array.IndexOf(_separator, keyChar) >= 0) return;
      e.Handled = true;
    }
    #endregion

    #region Component Designer generated code
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Puts three fit buttons in a row above a one-row table of icon and text box pairs. Both boxes
    /// start at "0, 0", which matches the default point and size.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.pnlContainer = new DevComponents.DotNetBar.PanelEx();
      this.btnFitHeight = new DevComponents.DotNetBar.ButtonX();
      this.btnFitWidth = new DevComponents.DotNetBar.ButtonX();
      this.btnFitArea = new DevComponents.DotNetBar.ButtonX();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tbAreaSize = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.tbAreaPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.pbAreaPoint = new System.Windows.Forms.PictureBox();
      this.pbAreaSize = new System.Windows.Forms.PictureBox();
      this.areaErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.pnlContainer.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbAreaPoint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbAreaSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaErrorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlContainer
      // 
      this.pnlContainer.CanvasColor = System.Drawing.SystemColors.Control;
      this.pnlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.pnlContainer.Controls.Add(this.btnFitHeight);
      this.pnlContainer.Controls.Add(this.btnFitWidth);
      this.pnlContainer.Controls.Add(this.btnFitArea);
      this.pnlContainer.Controls.Add(this.tableLayoutPanel1);
      this.pnlContainer.DisabledBackColor = System.Drawing.Color.Empty;
      this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlContainer.Location = new System.Drawing.Point(0, 32);
      this.pnlContainer.Name = "pnlContainer";
      this.pnlContainer.Size = new System.Drawing.Size(240, 216);
      this.pnlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.pnlContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.pnlContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.pnlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.pnlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.pnlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.pnlContainer.Style.GradientAngle = 90;
      this.pnlContainer.TabIndex = 0;
      // 
      // btnFitHeight
      // 
      this.btnFitHeight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFitHeight.AutoSize = true;
      this.btnFitHeight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnFitHeight.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
      this.btnFitHeight.Image = global::MPlayer.Properties.Resources.fit_height;
      this.btnFitHeight.Location = new System.Drawing.Point(100, 6);
      this.btnFitHeight.Name = "btnFitHeight";
      this.btnFitHeight.Size = new System.Drawing.Size(41, 38);
      this.btnFitHeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnFitHeight.TabIndex = 2;
      // 
      // btnFitWidth
      // 
      this.btnFitWidth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFitWidth.AutoSize = true;
      this.btnFitWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnFitWidth.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
      this.btnFitWidth.Image = global::MPlayer.Properties.Resources.fit_width;
      this.btnFitWidth.Location = new System.Drawing.Point(53, 6);
      this.btnFitWidth.Name = "btnFitWidth";
      this.btnFitWidth.Size = new System.Drawing.Size(41, 38);
      this.btnFitWidth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnFitWidth.TabIndex = 1;
      // 
      // btnFitArea
      // 
      this.btnFitArea.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFitArea.AutoSize = true;
      this.btnFitArea.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnFitArea.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
      this.btnFitArea.Image = global::MPlayer.Properties.Resources.fit_area;
      this.btnFitArea.Location = new System.Drawing.Point(6, 6);
      this.btnFitArea.Name = "btnFitArea";
      this.btnFitArea.Size = new System.Drawing.Size(41, 38);
      this.btnFitArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnFitArea.TabIndex = 0;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Controls.Add(this.tbAreaSize, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.tbAreaPoint, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.pbAreaPoint, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.pbAreaSize, 2, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 50);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(228, 30);
      this.tableLayoutPanel1.TabIndex = 3;
      // 
      // tbAreaSize
      // 
      // 
      // 
      // 
      this.tbAreaSize.Border.Class = "TextBoxBorder";
      this.tbAreaSize.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbAreaSize.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.tbAreaSize.Location = new System.Drawing.Point(148, 5);
      this.tbAreaSize.Margin = new System.Windows.Forms.Padding(4);
      this.tbAreaSize.Name = "tbAreaSize";
      this.tbAreaSize.PreventEnterBeep = true;
      this.tbAreaSize.Size = new System.Drawing.Size(76, 21);
      this.tbAreaSize.TabIndex = 1;
      this.tbAreaSize.Text = "0, 0";
      this.tbAreaSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tbAreaPoint
      // 
      // 
      // 
      // 
      this.tbAreaPoint.Border.Class = "TextBoxBorder";
      this.tbAreaPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbAreaPoint.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.tbAreaPoint.Location = new System.Drawing.Point(34, 5);
      this.tbAreaPoint.Margin = new System.Windows.Forms.Padding(4);
      this.tbAreaPoint.Name = "tbAreaPoint";
      this.tbAreaPoint.PreventEnterBeep = true;
      this.tbAreaPoint.Size = new System.Drawing.Size(76, 21);
      this.tbAreaPoint.TabIndex = 0;
      this.tbAreaPoint.Text = "0, 0";
      this.tbAreaPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // pbAreaPoint
      // 
      this.pbAreaPoint.Image = global::MPlayer.Properties.Resources.rect_point;
      this.pbAreaPoint.Location = new System.Drawing.Point(3, 3);
      this.pbAreaPoint.Name = "pbAreaPoint";
      this.pbAreaPoint.Size = new System.Drawing.Size(24, 24);
      this.pbAreaPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pbAreaPoint.TabIndex = 0;
      this.pbAreaPoint.TabStop = false;
      // 
      // pbAreaSize
      // 
      this.pbAreaSize.Image = global::MPlayer.Properties.Resources.rect_size;
      this.pbAreaSize.Location = new System.Drawing.Point(117, 3);
      this.pbAreaSize.Name = "pbAreaSize";
      this.pbAreaSize.Size = new System.Drawing.Size(24, 24);
      this.pbAreaSize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pbAreaSize.TabIndex = 1;
      this.pbAreaSize.TabStop = false;
      // 
      // areaErrorProvider
      // 
      this.areaErrorProvider.ContainerControl = this;
      // 
      // AdvertAreaEditPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlContainer);
      this.Name = "AdvertAreaEditPanel";
      this.Controls.SetChildIndex(this.pnlContainer, 0);
      this.pnlContainer.ResumeLayout(false);
      this.pnlContainer.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbAreaPoint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbAreaSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaErrorProvider)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

  }
}
