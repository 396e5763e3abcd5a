using System;

namespace EvraNo.VehicleApi
{
    /// <summary>
    /// Whether a module answers a PID, and how many replies detection counted for it.
    /// </summary>
    [Serializable]
    public class VehiclePidStatus
    {
        public enum SupportedStatusEnum
        {
            Unknown = 0,
            /// <summary>
            /// The same state as Unknown: not yet detected.
            /// </summary>
            Unchecked = Unknown,
            Supported,
            NotSupported,
        }

        public SupportedStatusEnum Status = SupportedStatusEnum.Unknown;
        public uint ResponseCount;
    }
}
