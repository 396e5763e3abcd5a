/*
 * Gauge styles; gauge settings JSON gives "GaugeStyle" as a number, and Basic (0) is its default.
 */
namespace EvraNo.Graphics
{
    public enum DlThemeStyle
    {
        Basic = 0,
        SensorTap_SimpleFlat,
        WhiteBrushed,
    }
}
