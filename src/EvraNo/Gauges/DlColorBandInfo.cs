/*
 * Settings for one gauge color band; StartValue defaults to 6000 and ScaleFactor to 1.
 */
namespace EvraNo.Gauges
{
    public class DlColorBandInfo
    {
        public bool Enabled;
        public DlColorBandType Type;
        public double StartValue = 6000;
        public double EndValue;
        public float Offset;
        public float ScaleFactor = 1.0f;
    }
}
