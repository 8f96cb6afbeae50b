/*
 * Edits a clock advert. A ClockEditPanel is given nineteen preview images and reports each change,
 * and the control rebuilds the bound advert's ClockData from the panel's values and signals the
 * change. SetAdvert runs the other way: it hands the advert the ClockDrawers list and loads the
 * panel from its stored ClockData.
 */
using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Drawing;
using MPlayer.Panels;
using MPlayer.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class AdvertClockEdit : BaseAdvertEdit
    {
        private System.ComponentModel.IContainer components = null;
        private ClockEditPanel edtClock;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<PRIRORIODrawer> ClockDrawers { get; set; }

        public AdvertClockEdit() : base()
        {
            InitializeComponent();

            InitializeClock();
        }

        private void InitializeClock()
        {
            // bind clock panel
            edtClock.AddRange(new Image[] { Resources.clock_preview_00, Resources.clock_preview_01,
                Resources.clock_preview_02, Resources.clock_preview_03, Resources.clock_preview_04, Resources.clock_preview_05,
                Resources.clock_preview_06, Resources.clock_preview_07, Resources.clock_preview_08, Resources.clock_preview_09,
                Resources.clock_preview_10, Resources.clock_preview_11, Resources.clock_preview_12, Resources.clock_preview_13,
                Resources.clock_preview_14, Resources.clock_preview_15, Resources.clock_preview_16, Resources.clock_preview_17,
                Resources.clock_preview_18             });
            edtClock.ClockChanged += (s, e) =>
            {
                updateClockData();
            };
        }

        private void updateClockData()
        {
            if (EditAdvert != null)
            {
                // A new ClockData replaces the old one on every change rather than being edited in
                // place. Hour, Minute and Second are cast to byte, so only the low eight bits of
                // each value are kept. Nothing is written while no advert is bound.
                EditAdvert.ClockData = new ClockData()
                {
                    Index = edtClock.BackgroundIndex,
                    Hour = (byte)edtClock.Hour,
                    Minute = (byte)edtClock.Minute,
                    Second = (byte)edtClock.Second,
                    Alpha = edtClock.Transparency,
                };
                OnAdvertChanged();
            }
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            base.SetAdvert(advertPack, advert);

            if (EditAdvert != null)
            {
                EditAdvert.ClockDrawers = ClockDrawers;
                edtClock.SetValue(EditAdvert.ClockData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            edtClock = new ClockEditPanel();
            SuspendLayout();
            edtClock.CurrentItem = null;
            edtClock.Dock = DockStyle.Fill;
            edtClock.Location = new System.Drawing.Point(480, 0);
            edtClock.Margin = new Padding(0);
            edtClock.MinimumSize = new System.Drawing.Size(240, 160);
            edtClock.Name = "edtClock";
            edtClock.Size = new System.Drawing.Size(483, 197);
            edtClock.TabIndex = 2;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(edtClock);
            Name = "AdvertClockEdit";
            Size = new System.Drawing.Size(963, 197);
            Controls.SetChildIndex(edtClock, 0);
            ResumeLayout(false);
        }
    }
}
