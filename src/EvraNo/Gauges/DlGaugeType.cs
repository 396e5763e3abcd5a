/*
 * Gauge kinds; besides None, only Dial exists, with value 1.
 */
namespace EvraNo.Gauges
{
    public enum DlGaugeType
    {
        None = 0,

        Dial = 1,
    }
}
