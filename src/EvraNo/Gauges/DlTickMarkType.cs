/*
 * Tick mark styles: Default is 0, and Type1 through Type10 carry the values 1 to 10.
 */
namespace EvraNo.Gauges
{
    public enum DlTickMarkType
    {
        Default = 0,
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        Type4 = 4,
        Type5 = 5,
        Type6 = 6,
        Type7 = 7,
        Type8 = 8,
        Type9 = 9,

        Type10 = 10
    }
}
