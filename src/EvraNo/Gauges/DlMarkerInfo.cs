namespace EvraNo.Gauges
{
    /// <summary>
    /// The marker starts disabled with no offset and scale factor 1. Value is the dial value it
    /// marks, on the scale of the tick labels as a color band's values are.
    /// </summary>
    public class DlMarkerInfo
    {
        public bool Enabled;
        public DlMarkerType Type;
        public double Value;
        public float Offset;
        public float ScaleFactor = 1.0f;
    }
}
