/*
 * Ids for SimConnect data definitions. The hidden Dummy takes 0, so Startup starts at 1.
 */
using System.ComponentModel;

namespace Acars.SimClient.Windows.SimConnectClient;

public enum SimClientDefinition
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    Dummy,
    Startup,
    FlightData,
    FacilityDetails,
    WeatherData
}
