namespace EvraNo.Gauges
{
    /// <summary>
    /// The marker starts disabled with no offset and scale factor 1.
    /// </summary>
    public class DlMarkerInfo
    {
        public bool Enabled;
        public DlMarkerType Type;
        public float Offset;
        public float ScaleFactor = 1.0f;
    }
}
