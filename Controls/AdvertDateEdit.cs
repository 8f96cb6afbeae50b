/*
 * Edits date and time adverts through a DateEditPanel, with the effect panel inherited from
 * BaseTextEdit. SetAdvert clears the panel, unbinds the control, and sets the type, format and
 * characters before it binds the advert, so the panel events those steps raise write nothing back.
 * Once an advert is bound, a value change rebuilds the advert's text and a format change
 * regenerates it. A type change switches the advert between Date and Time and is passed on through
 * TypeChanged.
 */
using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Panels;
using System;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class AdvertDateEdit : BaseTextEdit
    {
        private System.ComponentModel.IContainer components = null;
        private DateEditPanel edtDateTime;

        /// <summary>
        /// Raised for every type change from the panel, even while no advert is bound.
        /// </summary>
        public event EventHandler<TypeFormatSelectEventArgs> TypeChanged;

        public AdvertDateEdit() : base()
        {
            InitializeComponent();

            edtDateTime.ValueChanged += (s, e) =>
            {
                OnValueChange();
            };
            edtDateTime.FormatChanged += (s, e) =>
            {
                OnFormatChange(s, e);
            };
            edtDateTime.TypeChanged += (s, e) =>
            {
                OnTypeChange(s, e);
            };
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            edtDateTime.Clear();
            EditAdvert = null;
            EditAdvertPack = null;

            // A null advert, or one that is neither Date nor Time, leaves the panel cleared and
            // the control unbound.
            if(advert == null)
            {
                return;
            }

            switch (advert.Type)
            {
                case AdvertType.Date:
                    // TypeIndex 0 means Date and 1 means Time, the same mapping that
                    // OnTypeChange reads back.
                    edtDateTime.TypeIndex = 0;
                    break;
                case AdvertType.Time:
                    edtDateTime.TypeIndex = 1;
                    break;
                default:
                    return;
            }

            edtDateTime.FormatIndex = advert.Format;

            // AdvertUpdate works on the passed advert directly here, because EditAdvert is still
            // null at this point.
            AdvertUpdate(advert);

            base.SetAdvert(advertPack, advert);
        }
        
        protected void OnValueChange()
        {
            if(EditAdvert == null)
            {
                return;
            }

            // Each DrawerItem is built with the height of the advert's rectangle, for example 16
            // for a rectangle 16 high, and keeps the face and color of the panel character.
            int height = EditAdvert.Rect.Height;
            System.Collections.Generic.List<Drawing.DrawerItem> items = new System.Collections.Generic.List<Drawing.DrawerItem>();
            foreach(var item in edtDateTime.GetLineChars())
            {
                items.Add(new Drawing.DrawerItem(item.Unicode, height)
                {
                    FA_Index = item.Face,
                    FA_Color = item.Color,
                });
            }

            EditAdvert.SetText(items);
            OnAdvertChanged();
        }

        private void OnFormatChange(object s, TypeFormatSelectEventArgs e)
        {
            if(EditAdvert != null)
            {
                EditAdvert.Format = e.SelectedIndex;
                AdvertUpdate(EditAdvert);
            }
        }

        /// <summary>
        /// Regenerates the advert's text for its type and format, then mirrors the drawer's
        /// characters into the panel. The first character's color and font become the panel's
        /// selection, and empty text leaves the selection as it was. An advert whose drawer is not
        /// a TextDrawer skips the copy, but the panel text is still refreshed.
        /// </summary>
        private void AdvertUpdate(Advert advert)
        {
            advert.UpdateTypeString(true);
            if(advert.Drawer is Drawing.TextDrawer tDrawer)
            {
                var items = tDrawer.CharItems;
                if(items.Length > 0)
                {
                    edtDateTime.SelectedColor = items[0].FA_Color;
                    edtDateTime.SelectedFont = items[0].FA_Index;
                }

                var charItems = new System.Collections.Generic.List<GarviRen.Controls.LedChar>();
                foreach(var item in items)
                {
                    charItems.Add(new GarviRen.Controls.LedChar()
                    {
                        Face = item.FA_Index,
                        Color = item.FA_Color,
                        Unicode = item.Unicode,
                    });
                }
                edtDateTime.SetLineChars(charItems);
            }
            edtDateTime.UpdateAdvertText();
        }

        private void OnTypeChange(object s, TypeFormatSelectEventArgs e)
        {
            if(EditAdvert != null)
            {
                switch(e.SelectedIndex)
                {
                    case 0:
                        EditAdvert.Type = AdvertType.Date;
                        break;
                    case 1:
                        EditAdvert.Type = AdvertType.Time;
                        break;
                }
                // Format is reset to 0 on every type change. This also happens for indices other
                // than 0 and 1, which leave Type as it was.
                EditAdvert.Format = 0;
            }
            TypeChanged?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            edtDateTime = new DateEditPanel();
            SuspendLayout();
            edtDateTime.Dock = DockStyle.Fill;
            edtDateTime.Location = new System.Drawing.Point(480, 0);
            edtDateTime.Margin = new Padding(0);
            edtDateTime.MinimumSize = new System.Drawing.Size(240, 160);
            edtDateTime.Name = "edtDateTime";
            edtDateTime.Size = new System.Drawing.Size(306, 186);
            edtDateTime.TabIndex = 3;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(edtDateTime);
            Name = "AdvertDateEdit";
            Controls.SetChildIndex(edtDateTime, 0);
            ResumeLayout(false);
        }
    }
}
