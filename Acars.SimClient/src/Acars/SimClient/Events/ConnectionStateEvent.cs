/*
 * Carries a connection state change with its reconnect details.
 */
using Acars.SimClient.Enums;

namespace Acars.SimClient.Events;

public record ConnectionStateEvent
{
    public required ConnectedState State { get; init; }
    /// <summary>
    /// Reconnection is requested unless the sender sets this false.
    /// </summary>
    public bool ShouldTryReconnect { get; init; } = true;
    public int? ReconnectAttempt { get; init; }
    public string? Message { get; init; }
}
