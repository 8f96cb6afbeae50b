/*
 * Keeps one shared, fixed list of fifty RGXBinary animation effects built from embedded resources,
 * and hands them out by index with wrap-around. The list is filled once, in the private
 * constructor, so every caller of the singleton gets the same RGXBinary objects. Each RGXBinary
 * moves its own frame position forward whenever its Bitmap is read, so that position is shared by
 * all callers too.
 */
using System.Collections.Generic;

namespace MPlayer.Data
{
    public class Animation : Typeref.Singleton<Animation>
    {
        /// <summary>
        /// Built once by Init and never replaced; Count and the indexer read it directly, so it
        /// must be set before either is used.
        /// </summary>
        private List<RGXBinary> _lstAnimation;

        public int Count
        {
            get
            {
                // Always 50 after construction, since Init adds exactly fifty entries.
                return _lstAnimation.Count;
            }
        }

        private Animation()
        {
            // Each RGXBinary constructor copies its frame data out of the resource bytes, so all
            // fifty effects are decoded here, when the instance is first built, not when an effect
            // is first shown.
            Init();
        }

        private void Init()
        {
            // Order matters: the list position is the index callers use, so effect_01 is index 0
            // and effect_50 is index 49.
            _lstAnimation = new List<RGXBinary>
            {
                new RGXBinary(Properties.Resources.rgx_effect_01),
                new RGXBinary(Properties.Resources.rgx_effect_02),
                new RGXBinary(Properties.Resources.rgx_effect_03),
                new RGXBinary(Properties.Resources.rgx_effect_04),
                new RGXBinary(Properties.Resources.rgx_effect_05),
                new RGXBinary(Properties.Resources.rgx_effect_06),
                new RGXBinary(Properties.Resources.rgx_effect_07),
                new RGXBinary(Properties.Resources.rgx_effect_08),
                new RGXBinary(Properties.Resources.rgx_effect_09),
                new RGXBinary(Properties.Resources.rgx_effect_10),
                new RGXBinary(Properties.Resources.rgx_effect_11),
                new RGXBinary(Properties.Resources.rgx_effect_12),
                new RGXBinary(Properties.Resources.rgx_effect_13),
                new RGXBinary(Properties.Resources.rgx_effect_14),
                new RGXBinary(Properties.Resources.rgx_effect_15),
                new RGXBinary(Properties.Resources.rgx_effect_16),
                new RGXBinary(Properties.Resources.rgx_effect_17),
                new RGXBinary(Properties.Resources.rgx_effect_18),
                new RGXBinary(Properties.Resources.rgx_effect_19),
                new RGXBinary(Properties.Resources.rgx_effect_20),
                new RGXBinary(Properties.Resources.rgx_effect_21),
                new RGXBinary(Properties.Resources.rgx_effect_22),
                new RGXBinary(Properties.Resources.rgx_effect_23),
                new RGXBinary(Properties.Resources.rgx_effect_24),
                new RGXBinary(Properties.Resources.rgx_effect_25),
                new RGXBinary(Properties.Resources.rgx_effect_26),
                new RGXBinary(Properties.Resources.rgx_effect_27),
                new RGXBinary(Properties.Resources.rgx_effect_28),
                new RGXBinary(Properties.Resources.rgx_effect_29),
                new RGXBinary(Properties.Resources.rgx_effect_30),
                new RGXBinary(Properties.Resources.rgx_effect_31),
                new RGXBinary(Properties.Resources.rgx_effect_32),
                new RGXBinary(Properties.Resources.rgx_effect_33),
                new RGXBinary(Properties.Resources.rgx_effect_34),
                new RGXBinary(Properties.Resources.rgx_effect_35),
                new RGXBinary(Properties.Resources.rgx_effect_36),
                new RGXBinary(Properties.Resources.rgx_effect_37),
                new RGXBinary(Properties.Resources.rgx_effect_38),
                new RGXBinary(Properties.Resources.rgx_effect_39),
                new RGXBinary(Properties.Resources.rgx_effect_40),
                new RGXBinary(Properties.Resources.rgx_effect_41),
                new RGXBinary(Properties.Resources.rgx_effect_42),
                new RGXBinary(Properties.Resources.rgx_effect_43),
                new RGXBinary(Properties.Resources.rgx_effect_44),
                new RGXBinary(Properties.Resources.rgx_effect_45),
                new RGXBinary(Properties.Resources.rgx_effect_46),
                new RGXBinary(Properties.Resources.rgx_effect_47),
                new RGXBinary(Properties.Resources.rgx_effect_48),
                new RGXBinary(Properties.Resources.rgx_effect_49),
                new RGXBinary(Properties.Resources.rgx_effect_50),
            };
        }

        /// <summary>
        /// Returns the effect at the index modulo the list size, so any non-negative index is
        /// accepted.
        /// </summary>
        public RGXBinary this[int index]
        {
            get
            {
                // For example, index 53 gives 53 % 50 = 3, the fourth effect; a negative index
                // keeps its sign under %, and the list then throws ArgumentOutOfRangeException.
                return _lstAnimation[index % _lstAnimation.Count];
            }
        }
    }
}
