using NetEscapades.EnumGenerators;

namespace Acars.SimClient.Events;

/// <summary>
/// Generates extension helpers for these values, used instead of reflection-based enum methods.
/// </summary>
[EnumExtensions]
public enum SessionStateChange
{
    Started,
    Completed,
    Reset,
    Cancelled,
    // Used by the core's session manager, state machine and the client's view models.
    Filed,
    Updated,
    UpdateFailure,
    ConnectSimError,
    Disconnected,
    Exiting,
    Disposed,
    Idle,
    IdleEnd,
    FlightBegins,
    FlightBeginsManual,
    FlightEnded,
    Finish,
    ManualEnd,
    ResumedChecking,
}
