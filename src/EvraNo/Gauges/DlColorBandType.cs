/*
 * Three color band kinds: greater-than, less-than and fixed range.
 */
namespace EvraNo.Gauges
{
    public enum DlColorBandType
    {
        GreaterThan,

        LessThan,

        FixedRange,
    };
}
