using System.ComponentModel;

namespace Acars.SimClient.Windows.SimConnectClient;

/// <summary>
/// Request ids for SimConnect calls, with the hidden Dummy at 0. Only the three SystemState members
/// carry Description texts, which differ from their names; for example,
/// SystemState_FlightPlanLoaded maps to FlightPlan.
/// </summary>
public enum SimClientRequest
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    Dummy,
    Startup,
    FlightDataStartup,
    FlightDataCallback,
    AirportsInRange,
    AirportsOutOfRange,
    FacilityDetails,
    WeatherData,
    [Description("AircraftLoaded")]
    SystemState_AircraftLoaded,
    [Description("FlightLoaded")]
    SystemState_FlightLoaded,
    [Description("FlightPlan")]
    SystemState_FlightPlanLoaded,
}
