/*
 * Contract for a disposable simulator client. It connects and disconnects, checks whether the
 * simulator-side module meets a required version, and waits until the simulator is ready. It reads
 * the startup state, registers data streams for an aircraft configuration and fetches telemetry.
 * It also looks up airports and weather and sends events. Connection changes and errors reach
 * subscribers through SimClientEventReceived, whose handlers return ValueTask.
 */
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Contracts;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.SimClient.Interfaces;

public interface ISimClient : IDisposable
{
    event Func<SimClientEvent, ValueTask>? SimClientEventReceived;

    /// <summary>
    ///     Connects to the simulator.
    /// </summary>
    Task ConnectAsync(CancellationToken cancellationToken);

    Task DisconnectAsync(CancellationToken cancellationToken);

    Task<bool> SimModuleInstalledAsync(Version requiredVersion, CancellationToken cancellationToken);

    Task WaitForReadyAsync(CancellationToken cancellationToken);

    Task<AcarsStartRequest> GetStartupStateAsync(CancellationToken cancellationToken);

    Task RegisterDataStreamsAsync(AircraftConfig.AircraftConfig aircraftConfig, CancellationToken cancellationToken);

    Task<AcarsDataRequest> GetTelemetryAsync(CancellationToken cancellationToken);

    Task<Airport> GetAirportAsync(IcaoCode icao, CancellationToken cancellationToken);

    Task<Airport> FindClosestAirportAsync(LatLonPoint location, CancellationToken cancellationToken);

    /// <summary>
    /// Gets the current weather from the simulator
    /// </summary>
    Task<Weather> GetCurrentWeatherAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Returns void, so callers cannot await delivery or see a failure through a task.
    /// </summary>
    void SendEventToSim(SimEvent simEvent);
    /// <summary>
    /// Also synchronous, and it takes no cancellation token, unlike the async members.
    /// </summary>
    void SetAircraftConfig(AircraftConfig.AircraftConfig config);
}
