/*
 * PID types; generic_obdii, at 0, is the only member.
 */
namespace EvraNo.VehicleApi
{
    public enum VehiclePidType
    {
        generic_obdii,
    }
}
