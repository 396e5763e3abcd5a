/*
 * Names the paint roles that DlTheme.GetThemePaint looks up in its PaintSet. Each group of parts
 * has its own hundred, so a member can be added to a group without renumbering the other groups.
 */
namespace EvraNo.Graphics
{
    public enum DlThemePaint
    {
        GenericViewPaint = 100,

        DashboardWallpaper = 200,

        OuterFrame = 300,
        CenterFrame = 301,
        InnerFrame = 302,

        Face = 400,

        TicksLarge = 500,
        TicksMedium = 501,
        TicksSmall = 502,
        TickLabelsLarge = 503,
        TickLabelsMedium = 504,
        TickLabelsSmall = 505,

        Pointer = 600,
        PointerBlur = 601,
        PointerMountOuterFrame = 602,
        PointerMountInnerFrame = 603,
        PointerMountFace = 604,

        LcdFrame = 700,
        LcdFace = 701,
        LcdText = 702,

        Title = 800,
        Subtitle = 801,

        /// <summary>
        /// The 900 group holds both the colour bands (900 to 904) and the markers (905 to 907).
        /// </summary>
        ColorBand1 = 900,
        ColorBand2 = 901,
        ColorBand3 = 902,
        ColorBand4 = 903,
        ColorBand5 = 904,
        Marker1 = 905,
        Marker2 = 906,
        Marker3 = 907,
    }
}
