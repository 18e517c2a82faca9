using BRILEVIO.Utilities.GeoUtils;
using Acars.Models.SimObjects;
using Microsoft.FlightSimulator.SimConnect;
using UnitsNet;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// Requests the simulator's airport list via RequestFacilitiesList_EX1.
/// Execute() fires the request; HandleResponse reads RECV_ID_AIRPORT_LIST
/// and completes the task.
/// </summary>
internal sealed class ClosestAirportCommand : ISimConnectCommand
{
    internal ClosestAirportCommand(LatLonPoint location)
    {
        Location = location;
    }

    private readonly TaskCompletionSource<List<Airport>> _future =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    private readonly List<Airport> _airports = new();

    internal Task<List<Airport>> Task => _future.Task;
    internal LatLonPoint Location { get; }

    public void Execute(SimConnect simconnect)
    {
        simconnect.RequestFacilitiesList_EX1(
            SIMCONNECT_FACILITY_LIST_TYPE.AIRPORT,
            SimClientRequest.AirportsInRange);
    }

    public void Cancel()
    {
        _future.TrySetCanceled();
    }

    /* RECV_ID_AIRPORT_LIST delivers an array of SIMCONNECT_DATA_FACILITY_AIRPORT.
     * The altitude property is in metres; we build UnitsNet Length from it. */
    internal void HandleResponse(SIMCONNECT_RECV_AIRPORT_LIST data)
    {
        // rgData holds only this packet's entries; the list can arrive in several packets, so
        // entries accumulate and the task completes on the last one.
        foreach (var obj in data.rgData)
        {
            // Entries of any other type are skipped instead of failing the whole list.
            if (obj is not SIMCONNECT_DATA_FACILITY_AIRPORT facility) continue;
            var airport = new Airport
            {
                ICAO     = facility.Ident,
                Altitude = double.IsNormal(facility.Altitude)
                    ? Length.FromMeters(facility.Altitude)
                    : Length.Zero,
            };
            airport.SetLocation(facility.Latitude, facility.Longitude);
            _airports.Add(airport);
        }

        if (data.dwEntryNumber + 1 >= data.dwOutOf)
            _future.TrySetResult(_airports);
    }
}
