/*
 * Contract for an asynchronously disposed simulator runtime that exposes its lifecycle as State
 * and raises RuntimeEventReceived. Unlike ISimClient, it has no telemetry getter. Instead,
 * StartTelemetryDataAsync takes the aircraft configuration, and SetDataRate adjusts the rate
 * afterwards. StopAsync ends the run separately from disposal.
 */
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Enums;
using Acars.SimClient.Contracts;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.SimClient.Interfaces;

public interface ISimRuntime : IAsyncDisposable
{
    SimRuntimeState State { get; }

    event Func<SimRuntimeEvent, ValueTask>? RuntimeEventReceived;
    Task ConnectAsync(CancellationToken cancellationToken);
    Task WaitForReadyAsync(CancellationToken cancellationToken);
    Task<AcarsStartRequest> GetStartupStateAsync(CancellationToken cancellationToken);
    Task StartTelemetryDataAsync(AircraftConfig.AircraftConfig aircraftConfig, CancellationToken cancellationToken);
    Task<Airport> GetAirportAsync(IcaoCode icao, CancellationToken cancellationToken);
    Task<Airport> FindClosestAirportAsync(LatLonPoint location, CancellationToken cancellationToken);
    Task<Weather> GetCurrentWeatherAsync(CancellationToken cancellationToken);
    void SendEventToSim(SimEvent simEvent);
    /// <summary>
    /// Synchronous. It takes one of the four DataInterval levels.
    /// </summary>
    void SetDataRate(DataInterval interval);
    Task StopAsync(CancellationToken cancellationToken);
}
