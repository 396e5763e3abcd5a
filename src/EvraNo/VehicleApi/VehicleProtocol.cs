/*
 * Vehicle bus protocols; UNINITIALIZED is 0, so an unset field reads as UNINITIALIZED.
 * PassThruScopeDevice answers only on ISO15765_11BIT_500K.
 */
namespace EvraNo.VehicleApi
{
    public enum VehicleProtocol
    {
        UNINITIALIZED = 0,
        OBDII,
        ISO15765_11BIT_500K,
        ISO15765_11BIT_250K,
        ISO15765_11BIT_SWCAN,
        ISO15765_11BIT_MSCAN,
        ISO15765_29BIT_500K,
        ISO15765_29BIT_250K,
        ISO15765_29BIT_SWCAN,
        ISO15765_29BIT_MSCAN,
        J1850_VPW,
        J1850_PWM,
        ISO9141,
        ISO14230_FAST,
        ISO14230_SLOW,
    }
}
