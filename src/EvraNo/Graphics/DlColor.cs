using System;
using SkiaSharp;

namespace EvraNo.Graphics
{
    /// <summary>
    /// A plain colour or a theme colour, with an opacity that scales its alpha and an offset for
    /// its place in a gradient. Theme colours resolve through the current theme when read.
    /// </summary>
    public class DlColor
    {
        public DlColorType _ColorType;
        public SKColor _Color;
        public DlThemeColor _ThemeColor;
        public float _Opacity;
        public float _Offset;

        public DlColor(SKColor color, float opacity = 1.0f, float offset = 0.0f)
        {
            _ColorType = DlColorType.SimpleColor;
            _Color = color;
            _Opacity = opacity;
            _Offset = offset;
        }

        public DlColor(DlThemeColor themeColor, float opacity = 1.0f, float offset = 0.0f)
        {
            _ColorType = DlColorType.ThemeColor;
            _ThemeColor = themeColor;
            _Opacity = opacity;
            _Offset = offset;
        }

        public static implicit operator DlColor(SKColor color)
        {
            return new DlColor(color);
        }

        public SKColor GetSkColor()
        {
            SKColor color = _ColorType == DlColorType.ThemeColor ? DlThemeManager.GetCurrentTheme().GetThemeColor(_ThemeColor) : _Color;
            return color.WithAlpha((byte)Math.Round(color.Alpha * Math.Max(0f, Math.Min(1f, _Opacity))));
        }

        public float GetOffset()
        {
            return _Offset;
        }
    }
}
