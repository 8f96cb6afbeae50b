/*
 * Edits a plain text advert through a panel holding a line of styled characters. SetAdvert clears
 * the panel and unbinds, refreshes the advert's type string, and copies each drawer character's
 * unicode, face and colour into the panel. It binds through the base class last. Each later panel
 * change is turned back into drawer items sized to the advert's height, written to the bound
 * advert and followed by a change notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarviRen.Controls;
using MPlayer.Data;
using MPlayer.Drawing;
using MPlayer.Panels;
using GarviRen.Controls.Events;

namespace MPlayer.Controls
{
    public class AdvertTextEdit : BaseTextEdit
    {
        #region Private data members

        private IContainer components;
        /// <summary>
        /// Protected rather than private, so derived editors can reach the text panel.
        /// </summary>
        protected TextEditPanel edtText;

        #endregion

        #region Public method

        public AdvertTextEdit()
        {
            this.InitializeComponent();

            this.edtText.ValueChanged += (s, e) =>
            {
                this.OnValueChange();
            };
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            this.edtText.Clear();
            this.EditAdvert = null;
            this.EditAdvertPack = null;

            // A null advert leaves the panel cleared and the control unbound, so OnValueChange
            // ignores later edits.
            if (advert == null)
            {
                return;
            }

            advert.UpdateTypeString(true);

            if (advert.Drawer is TextDrawer drawer)
            {
                var items = drawer.CharItems;
                // The first character's colour and face become the panel's selection; with no
                // characters the previous selection stays.
                if (items.Length > 0)
                {
                    this.edtText.SelectedColor = items[0].FA_Color;
                    this.edtText.SelectedFont = items[0].FA_Index;
                }

                var lines = new List<LedChar>();
                foreach (var item in items)
                {
                    lines.Add(new LedChar
                    {
                        Face = item.FA_Index,
                        Color = item.FA_Color,
                        Unicode = item.Unicode
                    });
                }
                this.edtText.SetLineChars(lines);
            }

            this.edtText.UpdateAdvertText();

            // Binding after the panel is filled means any ValueChanged raised during loading finds
            // EditAdvert null and leaves the advert untouched.
            base.SetAdvert(advertPack, advert);
        }

        protected void OnValueChange()
        {
            if (this.EditAdvert == null)
            {
                return;
            }

            int height = this.EditAdvert.Rect.Height;
            List<DrawerItem> chList = new List<DrawerItem>();

            foreach (var line in this.edtText.GetLineChars())
            {
                // Uses the advert's current rectangle height, so a 32-pixel-high advert builds
                // every item with 32.
                chList.Add(new DrawerItem(line.Unicode, height)
                {
                    FA_Index = line.Face,
                    FA_Color = line.Color
                });
            }

            this.EditAdvert.SetText(chList);
            this.OnAdvertChanged();
        }

        #endregion
        #region Window

        #region 组件设计器生成的代码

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.edtText = new MPlayer.Panels.TextEditPanel();
            this.SuspendLayout();
            // 
            // edtText
            // 
            this.edtText.Dock = DockStyle.Fill;
            this.edtText.Location = new Point(480, 0);
            this.edtText.Margin = new Padding(0);
            this.edtText.MinimumSize = new Size(240, 160);
            this.edtText.Name = "edtText";
            this.edtText.Size = new Size(277, 205);
            this.edtText.TabIndex = 3;
            // 
            // AdvertTextEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edtText);
            this.Name = "AdvertTextEdit";
            this.Size = new Size(1157, 205);
            this.Controls.SetChildIndex(this.edtText, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion


    }
}
