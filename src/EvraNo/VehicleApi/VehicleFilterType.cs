/*
 * Filter kinds numbered from 1, so a zeroed value names no kind.
 */
namespace EvraNo.VehicleApi
{
    public enum VehicleFilterType
    {
        Pass = 1,
        Block = 2,
        FlowControl = 3,
    }
}
