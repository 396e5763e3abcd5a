/*
 * Three accelerometer averaging modes: none, by sample count, or by sample time.
 */
namespace EvraNo.Common
{
    public enum AccelerometerAveragingType
    {
        None = 0,

        SampleCount = 1,

        SampleTime = 2,
    }
}
