/*
 * Client event ids numbered 0 to 6 in declaration order. Each Description holds a text name, which
 * for PauseEx1 differs from the member name as Pause_EX1.
 */
using System.ComponentModel;

namespace Acars.SimClient.Windows.SimConnectClient;

public enum SimClientEvent
{
    [Description("Pause")]
    Pause,
    [Description("Unpause")]
    Unpause,
    [Description("Pause_EX1")]
    PauseEx1,
    [Description("AircraftLoaded")]
    AircraftLoaded,
    [Description("Crashed")]
    Crashed,
    [Description("FlightPlanActivated")]
    FlightPlanActivated,
    [Description("Sim")]
    Sim,
}
