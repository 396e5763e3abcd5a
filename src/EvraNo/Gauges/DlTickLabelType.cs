/*
 * Tick labels are written as decimals or as proper or improper fractions.
 */
namespace EvraNo.Gauges
{
    public enum DlTickLabelType
    {
        Decimal,

        ProperFraction,  // 2 1/2

        ImproperFraction // 5/2
    }
}
