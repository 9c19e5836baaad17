/*
 * Defines enums for connection state and for a success-or-failure result.
 */
namespace WorkingVPNService
{
    public enum ConnectionStatus
    {
        Connected,
        Disconnected,
        Reconnecting
    }
    public enum ErrorCode
    {
        Success,
        GenericFailure
    }
}
