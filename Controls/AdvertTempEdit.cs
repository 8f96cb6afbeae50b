/*
 * Edits a temperature or humidity advert through a panel that offers a type choice, a format
 * choice and a line of styled characters. SetAdvert clears the panel and unbinds, maps the
 * advert's type to panel index 0 or 1, and loads the format and characters. Only then does it bind
 * through the base class, so the handlers below act on an advert only after loading is done.
 * Character edits become drawer items written to the advert, and format picks are stored and
 * reloaded into the panel. Type picks change the advert's type, reset its format and are passed on
 * through TypeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MPlayer.Data;
using MPlayer.Drawing;
using MPlayer.Panels;
using GarviRen.Controls.Events;

namespace MPlayer.Controls
{
    public class AdvertTempEdit : BaseTextEdit
    {
        #region Private data members

        private IContainer components;
        private TempEditPanel edtTempHumi;

        #endregion

        #region Events

        /// <summary>
        /// Raised on every type pick from the panel, whether or not an advert is bound, with the
        /// panel's own event arguments.
        /// </summary>
        public event EventHandler<TypeFormatSelectEventArgs> TypeChanged;

        #endregion

        #region Public members

        public AdvertTempEdit()
        {
            this.InitializeComponent();

            this.edtTempHumi.ValueChanged += (s, e) =>
            {
                this.OnValueChange();
            };
            this.edtTempHumi.FormatChanged += (s, e) =>
            {
                this.OnFormatChange(s, e);
            };
            this.edtTempHumi.TypeChanged += (s, e) =>
            {
                this.OnTypeChange(s, e);
            };
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            this.edtTempHumi.Clear();
            this.EditAdvert = null;
            this.EditAdvertPack = null;

            // A null advert leaves the control cleared and unbound, so the change handlers below
            // ignore panel edits.
            if (advert == null)
            {
                return;
            }

            switch (advert.Type)
            {
                case AdvertType.Temperature:
                    this.edtTempHumi.TypeIndex = 0;
                    break;

                case AdvertType.Humidity:
                    this.edtTempHumi.TypeIndex = 1;
                    break;

                // Any other advert type also returns before binding, leaving the panel cleared and
                // no advert bound.
                default:
                    return;
            }

            this.edtTempHumi.FormatIndex = advert.Format;

            this.AdvertUpdate(advert);

            // Binding comes last, so if loading the panel raises ValueChanged, OnValueChange finds
            // no advert and does not rewrite its text.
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

            foreach (var line in this.edtTempHumi.GetLineChars())
            {
                // Every item takes the advert's current rectangle height, e.g. a rect 16 pixels
                // high gives each character a height argument of 16.
                chList.Add(new DrawerItem(line.Unicode, height)
                {
                    FA_Index = line.Face,
                    FA_Color = line.Color
                });
            }

            this.EditAdvert.SetText(chList);
            this.OnAdvertChanged();
        }
        private void OnFormatChange(object s, TypeFormatSelectEventArgs e)
        {
            if (this.EditAdvert != null)
            {
                // The format is stored before AdvertUpdate, which refreshes the type string and
                // then reloads the panel from the drawer.
                this.EditAdvert.Format = e.SelectedIndex;

                this.AdvertUpdate(this.EditAdvert);
            }
        }
        private void AdvertUpdate(Advert advert)
        {
            advert.UpdateTypeString(true);

            if (advert.Drawer is TextDrawer drawer)
            {
                var items = drawer.CharItems;
                // With no characters the panel's selected colour and font keep their previous
                // values.
                if (items.Length > 0)
                {
                    this.edtTempHumi.SelectedColor = items[0].FA_Color;
                    this.edtTempHumi.SelectedFont = items[0].FA_Index;
                }

                var lines = new List<GarviRen.Controls.LedChar>();
                foreach (var item in items)
                {
                    lines.Add(new GarviRen.Controls.LedChar
                    {
                        Face = item.FA_Index,
                        Color = item.FA_Color,
                        Unicode = item.Unicode
                    });
                }
                this.edtTempHumi.SetLineChars(lines);
            }

            // Runs even when the drawer is not a TextDrawer; the panel lines are then left as they
            // were.
            this.edtTempHumi.UpdateAdvertText();
        }
        private void OnTypeChange(object s, TypeFormatSelectEventArgs e)
        {
            if (this.EditAdvert != null)
            {
                switch (e.SelectedIndex)
                {
                    case 0:
                        this.EditAdvert.Type = AdvertType.Temperature;
                        break;
                    case 1:
                        this.EditAdvert.Type = AdvertType.Humidity;
                        break;
                    default:
                        break;
                }
                // Format is reset to 0 on every pick, including an unmapped index that leaves Type
                // unchanged. The panel is not reloaded here.
                this.EditAdvert.Format = 0;
            }

            this.TypeChanged?.Invoke(this, e);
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
            this.edtTempHumi = new MPlayer.Panels.TempEditPanel();
            this.SuspendLayout();
            // 
            // edtTempHumi
            // 
            this.edtTempHumi.Dock = DockStyle.Fill;
            this.edtTempHumi.Location = new Point(480, 0);
            this.edtTempHumi.Margin = new Padding(0);
            this.edtTempHumi.MinimumSize = new Size(240, 160);
            this.edtTempHumi.Name = "edtTempHumi";
            this.edtTempHumi.Size = new Size(306, 186);
            this.edtTempHumi.TabIndex = 3;
            // 
            // AdvertTempEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edtTempHumi);
            this.Name = "AdvertTempEdit";
            this.Controls.SetChildIndex(this.edtTempHumi, 0);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
