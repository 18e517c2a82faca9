/*
 * Manager states, running from not configured through ready, reconnecting and fatal error.
 */
namespace Acars.SimClient.Enums;

public enum SimManagerState
{
    NotConfigured,
    Disconnected,
    Connected,
    Ready,
    Reconnecting,
    FatalError
}
