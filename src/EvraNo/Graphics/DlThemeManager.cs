namespace EvraNo.Graphics
{
    /// <summary>
    /// A theme: the colours that theme colours resolve to and the paints of each drawing role.
    /// </summary>
    public class DlTheme
    {
        public DlThemeColorSet ColorSet;
        public DlThemePaintSet PaintSet;

        public DlTheme(DlThemeColorSet colorSet, DlThemePaintSet paintSet)
        {
            ColorSet = colorSet;
            PaintSet = paintSet;
        }

        public DlPaint GetThemePaint(DlThemePaint themePaint)
        {
            return PaintSet[themePaint];
        }

        public SkiaSharp.SKColor GetThemeColor(DlThemeColor themeColor)
        {
            return ColorSet[themeColor].GetSkColor();
        }
    }

    /// <summary>
    /// Holds the theme that theme paints and theme colours use; it starts on the default sets.
    /// </summary>
    public static class DlThemeManager
    {
        private static DlTheme CurrentTheme;

        public static DlTheme GetCurrentTheme()
        {
            if (CurrentTheme == null)
            {
                CurrentTheme = new DlTheme(DlThemeColorSet.GetBuiltinColorSet_Default(), DlThemePaintSet.CreatePaintSet_Default());
            }
            return CurrentTheme;
        }
    }
}
