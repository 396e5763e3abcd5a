/*
 * Frame rotations whose values equal their angle in degrees: 0, 90, 180, 270.
 */
namespace EvraNo.Gauges
{ 
    public enum DlGaugeOptionFrameDirection
    {
        Upright = 0,

        Right = 90,

        UpsideDown = 180,

        Left = 270,
    }
}
