namespace EvraNo.VehicleApi
{
    public enum VehicleDeviceType
    {
        Elm,

        /// <summary>
        /// The pass-thru device that the host program owns; messages are redirected through it.
        /// </summary>
        PassThruScopeRedirect,
    }
}
