/*
 * Paint sources: solid color, image, pattern or theme paint.
 */
namespace EvraNo.Graphics
{
    public enum DlPaintType
    {

        SolidColor,


        Image,


        Pattern,


        ThemePaint
    }
}
