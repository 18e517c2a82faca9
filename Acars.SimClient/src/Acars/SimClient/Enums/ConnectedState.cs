/*
 * Connection states, each with a Description attribute that gives its display label, for example
 * FatalError shows as "Fatal Error".
 */
using System.ComponentModel;

namespace Acars.SimClient.Enums;

public enum ConnectedState
{
    [Description("Not Connected")]
    NotConnected,

    [Description("Connected")]
    Connected,

    [Description("Disconnected")]
    Disconnected,

    [Description("Reconnecting")]
    Reconnecting,

    [Description("Fatal Error")]
    FatalError
}
