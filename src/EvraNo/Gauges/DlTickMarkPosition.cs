/*
 * Tick mark placement: one side, the other side, both sides, or alternating from either side.
 */
namespace EvraNo.Gauges
{ 
    public enum DlTickMarkPosition
    {
        FirstSide = 0,

        SecondSide = 1,

        BothSides = 2,

        AlternatingFirstSide = 3,

        AlternatingSecondSide = 4,
    }
}
