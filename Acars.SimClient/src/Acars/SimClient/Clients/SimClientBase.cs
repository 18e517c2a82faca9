/*
 * Abstract base for simulator clients. Most public async members check the cancellation token and
 * then delegate to a protected abstract hook that each subclass implements, so subclasses supply
 * only the simulator-specific work. State shared with subclasses is the current aircraft config
 * and a parent token, which `CreateConnectionCts` links to. Subscribers receive events through
 * `PublishSimClientEventAsync`, which awaits each handler in turn and keeps going when one of them
 * fails.
 */
using System.Diagnostics.CodeAnalysis;
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Contracts;
using Acars.SimClient.Enums;
using Acars.SimClient.Interfaces;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.SimClient.Clients;

public abstract class SimClientBase : ISimClient
{
    /// <summary>
    /// Null until `SetAircraftConfig` runs. Subclasses that read it earlier must handle null.
    /// </summary>
    protected AircraftConfig.AircraftConfig? _aircraftConfig;
    protected CancellationToken _parentToken;

    /// <summary>
    /// Without a parent token, `CreateConnectionCts` returns a source that only cancels when it is
    /// cancelled directly.
    /// </summary>
    protected SimClientBase()
    {
        _parentToken = CancellationToken.None;
    }

    protected SimClientBase(CancellationToken parentToken)
    {
        _parentToken = parentToken;
    }


    public virtual void Dispose() { }

    public abstract Task WaitForReadyAsync(CancellationToken cancellationToken);
    public abstract Task<AcarsStartRequest> GetStartupStateAsync(CancellationToken cancellationToken);

    /// <summary>
    /// The token is checked only before the attempt and is not passed to `Connect`, which gets its
    /// default empty address. A false result is turned into `SimClientNotConnectedError`, so
    /// callers see an exception rather than a bool.
    /// </summary>
    public virtual async Task ConnectAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (!await Connect())
        {
            throw new SimClientNotConnectedError("Could not connect to the simulator.");
        }

    }

    /// <summary>
    /// `Stop` runs synchronously, so the returned task is already complete when the method returns.
    /// </summary>
    public virtual Task DisconnectAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        Stop();
        return Task.CompletedTask;
    }

    public virtual Task<bool> SimModuleInstalledAsync(Version requiredVersion,
        CancellationToken cancellationToken)
    {

        cancellationToken.ThrowIfCancellationRequested();
        return SimModuleInstalled(requiredVersion);
    }

    public abstract Task RegisterDataStreamsAsync(AircraftConfig.AircraftConfig aircraftConfig,
        CancellationToken cancellationToken);

    /// <summary>
    /// The token is not checked here. It is passed to `GetLastTelemetry`, which decides how to
    /// honour cancellation.
    /// </summary>
    public virtual Task<AcarsDataRequest> GetTelemetryAsync(CancellationToken cancellationToken)
    {

        return GetLastTelemetry(cancellationToken);
    }

    public virtual Task<Airport> GetAirportAsync(IcaoCode icao, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // Only the raw code string from `icao.Value` reaches the subclass hook.
        return GetAirportData(icao.Value, cancellationToken);
    }

    public virtual Task<Airport> FindClosestAirportAsync(LatLonPoint location, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return FindClosestAirport(location, cancellationToken);
    }

    public virtual Task<Weather> GetCurrentWeatherAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return GetCurrentWeather(cancellationToken);
    }


    /// <summary>
    /// `MemberNotNull` lets the compiler treat `_aircraftConfig` as non-null in code that runs
    /// after this call.
    /// </summary>
    [MemberNotNull(nameof(_aircraftConfig))]
    public void SetAircraftConfig(AircraftConfig.AircraftConfig aircraftConfig)
    {
        _aircraftConfig = aircraftConfig;
    }

    public abstract void SendEventToSim(SimEvent ev);

    /// <summary>
    ///     Semantic event emitted by the SimClient when something interesting happens.
    ///     Implementations map these to their chosen transport (MessagePipe,
    ///     in-app event bus, direct subscriber, queue, etc.).
    /// </summary>
    public virtual event Func<SimClientEvent, ValueTask>? SimClientEventReceived;

    protected abstract Task<bool> SimModuleInstalled(Version requiredVersion);

    protected abstract Task<bool> Connect(string address = "");

    protected abstract void Stop();

    /// <summary>
    ///     Create a CancellationTokenSource linked to the parent token.
    /// </summary>
    protected CancellationTokenSource CreateConnectionCts()
    {
        return CancellationTokenSource.CreateLinkedTokenSource(_parentToken);
    }

    /// <summary>
    /// With no subscribers this returns at once. Otherwise handlers are awaited one at a time in
    /// subscription order, so a slow handler delays the ones after it. An exception from any
    /// handler is logged with the event kind and the loop moves on, so subscriber failures never
    /// propagate to the publisher.
    /// </summary>
    protected async ValueTask PublishSimClientEventAsync(SimClientEvent simClientEvent)
    {
        if (SimClientEventReceived is null)
            return;

        // Manual fan-out because each handler returns a ValueTask
        foreach (var handler in SimClientEventReceived.GetInvocationList())
            try
            {
                await ((Func<SimClientEvent, ValueTask>)handler)(simClientEvent);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "SimClient event subscriber threw for {Kind}", simClientEvent.Kind);
            }
    }

    protected abstract Task<AcarsDataRequest> GetLastTelemetry(CancellationToken token);
    protected abstract Task<AcarsDataRequest> CreateDataRequest(CancellationToken token);
    protected abstract Task<Airport> GetAirportData(string icao, CancellationToken cancellationToken);
    protected abstract Task<Airport> FindClosestAirport(LatLonPoint location, CancellationToken cancellationToken);
    protected abstract Task<Weather> GetCurrentWeather(CancellationToken cancellationToken);
}
