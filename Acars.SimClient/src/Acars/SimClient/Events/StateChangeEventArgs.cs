namespace Acars.SimClient.Events;

/// <summary>
/// Event data that carries a single session state change; it is immutable after construction.
/// </summary>
public class StateChangeEventArgs : EventArgs
{
    public StateChangeEventArgs(SessionStateChange state) => State = state;

    /// <summary>
    /// Connection state running
    /// </summary>
    public SessionStateChange State { get; }
}
