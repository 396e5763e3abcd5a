namespace EvraNo.VehicleApi
{
    public enum VehiclePidScalingType
    {
        /// <summary>
        /// An unsigned number scaled by the PID's scaling function.
        /// </summary>
        Unm,
    }
}
