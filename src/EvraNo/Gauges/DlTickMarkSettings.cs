/*
 * Holds the drawing settings for a gauge's three tick-mark tiers, large, medium and small, and
 * each tier has the same set of fields. These cover whether to draw the ticks, a baseline and
 * labels; the ticks' radius, length, width, type and position; and the labels' offset, type,
 * position and font. The class has no logic. Unset fields take the language defaults of false, 0
 * and each enum's zero value, and each tier starts with its own new DlGraphicsFontInfo.
 */
using EvraNo.Graphics;

namespace EvraNo.Gauges
{
    public class DlTickMarkSettings
    {
        // ===== Large Tick mark settings =====
        //
        public bool bDrawLargeTicks;
        public bool bDrawLargeTickBaseline;

        public float LargeTickRadius;
        public float LargeTickLength;

        public DlTickMarkType LargeTickType;
        public DlTickMarkPosition LargeTickPosition;
        public float LargeTickWidth;

        // ===== Large Tick mark label settings =====
        //
        public bool bDrawLargeTickLabels;

        public float LargeTickLabelOffset;

        public DlTickLabelType LargeTickLabelType;
        public DlTickMarkPosition LargeTickLabelPosition;

        /// <summary>
        /// Each tier has a separate font object, so changing one tier's font leaves the others
        /// alone unless the same object is assigned to several fields.
        /// </summary>
        public DlGraphicsFontInfo LargeTickFontInfo = new DlGraphicsFontInfo();

        // ===== Medium Tick mark settings =====
        //
        public bool bDrawMediumTicks;
        public bool bDrawMediumTickBaseline;

        public float MediumTickRadius;
        public float MediumTickLength;

        public DlTickMarkType MediumTickType;
        public DlTickMarkPosition MediumTickPosition;
        public float MediumTickWidth;

        // ===== Medium Tick mark label settings =====
        //
        public bool bDrawMediumTickLabels;

        public float MediumTickLabelOffset;

        public DlTickLabelType MediumTickLabelType;
        public DlTickMarkPosition MediumTickLabelPosition;

        public DlGraphicsFontInfo MediumTickFontInfo = new DlGraphicsFontInfo();

        // ===== Small Tick mark settings =====
        //
        public bool bDrawSmallTicks;
        public bool bDrawSmallTickBaseline;

        public float SmallTickRadius;
        public float SmallTickLength;

        public DlTickMarkType SmallTickType;
        public DlTickMarkPosition SmallTickPosition;
        public float SmallTickWidth;

        // ===== Small Tick mark label settings =====
        //
        public bool bDrawSmallTickLabels;

        public float SmallTickLabelOffset;

        public DlTickLabelType SmallTickLabelType;
        public DlTickMarkPosition SmallTickLabelPosition;

        public DlGraphicsFontInfo SmallTickFontInfo = new DlGraphicsFontInfo();
    }
}
