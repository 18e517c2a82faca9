/*
 * Lists the request IDs used with SimConnect. Three SystemState members have Display names that
 * differ from their member names.
 */
using System.ComponentModel.DataAnnotations;
using NetEscapades.EnumGenerators;

namespace Acars.SimClient.Windows.SimConnectClient;

[EnumExtensions]
public enum SimClientRequest
{
    /// <summary>
    /// Dummy comes first, so it takes value 0.
    /// </summary>
    Dummy,
    Startup,
    FlightDataStartup,
    FlightDataCallback,
    AirportsInRange,
    AirportsOutOfRange,
    FacilityDetails,
    WeatherData,
    [Display(Name = "AircraftLoaded")]
    SystemState_AircraftLoaded,
    [Display(Name = "FlightLoaded")]
    SystemState_FlightLoaded,
    [Display(Name = "FlightPlan")]
    SystemState_FlightPlanLoaded
}
