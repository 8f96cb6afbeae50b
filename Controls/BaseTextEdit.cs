/*
 * Base edit control for text-like adverts, adding an effect panel docked on the right. SetAdvert
 * loads the bound advert's entry effect into the panel. Each panel change writes the same type,
 * index and full-flow flag to both the entry and the exit effect of the advert.
 */
using System;

namespace MPlayer.Controls
{
    public class BaseTextEdit : BaseAdvertEdit
    {
        private System.ComponentModel.IContainer components = null;
        private Panels.EffectEditPanel edtAdvertEffect;

        public BaseTextEdit() : base()
        {
            InitializeComponent();
            edtAdvertEffect.EffectChanged += (s, e) =>
            {
                OnEffectChanged();
            };
        }

        public override void SetAdvert(Data.AdvertPack advertPack, Data.Advert advert = null)
        {
            base.SetAdvert(advertPack, advert);

            // With no bound advert or no entry effect, the panel keeps showing its previous
            // values.
            if(EditAdvert?.EffectIn != null)
            {
                var effectIn = EditAdvert.EffectIn;
                // The panel is refilled unbound, so its change events neither write to the advert
                // nor mark the document modified.
                EditAdvert = null;
                edtAdvertEffect.IsFullFlow = effectIn.IsFullFlow;
                // An automatic entry effect is shown as EffectService.Type.Auto whatever its
                // stored type, and it keeps its index.
                if(effectIn.IsAuto)
                {
                    edtAdvertEffect.SetEffect(EffectService.Type.Auto, effectIn.Index);
                }
                else
                {
                    edtAdvertEffect.SetEffect(effectIn.Type, effectIn.Index);
                }
                EditAdvert = advert;
            }
        }

        private void OnEffectChanged()
        {
            if(EditAdvert != null)
            {
                var type = edtAdvertEffect.EffectType;
                var index = edtAdvertEffect.EffectIndex;

                // Each of the two effects is updated only if it exists, and OnAdvertChanged is
                // raised even when neither one does.
                if(EditAdvert.EffectIn != null)
                {
                    EditAdvert.EffectIn.IsFullFlow = edtAdvertEffect.IsFullFlow;
                    EditAdvert.EffectIn.SetEffect(type, index);
                }

                if(EditAdvert.EffectOut != null)
                {
                    EditAdvert.EffectOut.IsFullFlow = edtAdvertEffect.IsFullFlow;
                    EditAdvert.EffectOut.SetEffect(type, index);
                }

                OnAdvertChanged();
            }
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
            edtAdvertEffect = new Panels.EffectEditPanel();
            SuspendLayout();
            edtAdvertEffect.Dock = System.Windows.Forms.DockStyle.Right;
            edtAdvertEffect.Location = new System.Drawing.Point(786, 0);
            edtAdvertEffect.Margin = new System.Windows.Forms.Padding(0);
            edtAdvertEffect.MinimumSize = new System.Drawing.Size(400, 160);
            edtAdvertEffect.Name = "edtAdvertEffect";
            edtAdvertEffect.PreviewSize = new System.Drawing.Size(86, 32);
            edtAdvertEffect.Size = new System.Drawing.Size(400, 186);
            edtAdvertEffect.TabIndex = 2;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(edtAdvertEffect);
            Name = "BaseTextEdit";
            Size = new System.Drawing.Size(1186, 186);
            Controls.SetChildIndex(edtAdvertEffect, 0);
            ResumeLayout(false);
        }
    }
}
