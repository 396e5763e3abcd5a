/*
 * Names the colour slots that a theme colour set holds. DlTheme.GetThemeColor indexes its ColorSet
 * with these and resolves the entry through GetSkColor. The values run from 0 in declaration
 * order, so inserting a member renumbers every member after it.
 */
namespace EvraNo.Graphics
{
    public enum DlThemeColor
    {
        Light,
        Highlight,
        Shadow,
        DarkShadow,

        DashboardWallpaperPrimary,
        DashboardWallpaperSecondary,

        OuterFramePrimary,
        OuterFrameSecondary,

        InnerFramePrimary,
        InnerFrameSecondary,

        FacePrimary,
        FaceSecondary,

        TicksLarge,
        TicksMedium,
        TicksSmall,

        TickLabelsLarge,
        TickLabelsMedium,
        TickLabelsSmall,

        PointerPrimary,
        PointerMountOuterFramePrimary,
        PointerMountInnerFramePrimary,
        PointerMountFacePrimary,

        LcdFramePrimary,
        LcdFacePrimary,
        LcdTextPrimary,

        TitlePrimary,
        SubtitlePrimary,

        /// <summary>
        /// The five band colours and three marker colours match the ColorBand and Marker paints of
        /// DlThemePaint one for one.
        /// </summary>
        ColorBand1Primary,
        ColorBand2Primary,
        ColorBand3Primary,
        ColorBand4Primary,
        ColorBand5Primary,

        Marker1Primary,
        Marker2Primary,
        Marker3Primary,
    }
}
