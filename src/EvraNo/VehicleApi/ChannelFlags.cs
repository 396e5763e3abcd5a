/*
 * Bit flags for a channel, backed by uint; only None (0) is defined.
 */
using System;

namespace EvraNo.VehicleApi
{
    [Flags]
    public enum ChannelFlags : uint
    {
        None = 0,
    }
}
