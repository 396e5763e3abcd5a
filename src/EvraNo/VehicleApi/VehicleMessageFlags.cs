using System;

namespace EvraNo.VehicleApi
{
    [Flags]
    public enum VehicleMessageFlags : uint
    {
        None = 0,

        /// <summary>
        /// Pads an ISO 15765 single frame to the full eight data bytes.
        /// </summary>
        Iso15765_FullFramePadding = 0x40,
    }
}
