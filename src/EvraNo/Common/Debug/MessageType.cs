/*
 * Three message types stored as uint: user, debug and internal.
 */
namespace EvraNo.Common.Debug
{
    public enum MessageType : uint
    {
        User = 0,

        Debug = 1,

        Internal = 2,
    }
}
