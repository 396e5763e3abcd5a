/*
 * Two color kinds: a simple color or a theme color.
 */
namespace EvraNo.Graphics
{
    public enum DlColorType
    {
        SimpleColor,

        ThemeColor
    }
}
