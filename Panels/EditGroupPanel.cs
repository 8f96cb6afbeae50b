/*
 * Base panel with a caption strip docked to the top, at least 32 pixels high. Caption reads and
 * writes that strip's text, and subclasses set it from resources and place their own controls
 * below it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MPlayer.Panels {
  public class EditGroupPanel : UserControl {
    private System.ComponentModel.IContainer components;

    #region # 속성 Property - Caption { get; set; }
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public string Caption {
      get {
        return pnlCaption.Text;
      }
      set {
        pnlCaption.Text = value;
      }
    }
    #endregion


    #region # 생성자 Constructor - EditGroupPanel()
    public EditGroupPanel() {
      InitializeComponent();
    }
    #endregion
    

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Component Designer generated code
    
    private void InitializeComponent() {
      pnlCaption = new DevComponents.DotNetBar.PanelEx();
      buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
      SuspendLayout();
      //pnlCaption
      // 
      pnlCaption.CanvasColor = System.Drawing.SystemColors.Control;
      pnlCaption.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      pnlCaption.DisabledBackColor = System.Drawing.Color.Empty;
      pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
      pnlCaption.Location = new System.Drawing.Point(0, 0);
      pnlCaption.MinimumSize = new System.Drawing.Size(0, 32);
      pnlCaption.Name = "pnlCaption";
      pnlCaption.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
      pnlCaption.Size = new System.Drawing.Size(240, 32);
      pnlCaption.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      pnlCaption.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      pnlCaption.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      pnlCaption.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      pnlCaption.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      pnlCaption.Style.GradientAngle = 90;
      pnlCaption.TabIndex = 0;
      pnlCaption.Text = "Edit Caption";
      // 
      // buttonItem1
      // 
      buttonItem1.GlobalItem = false;
      buttonItem1.Name = "buttonItem1";
      // 
      // EditGroupPanel
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(pnlCaption);
      Margin = new System.Windows.Forms.Padding(0);
      MinimumSize = new System.Drawing.Size(240, 160);
      Name = "EditGroupPanel";
      Size = new System.Drawing.Size(240, 248);
      ResumeLayout(false);
    }

    private PanelEx pnlCaption;
    private ButtonItem buttonItem1;
    #endregion
  }
}
