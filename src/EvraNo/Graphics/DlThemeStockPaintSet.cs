/*
 * Stock paint sets; Default is 0 and so the unset value.
 */
namespace EvraNo.Graphics
{
    public enum DlThemeStockPaintSet
    {
        Default,
        SensorTap_SimpleFlat,
        WhiteBrushed,
    }
}
