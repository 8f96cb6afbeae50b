/*
 * Shows a caller-supplied list of background images as selectable boxes in one flow panel and
 * reports which one is picked. Images are appended through Add or AddRange, each gaining a box
 * whose Index is its list position. Selecting a box makes it CurrentItem and raises
 * BackgroundChanged. CurrentIndex selects by position or, when negative, disables the boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MPlayer;
using MPlayer.Common;
using MPlayer.Controls.Items;
using MPlayer.Properties;

namespace MPlayer.Panels
{
    public class ImageEditPanel : EditGroupPanel
    {
        #region 이벤트와 속성 선언

        public event EventHandler BackgroundChanged;

        /// <summary>
        /// Getter gives -1 with no selection. A negative value disables the boxes and clears the
        /// selection, while an index past the end keeps them enabled but clears it. Example: with
        /// three images, 5 clears and 1 marks box 1.
        /// </summary>
        public int CurrentIndex
        {
            get { return CurrentItem?.Index ?? -1; }
            set
            {
                EnableAniBox(value >= 0);
                if (value < 0 || value >= _aniBoxs.Count)
                {
                    SelectClear();
                    return;
                }
                _aniBoxs[value].IsSelected = true;
            }
        }

        /// <summary>
        /// Setting it directly raises nothing; only selectItem raises BackgroundChanged.
        /// </summary>
        public AnimateBoxItem CurrentItem { get; set; }

        /// <summary>
        /// Returns a new array on each call, in the order images were added, so changing it does
        /// not alter the panel's list.
        /// </summary>
        public Image[] Images
        {
            get { return _aniImages.ToArray(); }
        }

        #endregion

        private List<Image> _aniImages = new List<Image>();
        private List<AnimateBoxItem> _aniBoxs = new List<AnimateBoxItem>();

        #region 초기화 함수

        public ImageEditPanel()
            : base()
        {
            InitializeComponent();
            InitializeLocale();
            InitializeControl();
        }

        protected void InitializeLocale()
        {
            Caption = Resources.BarAdvertBkgnd;
        }

        protected void InitializeControl()
        {
        }
        
        #endregion

        /// <summary>
        /// images must not be null; layout is suspended for the batch and resumed in finally, and
        /// null entries are skipped by Add.
        /// </summary>
        public void AddRange(Image[] images)
        {
            try
            {
                flpBkgnd.SuspendLayout();
                foreach (Image image in images) Add(image);
            }
            finally
            {
                flpBkgnd.ResumeLayout();
            }
        }

        public void Add(Image image)
        {
            if (image == null) return;

            _aniImages.Add(image);

            // Index is the first position of this image in the list, so adding the same Image
            // instance twice gives both boxes the earlier index.
            AnimateBoxItem item = new AnimateBoxItem
            {
                Image = image,
                Index = _aniImages.IndexOf(image)
            };

            item.SelectChanged += (s, e) => selectItem(s as AnimateBoxItem);
            _aniBoxs.Add(item);

            flpBkgnd.Controls.Add(item);
        }

        #region Select control

        /// <summary>
        /// Sets Enabled on every box and on the panel itself.
        /// </summary>
        protected void EnableAniBox(bool enable)
        {
            _aniBoxs.ForEach(ab => ab.Enabled = enable);
            flpBkgnd.Enabled = enable;
        }

        protected void SelectClear()
        {
            _aniBoxs.ForEach(ab => ab.IsSelected = false);
            CurrentItem = null;
        }

        /// <summary>
        /// Same selection rule as the effect panel: a different current box is deselected, and the
        /// sender becomes current only if it reports itself selected, which raises
        /// BackgroundChanged.
        /// </summary>
        protected void selectItem(AnimateBoxItem aniBox)
        {
            if ((CurrentItem != null) && (CurrentItem != aniBox))
            {
                CurrentItem.IsSelected = false;
                CurrentItem = null;
            }

            if (aniBox?.IsSelected == true)
            {
                CurrentItem = aniBox;
                BackgroundChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContainer = new DevComponents.DotNetBar.PanelEx();
            this.flpBkgnd = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // pnlContainer
            this.pnlContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlContainer.Controls.Add(this.flpBkgnd);
            this.pnlContainer.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 32);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(371, 150);
            this.pnlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlContainer.Style.GradientAngle = 90;
            this.pnlContainer.TabIndex = 1;
            // flpBkgnd
            this.flpBkgnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.flpBkgnd.AutoScroll = true;
            this.flpBkgnd.BackColor = System.Drawing.SystemColors.Window;
            this.flpBkgnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpBkgnd.Location = new System.Drawing.Point(6, 9);
            this.flpBkgnd.Name = "flpBkgnd";
            this.flpBkgnd.Size = new System.Drawing.Size(359, 135);
            this.flpBkgnd.TabIndex = 0;
            // BackgroundEditPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Name = "BackgroundEditPanel";
            this.Size = new System.Drawing.Size(371, 182);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx pnlContainer;
        private System.Windows.Forms.FlowLayoutPanel flpBkgnd;

        #endregion

    }
}
