/*
 * Unit systems: universal, metric, and global, US and UK English.
 */
namespace EvraNo.Common
{
    public enum UnitType
    {
        universal,

        metric,

        english_global,

        english_us,

        english_uk
    };
}
