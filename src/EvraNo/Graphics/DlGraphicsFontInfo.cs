/*
 * Holds font settings: size 12, the default typeface and no fake bold. ApplyFontSettings copies
 * all three onto the caller's paint and overwrites what it had.
 */
using SkiaSharp;

namespace EvraNo.Graphics
{
    public class DlGraphicsFontInfo
    {
        public float TextSize = 12f;
        public SKTypeface Typeface = SKTypeface.Default;
        public bool FakeBoldText = false;

        public void ApplyFontSettings(SKPaint paint)
        {
            paint.TextSize = TextSize;
            paint.Typeface = Typeface;
            paint.FakeBoldText = FakeBoldText;
        }
    }
}
