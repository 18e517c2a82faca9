using Acars.SimClient.Enums;

namespace Acars.SimClient.Events;

/// <summary>
/// Args for connection state updates
/// </summary>
public class ConnectionStateEventArgs : EventArgs
{
    /// <summary>
    /// Current connection state
    /// </summary>
    public required ConnectedState State { get; init; }

    /// <summary>
    /// Should we try to reconnect
    /// </summary>
    public bool ShouldTryReconnect { get; init; } = true;
}
