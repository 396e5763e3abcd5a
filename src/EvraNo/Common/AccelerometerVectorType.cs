/*
 * Two accelerometer reference vectors, gravity and front, valued zero and one.
 */
namespace EvraNo.Common
{
    public enum AccelerometerVectorType
    {
        Gravity = 0,

        Front = 1,
    }

}
