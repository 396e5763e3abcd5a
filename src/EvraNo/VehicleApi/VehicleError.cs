/*
 * Vehicle call results; None is 0, so success is the default value.
 */
namespace EvraNo.VehicleApi
{
    public enum VehicleError
    {
        None = 0,
        NotImplemented,
        InvalidChannel,
        ChannelLimitExceeded,
    }
}
