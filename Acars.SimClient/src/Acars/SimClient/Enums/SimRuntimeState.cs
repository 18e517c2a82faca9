/*
 * Lifecycle states of a runtime, read through ISimRuntime.State.
 */
namespace Acars.SimClient.Enums;

public enum SimRuntimeState
{
    Disconnected,
    Connected,
    Ready,
    Running,
    Reconnecting
}
