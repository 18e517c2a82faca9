/*
 * Owns one simulator client at a time and drives its connection lifecycle: connecting with bounded
 * retries, readiness, startup state, telemetry streamed on a periodic timer, and automatic
 * reconnection. Public operations share one semaphore and are meant to run in order: ConnectAsync,
 * WaitForReadyAsync, GetStartupStateAsync, then StartTelemetryDataAsync, each checking that the
 * earlier step belongs to the current generation. Every manager state change goes through
 * TransitionToAsync, which swaps the state atomically and then stops telemetry, replaces the
 * lifetime token and client, or starts and stops the reconnect loop. A generation counter, bumped
 * for each new connection, lets in-flight work notice that its connection is gone. Disconnected
 * and Error events from the client run on the thread pool and are ignored when they come from a
 * replaced client.
 */
using Acars.Configuration.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Events;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Contracts;
using Acars.SimClient.Enums;
using Acars.SimClient.Events;
using Acars.SimClient.Interfaces;
using MessagePipe;
using Serilog;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.SimClient.Managers;

/// <summary>
/// Implements both dispose patterns: DisposeAsync disconnects the client and waits for the loops,
/// while Dispose only stops the loops and disposes resources.
/// </summary>
public sealed class SimManager : ISimRuntime, IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Used when the constructor gets no reconnectDelay; RunReconnectLoopAsync waits this long
    /// before each attempt, so the first retry comes ten seconds after entering Reconnecting.
    /// </summary>
    private static readonly TimeSpan DefaultReconnectDelay = TimeSpan.FromSeconds(10);
    /// <summary>
    /// Serialises ConnectAsync, WaitForReadyAsync, GetStartupStateAsync, StartTelemetryDataAsync
    /// and reconnect recovery. SemaphoreSlim is not re-entrant, so the Core methods and
    /// StopAsyncCore, which run while it is held, never wait on it themselves.
    /// </summary>
    private readonly SemaphoreSlim _runtimeOperationSemaphore = new(1, 1);
    private readonly IAppConfig _appConfig;
    /// <summary>
    /// Builds a client for a simulator type, bound to the lifetime token current at that moment;
    /// ConfigureSimAsync calls it each time the client is replaced.
    /// </summary>
    private readonly Func<SimType, CancellationToken, ISimClient> _createSimClient;

    // ReSharper disable ConvertToLambdaExpression
    private readonly TimeSpan _reconnectDelay;
    private readonly SimType _simType;
    private readonly IAsyncPublisher<TelemetryStartupEvent> _startupPublisher;
    private readonly IAsyncPublisher<TelemetryEvent> _telemetryPublisher;
    /// <summary>
    /// Lifetime token source, swapped for a fresh one whose predecessor is cancelled and disposed
    /// on stop, fatal error, disconnect and reconnect; work linked to the old token ends, while the
    /// recreated client and later operations get a live token.
    /// </summary>
    private CancellationTokenSource _cts;
    /// <summary>
    /// Last configuration passed to StartTelemetryDataAsync; reapplied to every recreated client,
    /// evaluated on each telemetry tick and reused by reconnect recovery. Null until telemetry has
    /// been started once.
    /// </summary>
    private AircraftConfig.AircraftConfig _aircraftConfig { get; set; }
    /// <summary>
    /// Startup state fetched for the current generation; BeginRuntimeGeneration clears it, and
    /// StartTelemetryDataAsync refuses to run without it.
    /// </summary>
    private AcarsStartRequest? _lastStartupState;
    /// <summary>
    /// Telemetry timer period in milliseconds, read only when a telemetry loop starts, so a change
    /// takes effect through RestartTelemetryLoop.
    /// </summary>
    private volatile int _dataIntervalMs = DataRates.Extreme;
    /// <summary>
    /// Chooses what a lost connection leads to: Reconnecting and the reconnect loop when true,
    /// Disconnected when false. ConnectAsync turns it off during its own attempts.
    /// </summary>
    private volatile bool _enableRetry = true;
    /// <summary>
    /// Generation in which readiness was last established, or -1. Readiness counts only while it
    /// equals _runtimeGeneration: after the first connect both are 1, and a reconnect moves the
    /// runtime generation to 2 and resets this to -1.
    /// </summary>
    private volatile int _readyGeneration = -1;
    /// <summary>
    /// Attempts made in the current Reconnecting episode; TransitionToAsync resets it whenever the
    /// state leaves Reconnecting.
    /// </summary>
    private int _reconnectAttemptCount;
    /// <summary>
    /// Linked to _cts when created, so replacing the lifetime token also ends the reconnect loop.
    /// </summary>
    private CancellationTokenSource? _reconnectLoopCts;
    private Task? _reconnectLoopTask;
    /// <summary>
    /// Set on the first attempt of an episode and used only to log how long reconnection took.
    /// </summary>
    private DateTime _reconnectStartTime = DateTime.MinValue;
    /// <summary>
    /// Incremented by BeginRuntimeGeneration on each successful connect and on entering
    /// Reconnecting; work captures it at the start and drops its result when it has changed.
    /// </summary>
    private volatile int _runtimeGeneration;

    /// <summary>
    /// SimRuntimeState held as an int so it can be swapped with Interlocked; exposed through
    /// ISimRuntime.State.
    /// </summary>
    private volatile int _runtimeState;

    // ReSharper restore ConvertToLambdaExpression

    private Func<SimClientEvent, ValueTask>? _simClientEventHandler;

    /// <summary>
    /// SimManagerState held as an int; written only by TransitionToAsync through Interlocked.
    /// </summary>
    private volatile int _state;
    /// <summary>
    /// Set by stop and async dispose; makes HandleReconnectAsync do nothing and lets cancellation
    /// during stop pass through unconverted. Cleared when a new generation begins.
    /// </summary>
    private volatile bool _stopRequested;
    /// <summary>
    /// True while stopping or disposing; TransitionToAsync and deferred client events then skip
    /// recreating the client. ResetRuntimeAfterStopAsync clears it at the end of a stop.
    /// </summary>
    private volatile bool _tearingDown;
    /// <summary>
    /// 1 while a telemetry tick runs and 0 otherwise; used as a compare-and-swap flag so that ticks
    /// do not overlap.
    /// </summary>
    private int _telemetryInFlight;
    /// <summary>
    /// Linked to _cts when created, like the reconnect loop source.
    /// </summary>
    private CancellationTokenSource? _telemetryLoopCts;
    private Task? _telemetryLoopTask;
    /// <summary>
    /// Generation whose data streams are registered and whose loop runs, or -1; ticks publish only
    /// while it equals _runtimeGeneration.
    /// </summary>
    private volatile int _telemetryGeneration = -1;
    /// <summary>
    /// Set on entering Reconnecting so a successful reconnect re-registers the data streams;
    /// cleared once recovery finishes or is skipped.
    /// </summary>
    private volatile bool _wasReconnecting;

    /// <summary>
    /// Only createSimClient is null-checked. Order matters: _cts must exist before
    /// ObserveInitialConfigure, which reads _cts.Token when creating the first client. When simType
    /// is null, the field keeps its default value.
    /// </summary>
    internal SimManager(IAppConfig appConfig,
                        IAsyncPublisher<TelemetryStartupEvent> startupPublisher,
                        IAsyncPublisher<TelemetryEvent> telemetryPublisher,
                        Func<SimType, CancellationToken, ISimClient> createSimClient,
                        SimType? simType = null,
                        TimeSpan? reconnectDelay = null)
    {
        ArgumentNullException.ThrowIfNull(createSimClient);
        _appConfig = appConfig;
        _telemetryPublisher = telemetryPublisher;
        _startupPublisher = startupPublisher;
        _createSimClient = createSimClient;
        _reconnectDelay = reconnectDelay ?? DefaultReconnectDelay;

        if (simType is not null)
        {
            _simType = simType.Value;
        }

        // This cancellation token handles external cancellation (eg. app closing)
        _cts = new CancellationTokenSource();

        RegisterEvents();
        // Starts creating the first client without awaiting it, so the constructor can return
        // before SimClient is set; a failure here is only logged.
        ObserveInitialConfigure();
    }

    /// <summary>
    /// Reads the volatile field without a lock, so the value can change right after it is read.
    /// </summary>
    internal SimManagerState State => (SimManagerState)_state;

    /// <summary>
    /// Reconnecting counts as connected, so methods guarded by IsConnected still pass during a
    /// reconnect, and ConnectAsync returns without work in that state.
    /// </summary>
    internal bool IsConnected => State is SimManagerState.Connected or SimManagerState.Ready
                                          or SimManagerState.Reconnecting;

    internal bool IsReady => State is SimManagerState.Ready;

    /// <summary>
    /// Replaced by ConfigureSimAsync and set to null after a disconnect or disposal.
    /// </summary>
    private ISimClient? SimClient { get; set; }

    public void Dispose()
    {
        // Set first so that a transition raised during teardown does not recreate the client.
        _tearingDown = true;
        StopReconnectLoop();
        StopTelemetryLoop();

        if (SimClient != null)
        {
            UnsubscribeSimClientLifecycleEvents(SimClient);
            SimClient.Dispose();
            SimClient = null;
        }

        _cts.Dispose();
        _runtimeOperationSemaphore.Dispose();
    }
    public void SendEventToSim(SimEvent simEvent)
    {
        // Forwarded only when a client exists; with no client the event is logged and dropped.
        Log.Information("Sending event to sim client: {event}", simEvent.ToStringFast());
        SimClient?.SendEventToSim(simEvent);
    }

    /// <summary>
    /// Maps the interval to milliseconds. A running loop keeps its old period, so it is restarted
    /// when Ready; if telemetry was not started for the current generation, RestartTelemetryLoop
    /// only stops it.
    /// </summary>
    public void SetDataRate(DataInterval interval)
    {
        Log.Information("Data rate set to {interval}", interval.ToStringFast());
        _dataIntervalMs = DataRates.GetDataRate(interval);
        if (State == SimManagerState.Ready)
        {
            RestartTelemetryLoop();
        }
    }

    /// <summary>
    /// Calls subscribers one at a time in subscription order, awaiting each; a subscriber that
    /// throws is logged and the remaining ones still run.
    /// </summary>
    private async ValueTask PublishRuntimeEventAsync(SimRuntimeEvent simRuntimeEvent)
    {
        // Copying the delegate first means subscriptions changed during publishing affect only
        // later events.
        var handlers = RuntimeEventReceived;
        if (handlers == null)
        {
            return;
        }

        foreach (var invocation in handlers.GetInvocationList())
        {
            try
            {
                var handler = (Func<SimRuntimeEvent, ValueTask>)invocation;
                await handler(simRuntimeEvent);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Runtime event subscriber threw for {State}", simRuntimeEvent.State);
            }
        }
    }

    public event Func<SimRuntimeEvent, ValueTask>? RuntimeEventReceived;

    SimRuntimeState ISimRuntime.State => (SimRuntimeState)_runtimeState;

    /// <summary>
    /// Makes up to five attempts, each creating a client if needed, connecting, checking the
    /// required simulator module, then entering Connected and starting a new generation. After a
    /// failed attempt the client is disconnected and rebuilt, and a fixed ten-second pause follows;
    /// a fifth failure propagates to the caller. A version-related error or a missing module stops
    /// the connection and surfaces as SimClientCompatibilityError.
    /// </summary>
    public async Task ConnectAsync(CancellationToken cancellationToken)
    {
        // Either the caller's token or the manager's lifetime token ends the wait for the lock,
        // the attempts and the pauses.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _cts.Token);
        var linkedToken = linkedCts.Token;
        await _runtimeOperationSemaphore.WaitAsync(linkedToken);
        try
        {
            if (_simType == SimType.None)
            {
                Log.Error("No simulator type selected");
                throw new SimClientRetryExceededError("Failed to connect to the simulator after retrying.");
            }

            if (IsConnected)
            {
                return;
            }

            // Disable per-attempt retry during our own outer retry loop
            var previousRetrySetting = _enableRetry;
            // Off during these attempts, so a Disconnected event from a failing client leads to
            // Disconnected instead of starting the background reconnect loop alongside this loop.
            _enableRetry = false;

            try
            {
                var attempt = 1;
                while (attempt <= 5)
                {
                    linkedToken.ThrowIfCancellationRequested();
                    if (SimClient == null)
                    {
                        await ConfigureSimAsync();
                    }

                    try
                    {
                        ArgumentNullException.ThrowIfNull(SimClient);
                        // Clients that accept an address get the configured one before each
                        // attempt.
                        PrepareRuntimeClientConnectAttempt(SimClient);
                        await SimClient.ConnectAsync(linkedToken);

                        if (!await SimModuleInstalled())
                        {
                            // StopAsyncCore does not take the semaphore, so it can run here while
                            // the lock is still held; it leaves the manager Disconnected with no
                            // client.
                            await StopAsyncCore(linkedToken);
                            throw new SimClientCompatibilityError("Required simulator module or plugin is not installed.");
                        }

                        // State becomes Connected first; the new generation then clears ready,
                        // telemetry and startup markers left from any earlier connection, and only
                        // after that are subscribers told.
                        await TransitionToAsync(SimManagerState.Connected);
                        BeginRuntimeGeneration(SimRuntimeState.Connected);
                        await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Connected));
                        // The finally block below still replaces this with the value saved before
                        // the loop, unless teardown has started.
                        _enableRetry = true;
                        return;
                    }
                    catch (SimClientError ex) when (ex.Message.Contains("version", StringComparison.OrdinalIgnoreCase))
                    {
                        await StopAsyncCore(linkedToken);
                        throw new SimClientCompatibilityError(ex.Message, ex);
                    }
                    catch (SimClientError) when (attempt < 5)
                    {
                        // Clears SimClient, so ConfigureSimAsync then builds a fresh client bound
                        // to the current lifetime token.
                        await DisconnectRuntimeClientAsync(SimClient!, linkedToken);
                        await ConfigureSimAsync();
                        await Task.Delay(TimeSpan.FromSeconds(10), linkedToken);
                    }

                    attempt++;
                }
            }
            finally
            {
                // During teardown the flag is left unchanged.
                if (!_tearingDown)
                {
                    _enableRetry = previousRetrySetting;
                }
            }

            throw new SimClientRetryExceededError("Failed to connect to the simulator after retrying.");
        }
        finally
        {
            _runtimeOperationSemaphore.Release();
        }
    }

    /// <summary>
    /// Requires a connection and returns at once when readiness already belongs to the current
    /// generation. The generation is captured before taking the semaphore, so if a reconnect starts
    /// a new generation during the wait, the core checks fail with SimClientNotConnectedError.
    /// </summary>
    public async Task WaitForReadyAsync(CancellationToken cancellationToken)
    {
        if (!IsConnected || SimClient == null)
        {
            throw new SimClientNotConnectedError("A simulator connection is required before waiting for readiness.");
        }

        var generation = _runtimeGeneration;
        if (_readyGeneration == generation)
        {
            return;
        }

        var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _cts.Token);
        var linkedToken = linkedCts.Token;
        try
        {
            var lockTaken = false;
            try
            {
                await _runtimeOperationSemaphore.WaitAsync(linkedToken);
                lockTaken = true;
                await WaitForReadyCoreAsync(generation, linkedToken);
            }
            catch (OperationCanceledException ex) when (!cancellationToken.IsCancellationRequested)
            {
                ThrowIfLifecycleInvalidated(ex, "The simulator disconnected while waiting for readiness.");
                throw;
            }
            finally
            {
                // Released only when acquired, because WaitAsync itself throws on cancellation.
                if (lockTaken)
                    _runtimeOperationSemaphore.Release();
            }
        }
        finally
        {
            linkedCts?.Dispose();
        }
    }

    /// <summary>
    /// Allowed only after readiness for the current generation. The result is cached in
    /// _lastStartupState, which StartTelemetryDataAsync requires.
    /// </summary>
    public async Task<AcarsStartRequest> GetStartupStateAsync(CancellationToken cancellationToken)
    {
        if (!IsConnected || SimClient == null)
        {
            throw new SimClientNotConnectedError("A simulator connection is required before retrieving startup state.");
        }

        if (_readyGeneration != _runtimeGeneration)
        {
            throw new SimClientNotReadyError("Simulator readiness has not been established for the current connection generation.");
        }

        var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _cts.Token);
        var linkedToken = linkedCts.Token;
        try
        {
            var lockTaken = false;
            try
            {
                await _runtimeOperationSemaphore.WaitAsync(linkedToken);
                lockTaken = true;
                // The current client is passed as the one the result must still belong to when the
                // core method finishes.
                return await GetStartupStateCoreAsync(_runtimeGeneration, SimClient, linkedToken);
            }
            catch (OperationCanceledException ex) when (!cancellationToken.IsCancellationRequested)
            {
                ThrowIfLifecycleInvalidated(ex, "The simulator disconnected while retrieving startup state.");
                throw;
            }
            finally
            {
                if (lockTaken) _runtimeOperationSemaphore.Release();
            }
        }
        finally
        {
            linkedCts?.Dispose();
        }
    }

    /// <summary>
    /// Requires, in order, a connection, readiness and startup state for the current generation. It
    /// returns without work when telemetry already runs for that generation; the core rechecks this
    /// after the lock, so concurrent callers register the streams once.
    /// </summary>
    public async Task StartTelemetryDataAsync(AircraftConfig.AircraftConfig aircraftConfig, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(aircraftConfig);

        if (!IsConnected || SimClient == null)
        {
            throw new SimClientNotConnectedError("A simulator connection is required before telemetry can start.");
        }

        var generation = _runtimeGeneration;
        if (_readyGeneration != generation)
        {
            throw new SimClientNotReadyError("Simulator readiness must be established before starting telemetry.");
        }

        if (_lastStartupState is null)
        {
            throw new SimClientNotReadyError("Startup state must be retrieved before starting telemetry.");
        }

        if (_telemetryGeneration == generation)
        {
            return;
        }

        var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _cts.Token);
        var linkedToken = linkedCts.Token;
        try
        {
            var lockTaken = false;
            try
            {
                await _runtimeOperationSemaphore.WaitAsync(linkedToken);
                lockTaken = true;
                await StartTelemetryDataCoreAsync(aircraftConfig, generation, linkedToken);
            }
            catch (OperationCanceledException ex) when (!cancellationToken.IsCancellationRequested)
            {
                ThrowIfLifecycleInvalidated(ex, "The simulator disconnected while starting telemetry.");
                throw;
            }
            finally
            {
                if (lockTaken)
                    _runtimeOperationSemaphore.Release();
            }
        }
        finally
        {
            linkedCts?.Dispose();
        }
    }

    /// <summary>
    /// Airport and weather lookups need only a client object, not a particular manager state, and
    /// do not take the semaphore.
    /// </summary>
    public async Task<Airport> GetAirportAsync(IcaoCode icao, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        if (SimClient == null)
        {
            throw new SimClientNotConnectedError("A simulator connection is required before requesting airport data.");
        }

        return await SimClient.GetAirportAsync(icao, cancellationToken);
    }

    public async Task<Airport> FindClosestAirportAsync(LatLonPoint location, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        if (SimClient == null)
        {
            throw new SimClientNotConnectedError("A simulator connection is required before requesting airport data.");
        }

        return await SimClient.FindClosestAirportAsync(location, cancellationToken);
    }

    public async Task<Weather> GetCurrentWeatherAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        if (SimClient == null)
        {
            throw new SimClientNotConnectedError("A simulator connection is required before requesting weather.");
        }

        return await SimClient.GetCurrentWeatherAsync(cancellationToken);
    }

    /// <summary>
    /// Stops both loops, disconnects and drops the client, waits for the loops, and leaves the
    /// manager Disconnected with a fresh lifetime token and no client; a later ConnectAsync builds
    /// a new one.
    /// </summary>
    public Task StopAsync(CancellationToken cancellationToken)
    {
        return StopAsyncCore(cancellationToken);
    }

    /// <summary>
    /// If teardown is already under way, falls back to the synchronous Dispose. Otherwise flags
    /// stop and teardown, disconnects the client and waits for the loops, logging their errors,
    /// before cancelling the lifetime token.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (_tearingDown)
        {
            Dispose();
            return;
        }

        _tearingDown = true;
        _stopRequested = true;
        StopReconnectLoop();
        StopTelemetryLoop();

        if (SimClient is { } simClient)
        {
            try
            {
                await DisconnectRuntimeClientAsync(simClient, CancellationToken.None);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Error disconnecting sim client during async disposal");
            }
        }

        try
        {
            await AwaitRuntimeLoopsAsync();
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Error awaiting runtime loops during async disposal");
        }

        await _cts.CancelAsync();
        _cts.Dispose();
        try
        {
            // Waiting once on the semaphore lets an operation that still holds it finish before
            // the semaphore is disposed.
            await _runtimeOperationSemaphore.WaitAsync(CancellationToken.None);
            _runtimeOperationSemaphore.Release();
        }
        catch (ObjectDisposedException)
        {
            // Semaphore already disposed — nothing to do
        }

        _runtimeOperationSemaphore.Dispose();
    }

    /// <summary>
    /// Unsubscribes before disconnecting so events the client raises while disconnecting are not
    /// handled. The property is cleared only if it still refers to this client, so a client
    /// installed meanwhile is kept.
    /// </summary>
    private async Task DisconnectRuntimeClientAsync(ISimClient simClient, CancellationToken cancellationToken)
    {
        UnsubscribeSimClientLifecycleEvents(simClient);
        await simClient.DisconnectAsync(cancellationToken);
        simClient.Dispose();

        if (ReferenceEquals(SimClient, simClient))
        {
            SimClient = null;
        }
    }

    /// <summary>
    /// Runs while _tearingDown is still true, so the Disconnected transition skips recreating the
    /// client; then the lifetime token is replaced, ending anything linked to the old one, and
    /// teardown is cleared so later transitions behave normally.
    /// </summary>
    private async Task ResetRuntimeAfterStopAsync()
    {
        await TransitionToAsync(SimManagerState.Disconnected);
        var oldCts = Interlocked.Exchange(ref _cts, new CancellationTokenSource());
        await oldCts.CancelAsync();
        oldCts.Dispose();
        _tearingDown = false;
    }

    /// <summary>
    /// Only one handler is tracked; ConfigureSimAsync unsubscribes the old client before
    /// subscribing a new one, so the field refers to the newest client's handler.
    /// </summary>
    private void SubscribeSimClientLifecycleEvents(ISimClient simClient)
    {
        Func<SimClientEvent, ValueTask> handler = simClientEvent => SimClientOnSimClientEventReceivedAsync(simClientEvent, simClient);
        _simClientEventHandler = handler;
        simClient.SimClientEventReceived += handler;
    }

    private void UnsubscribeSimClientLifecycleEvents(ISimClient simClient)
    {
        if (_simClientEventHandler is null)
        {
            return;
        }

        simClient.SimClientEventReceived -= _simClientEventHandler;
        _simClientEventHandler = null;
    }

    /// <summary>
    /// Only clients implementing IRuntimeConnectionAddressClient take an address; GetConnectAddress
    /// returns an empty string except for X-Plane.
    /// </summary>
    private void PrepareRuntimeClientConnectAttempt(ISimClient simClient)
    {
        if (simClient is IRuntimeConnectionAddressClient runtimeAddressClient)
        {
            runtimeAddressClient.SetRuntimeConnectionAddress(GetConnectAddress());
        }
    }

    /// <summary>
    /// Kept locally as well, so recreated clients can be given the same configuration.
    /// </summary>
    private void SetAircraftConfig(AircraftConfig.AircraftConfig config)
    {
        _aircraftConfig = config;
        SimClient?.SetAircraftConfig(config);
    }

    /// <summary>
    /// The required version comes from settings: the LVar module version for both FlightSimulator
    /// types, the plugin version for X-Plane, and 1.0.0 otherwise. The Version constructor throws
    /// if the setting does not parse. The check is not cancellable.
    /// </summary>
    private async Task<bool> SimModuleInstalled()
    {
        ArgumentNullException.ThrowIfNull(SimClient);

        Version version = _simType switch
                      {
                          SimType.FlightSimulator2020 => new(_appConfig.AppSettings.Sim.MsFs.LVarModuleVersion),
                          SimType.FlightSimulator2024 => new(_appConfig.AppSettings.Sim.MsFs.LVarModuleVersion),
                          SimType.Xplane => new(_appConfig.AppSettings.Sim.XPlane.PluginVersion),
                          _ => new(1, 0, 0)
                      };

        return await SimClient.SimModuleInstalledAsync(version, CancellationToken.None);
    }

    /// <summary>
    /// async void, so exceptions are caught here; there is no task through which a caller could
    /// observe them.
    /// </summary>
    private async void ObserveInitialConfigure()
    {
        try
        {
            await ConfigureSimAsync();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Initial ConfigureSimAsync failed during construction");
        }
    }

    /// <summary>
    /// Replaces the client: the old one is unsubscribed, disconnected and disposed, then a new one
    /// is built with the current _cts token, given its address and subscribed. The first call also
    /// moves NotConfigured to Disconnected; TransitionToAsync's Disconnected branch excludes that
    /// origin because its client recreation calls back into this method.
    /// </summary>
    private async Task ConfigureSimAsync()
    {
        // Preserve retry state when called from within the connect/reconnect loop
        // The caller manages retry state - ConfigureSimAsync shouldn't override it
        if (SimClient != null)
        {
            UnsubscribeSimClientLifecycleEvents(SimClient);
            await SimClient.DisconnectAsync(CancellationToken.None);
            SimClient.Dispose();
        }

        SimClient = _createSimClient(_simType, _cts.Token);
        PrepareRuntimeClientConnectAttempt(SimClient);

        SubscribeSimClientLifecycleEvents(SimClient);

        if (State == SimManagerState.NotConfigured)
        {
            await TransitionToAsync(SimManagerState.Disconnected, SimManagerState.NotConfigured);
        }
    }

    private async Task SendTelemetryEvent(TelemetryEvent ev)
    {
        await _telemetryPublisher.PublishAsync(ev);
    }

    private async Task WaitForReadyCoreAsync(int generation, CancellationToken cancellationToken)
    {
        // Another caller may have established readiness for this generation while this one waited
        // for the lock.
        if (_readyGeneration == generation)
        {
            return;
        }

        // Captured so that the checks below detect a replacement client.
        var expectedClient = SimClient!;

        // Phase A: wait for the client to report readiness
        await expectedClient.WaitForReadyAsync(cancellationToken);
        // After the client's own wait, the generation and client must be unchanged and the state
        // Connected or Ready.
        ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
            "The simulator disconnected while waiting for readiness.");

        // Phase B: Transition (CompareExchange for atomicity)
        // Handle both fast path (already Ready) and slow path (Connected → Ready)
        var needTransition = State == SimManagerState.Connected;
        // The compare-and-swap fails when the state moved away from Connected after it was read,
        // which is reported as a disconnect. When the state was neither Connected nor Ready, no
        // transition is tried and the next check throws.
        if (needTransition && !await TransitionToAsync(SimManagerState.Ready, SimManagerState.Connected))
        {
            throw new SimClientNotConnectedError("The simulator disconnected while waiting for readiness.");
        }

        // Phase C: Publish
        ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
            "The simulator disconnected while waiting for readiness.", requireReadyState: true);

        // Readiness is marked before the runtime state is set and published, with a check on each
        // side so nothing changed in between.
        Interlocked.Exchange(ref _readyGeneration, generation);
        SetRuntimeState(SimRuntimeState.Ready);
        ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
            "The simulator disconnected while waiting for readiness.", requireReadyState: true);

        await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Ready));
    }

    /// <summary>
    /// Rechecks after the await so a result from a superseded connection is not cached; if the
    /// second check fails, the cached value is cleared again so no stale startup state remains.
    /// </summary>
    private async Task<AcarsStartRequest> GetStartupStateCoreAsync(int generation,
                                                                   ISimClient expectedClient,
                                                                   CancellationToken cancellationToken)
    {
        var startupState = await expectedClient.GetStartupStateAsync(cancellationToken);
        ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
                                "The simulator disconnected while retrieving startup state.", requireReadyState: true);
        _lastStartupState = startupState;

        try
        {
            ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
                                    "The simulator disconnected while retrieving startup state.", requireReadyState: true);
            return startupState;
        }
        catch
        {
            _lastStartupState = null;
            throw;
        }
    }

    /// <summary>
    /// Stores the configuration and pushes it to the client, registers the streams, then marks this
    /// generation as streaming before starting the loop, because each tick discards data unless
    /// _telemetryGeneration equals the generation it read. The runtime state becomes Running and
    /// subscribers are told last.
    /// </summary>
    private async Task StartTelemetryDataCoreAsync(AircraftConfig.AircraftConfig aircraftConfig,
                                                   int generation,
                                                   CancellationToken cancellationToken)
    {
        if (_telemetryGeneration == generation)
        {
            return;
        }

        SetAircraftConfig(aircraftConfig);

        var expectedClient = SimClient!;
        await expectedClient.RegisterDataStreamsAsync(aircraftConfig, cancellationToken);
        ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
                                "The simulator disconnected while starting telemetry.", requireReadyState: true);

        Interlocked.Exchange(ref _telemetryGeneration, generation);
        StartTelemetryLoop();
        SetRuntimeState(SimRuntimeState.Running);
        ThrowIfPhaseInvalidated(generation, expectedClient, cancellationToken,
                                "The simulator disconnected while starting telemetry.", requireReadyState: true);
        await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Running));
    }

    /// <summary>
    /// Cancellation is checked first and thrown as OperationCanceledException. Otherwise throws
    /// SimClientNotConnectedError when the generation or client changed, or when the state is not
    /// Ready with requireReadyState, or neither Connected nor Ready without it.
    /// </summary>
    private void ThrowIfPhaseInvalidated(int generation,
                                         ISimClient expectedClient,
                                         CancellationToken cancellationToken,
                                         string message,
                                         bool requireReadyState = false)
    {
        cancellationToken.ThrowIfCancellationRequested();

        if (generation != _runtimeGeneration || !ReferenceEquals(SimClient, expectedClient))
        {
            throw new SimClientNotConnectedError(message);
        }

        if (requireReadyState)
        {
            if (State != SimManagerState.Ready || SimClient is null)
            {
                throw new SimClientNotConnectedError(message);
            }

            return;
        }

        if (((State is not (SimManagerState.Connected or SimManagerState.Ready)) ||
             SimClient is null))
        {
            throw new SimClientNotConnectedError(message);
        }
    }

    /// <summary>
    /// Loops are stopped before the client is disconnected, and awaited before the state reset, so
    /// neither loop uses a client that is being torn down.
    /// </summary>
    private async Task StopAsyncCore(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        _stopRequested = true;
        _tearingDown = true;
        StopReconnectLoop();
        StopTelemetryLoop();

        if (SimClient is { } simClient)
        {
            await DisconnectRuntimeClientAsync(simClient, cancellationToken);
        }

        await AwaitRuntimeLoopsAsync();
        await ResetRuntimeAfterStopAsync();
    }

    /// <summary>
    /// Clears the per-connection markers, sets the runtime state and then increments the
    /// generation: from generation 1 with ready and telemetry at 1, the result is generation 2,
    /// both markers at -1 and no startup state. Clearing _stopRequested re-enables reconnect
    /// handling.
    /// </summary>
    private void BeginRuntimeGeneration(SimRuntimeState initialState)
    {
        _stopRequested = false;
        _lastStartupState = null;
        Interlocked.Exchange(ref _readyGeneration, -1);
        Interlocked.Exchange(ref _telemetryGeneration, -1);
        Interlocked.Exchange(ref _runtimeState, (int)initialState);
        Interlocked.Increment(ref _runtimeGeneration);
    }

    private void SetRuntimeState(SimRuntimeState state)
    {
        Interlocked.Exchange(ref _runtimeState, (int)state);
    }

    /// <summary>
    /// Other simulators get an empty address; for X-Plane it is empty when the settings or the
    /// value are null.
    /// </summary>
    private string GetConnectAddress()
    {
        if (_simType != SimType.Xplane)
        {
            return string.Empty;
        }

        return _appConfig.Settings?.XPlaneConnectionAddress ?? string.Empty;
    }

    /// <summary>
    /// Reconnect recovery under the semaphore: waits for readiness in the new generation, fetches
    /// fresh startup state, publishes it as a TelemetryStartupEvent and registers the streams again
    /// with the stored aircraft configuration.
    /// </summary>
    private async Task ReRegisterDataStreamsAsync(CancellationToken cancellationToken)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _cts.Token);
        var linkedToken = linkedCts.Token;

        var lockTaken = false;
        try
        {
            try
            {
                await _runtimeOperationSemaphore.WaitAsync(linkedToken);
                lockTaken = true;

                if (!IsConnected || SimClient is null)
                {
                    throw new SimClientNotConnectedError("A simulator connection is required before reconnect recovery can resume telemetry.");
                }

                var generation = _runtimeGeneration;

                await WaitForReadyCoreAsync(generation, linkedToken);

                var sim = SimClient;
                if (sim is null)
                {
                    throw new SimClientNotConnectedError("A simulator connection is required before reconnect recovery can resume telemetry.");
                }

                Log.Information("Reconnect: requesting fresh startup data");
                var startupData = await GetStartupStateCoreAsync(generation, sim, linkedToken);
                ThrowIfPhaseInvalidated(generation, sim, linkedToken,
                                   "The simulator disconnected during reconnect startup refresh.",
                                   requireReadyState: true);

                // Without a configuration, StartTelemetryDataAsync has not run yet, so recovery
                // ends after the startup state is fetched.
                if (_aircraftConfig is null)
                {
                    Log.Warning("Reconnect: aircraft configuration not yet available — skipping reconnect refresh (initial startup will handle registration)");
                    _wasReconnecting = false;
                    return;
                }

                await _startupPublisher.PublishAsync(new TelemetryStartupEvent { Data = startupData }, linkedToken);

                Log.Information("Reconnect: re-registering data streams");
                await StartTelemetryDataCoreAsync(_aircraftConfig, generation, linkedToken);

                _wasReconnecting = false;
            }
            catch (OperationCanceledException) when (_stopRequested || _tearingDown || State != SimManagerState.Ready)
            {
                // Expected during shutdown
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to re-register data streams after reconnect");
                // With retry enabled, this starts another Reconnecting episode; it runs while the
                // semaphore is still held, which TransitionToAsync does not take.
                await HandleLifecycleFailureAsync(ex, "The simulator disconnected while re-registering telemetry after reconnect.");
            }
        }
        finally
        {
            if (lockTaken) _runtimeOperationSemaphore.Release();
        }
    }

    /// <summary>
    /// During stop or teardown it returns and the caller rethrows the cancellation. Otherwise, when
    /// the state is Disconnected, Reconnecting or FatalError, or there is no client, it throws
    /// SimClientNotConnectedError wrapping the cancellation; in any other state the caller rethrows
    /// the original.
    /// </summary>
    private void ThrowIfLifecycleInvalidated(OperationCanceledException exception, string message)
    {
        if (_stopRequested || _tearingDown)
        {
            return;
        }

        if (((State is SimManagerState.Disconnected or SimManagerState.Reconnecting or SimManagerState.FatalError) ||
             SimClient is null))
        {
            throw new SimClientNotConnectedError(message, exception);
        }
    }

    /// <summary>
    /// Same outcome as a client Disconnected event: with retry, Reconnecting followed by
    /// Disconnected and then Reconnecting events; without it, Disconnected. An empty or whitespace
    /// exception message is replaced by the fallback text.
    /// </summary>
    private async Task HandleLifecycleFailureAsync(Exception exception, string fallbackMessage)
    {
        var message = string.IsNullOrWhiteSpace(exception.Message) ? fallbackMessage : exception.Message;

        if (_enableRetry)
        {
            await TransitionToAsync(SimManagerState.Reconnecting);
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Disconnected, message, exception));
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Reconnecting, message, exception, _reconnectAttemptCount, RetryDelay: _reconnectDelay));
        }
        else
        {
            await TransitionToAsync(SimManagerState.Disconnected);
            // Also covers a transition from NotConfigured, which the Disconnected branch of
            // TransitionToAsync leaves without side effects.
            SetRuntimeState(SimRuntimeState.Disconnected);
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Disconnected, message, exception));
        }
    }

    /// <summary>
    /// Runs the transition on the thread pool instead of inline in the client's event callback; the
    /// caller still awaits its completion.
    /// </summary>
    private Task DeferDestructiveLifecycleTransitionAsync(Func<Task> transition)
    {
        return Task.Run(transition);
    }

    private bool ShouldIgnoreDeferredLifecycleTransition(ISimClient? sourceClient)
    {
        // For example, a late event from a client that ConfigureSimAsync has already replaced is
        // ignored.
        return _tearingDown || sourceClient is null || !ReferenceEquals(sourceClient, SimClient);
    }

    private async Task HandleDeferredDisconnectedAsync(SimClientEvent simClientEvent, ISimClient? sourceClient)
    {
        if (ShouldIgnoreDeferredLifecycleTransition(sourceClient))
        {
            return;
        }

        if (_enableRetry)
        {
            await TransitionToAsync(SimManagerState.Reconnecting);
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Disconnected, simClientEvent.Message, simClientEvent.Exception));
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Reconnecting, simClientEvent.Message, simClientEvent.Exception, _reconnectAttemptCount, RetryDelay: _reconnectDelay));
        }
        else
        {
            await TransitionToAsync(SimManagerState.Disconnected);
            SetRuntimeState(SimRuntimeState.Disconnected);
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Disconnected, simClientEvent.Message, simClientEvent.Exception));
        }
    }

    /// <summary>
    /// A non-ignored Error event ends in FatalError whatever _enableRetry says; TransitionToAsync
    /// recreates the client, but no reconnect loop starts, and subscribers see Disconnected.
    /// </summary>
    private async Task HandleDeferredFatalErrorAsync(SimClientEvent simClientEvent, ISimClient? sourceClient)
    {
        if (ShouldIgnoreDeferredLifecycleTransition(sourceClient))
        {
            return;
        }

        await TransitionToAsync(SimManagerState.FatalError);
        await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Disconnected, simClientEvent.Message, simClientEvent.Exception));
    }

    /// <summary>
    /// Only Disconnected and Error events are acted on. Exceptions from handling them are logged
    /// instead of being passed back to the client.
    /// </summary>
    private async ValueTask SimClientOnSimClientEventReceivedAsync(SimClientEvent simClientEvent, ISimClient sourceClient)
    {
        try
        {
            switch (simClientEvent.Kind)
            {
                case SimClientEventKind.Disconnected:
                    await DeferDestructiveLifecycleTransitionAsync(() => HandleDeferredDisconnectedAsync(simClientEvent, sourceClient));
                    break;
                case SimClientEventKind.Error:
                    await DeferDestructiveLifecycleTransitionAsync(() => HandleDeferredFatalErrorAsync(simClientEvent, sourceClient));
                    break;
            }
        }
        catch (OperationCanceledException)
        {
            // Expected during shutdown
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error handling sim client event: {Kind}", simClientEvent.Kind);
        }
    }

    /// <summary>
    /// With expectedFrom, the state is swapped only if it equals that value, and false is returned
    /// with no side effects otherwise; without it, the swap is unconditional and true is returned.
    /// For example, TransitionToAsync(Ready, Connected) while Reconnecting leaves Reconnecting and
    /// returns false.
    /// </summary>
    private async Task<bool> TransitionToAsync(SimManagerState newState, SimManagerState? expectedFrom = null)
    {
        var old = expectedFrom is null ? Interlocked.Exchange(ref _state, (int)newState) : Interlocked.CompareExchange(ref _state, (int)newState, (int)expectedFrom.Value);

        if (expectedFrom is not null && old != (int)expectedFrom.Value)
        {
            return false;
        }

        var oldState = (SimManagerState)old;

        Log.Information("SimManager transition: {From} → {To}", oldState, newState);

        // Stop telemetry when entering a disconnected, reconnecting or failed state
        if (newState is SimManagerState.Disconnected or SimManagerState.Reconnecting or SimManagerState.FatalError)
        {
            // Runs before the switch, so telemetry is stopped before any client replacement below.
            StopTelemetryLoop();
        }

        // Reset retry counter when leaving Reconnecting state
        if (oldState == SimManagerState.Reconnecting)
        {
            // Applies to Reconnecting to Reconnecting as well; the Reconnecting case below then
            // starts a new loop.
            StopReconnectLoop();
            _reconnectAttemptCount = 0;
        }

        // Perform side effects based on new state
        switch (newState)
        {
            case SimManagerState.FatalError:
            {
                SetRuntimeState(SimRuntimeState.Disconnected);
                // During teardown only the runtime state changes.
                if (_tearingDown)
                {
                    break;
                }

                // Reset token and recreate the client via ConfigureSimAsync below
                var fatalOldCts = Interlocked.Exchange(ref _cts, new CancellationTokenSource());
                await fatalOldCts.CancelAsync();
                fatalOldCts.Dispose();

                await RecreateSimClientWithFreshTokenAsync();
                break;
            }

            case SimManagerState.Reconnecting:
            {
                // The new generation makes readiness, startup and telemetry work still running for
                // the lost connection fail its checks.
                BeginRuntimeGeneration(SimRuntimeState.Reconnecting);
                _wasReconnecting = true;

                if (!_tearingDown)
                {
                    // Cancel old token and create fresh one for retry capability
                    var reconnectOldCts = Interlocked.Exchange(ref _cts, new CancellationTokenSource());
                    await reconnectOldCts.CancelAsync();
                    reconnectOldCts.Dispose();

                    await RecreateSimClientWithFreshTokenAsync();
                }

                // Started even when teardown skipped the client recreation.
                StartReconnectLoop();
                break;
            }

            // Excluding NotConfigured keeps ConfigureSimAsync's first transition from recreating
            // the client it is still setting up.
            case SimManagerState.Disconnected when oldState != SimManagerState.NotConfigured:
            {
                SetRuntimeState(SimRuntimeState.Disconnected);
                if (!_tearingDown)
                {
                    var disconnectOldCts = Interlocked.Exchange(ref _cts, new CancellationTokenSource());
                    await disconnectOldCts.CancelAsync();
                    disconnectOldCts.Dispose();

                    await RecreateSimClientWithFreshTokenAsync();
                }

                break;
            }
        }

        return true;
    }

    /// <summary>
    /// No client is built when no simulator type is set. The stored aircraft configuration is given
    /// to the new client so it has it after recovery.
    /// </summary>
    private async Task RecreateSimClientWithFreshTokenAsync()
    {
        if (_simType == SimType.None)
        {
            return;
        }

        await ConfigureSimAsync();

        if (_aircraftConfig is not null)
        {
            SimClient?.SetAircraftConfig(_aircraftConfig);
        }
    }

    /// <summary>
    /// Only applies the default data rate.
    /// </summary>
    private void RegisterEvents()
    {
        SetDataRate(DataInterval.Extreme);

    }

    /// <summary>
    /// Cancels the previous loop's token first; the new loop's source links to the current lifetime
    /// token.
    /// </summary>
    private void StartReconnectLoop()
    {
        StopReconnectLoop();
        _reconnectLoopCts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
        _reconnectLoopTask = RunReconnectLoopAsync(_reconnectLoopCts.Token);
    }

    private void StopReconnectLoop()
    {
        // Exchange takes the source out atomically, so concurrent stops cancel and dispose it
        // once. The task field is kept so AwaitRuntimeLoopsAsync can still await it.
        var cts = Interlocked.Exchange(ref _reconnectLoopCts, null);
        cts?.Cancel();
        cts?.Dispose();
    }

    private void StartTelemetryLoop()
    {
        StopTelemetryLoop();
        _telemetryLoopCts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
        _telemetryLoopTask = RunTelemetryLoopAsync(_telemetryLoopCts.Token);
    }

    private void RestartTelemetryLoop()
    {
        StopTelemetryLoop();
        // Started again only for the generation in which telemetry was started; otherwise the loop
        // stays stopped.
        if (State == SimManagerState.Ready && _telemetryGeneration == _runtimeGeneration)
        {
            StartTelemetryLoop();
        }
    }

    private void StopTelemetryLoop()
    {
        var cts = Interlocked.Exchange(ref _telemetryLoopCts, null);
        cts?.Cancel();
        cts?.Dispose();
    }

    /// <summary>
    /// Task.WhenAll rethrows the first failure; only cancellation is swallowed here, and other
    /// exceptions reach the caller.
    /// </summary>
    private async Task AwaitRuntimeLoopsAsync()
    {
        var tasks = new[] { _reconnectLoopTask, _telemetryLoopTask }
                    .Where(task => task is not null)
                    .Cast<Task>()
                    .ToArray();

        if (tasks.Length == 0)
        {
            return;
        }

        try
        {
            await Task.WhenAll(tasks);
        }
        catch (OperationCanceledException)
        {
            // Expected during shutdown - loops were cancelled via StopReconnectLoop/StopTelemetryLoop
        }
    }

    /// <summary>
    /// Each pass waits the delay and then makes one attempt. It ends when cancelled, which makes
    /// Task.Delay throw, or when the state leaves Reconnecting; with the default delay, attempts
    /// start about ten seconds apart plus connect time.
    /// </summary>
    private async Task RunReconnectLoopAsync(CancellationToken cancellationToken)
    {
        while (!cancellationToken.IsCancellationRequested && State == SimManagerState.Reconnecting)
        {
            await Task.Delay(_reconnectDelay, cancellationToken);
            await HandleReconnectAsync(null, cancellationToken);
        }
    }

    /// <summary>
    /// The period is fixed from _dataIntervalMs at start. Ticks are awaited one at a time, and
    /// WaitForNextTickAsync throws once the token is cancelled.
    /// </summary>
    private async Task RunTelemetryLoopAsync(CancellationToken cancellationToken)
    {
        using var timer = new PeriodicTimer(TimeSpan.FromMilliseconds(_dataIntervalMs));
        while (await timer.WaitForNextTickAsync(cancellationToken))
        {
            await HandleDataTimerAsync(cancellationToken);
        }
    }

    /// <summary>
    /// One reconnect attempt on the current client, which was recreated on entering Reconnecting.
    /// Errors are logged at Verbose and swallowed, so the loop keeps trying.
    /// </summary>
    private async Task HandleReconnectAsync(object? _, CancellationToken cancellationToken)
    {
        if (_stopRequested || State != SimManagerState.Reconnecting || SimClient is null)
        {
            return;
        }

        try
        {
            cancellationToken.ThrowIfCancellationRequested();
            _reconnectAttemptCount++;
            if (_reconnectAttemptCount == 1)
            {
                _reconnectStartTime = DateTime.UtcNow;
                Log.Warning("Starting reconnection, attempt {Attempt}", _reconnectAttemptCount);
            }
            else
            {
                Log.Verbose("Reconnection attempt {Attempt}", _reconnectAttemptCount);
            }

            PrepareRuntimeClientConnectAttempt(SimClient);
            await SimClient!.ConnectAsync(cancellationToken);

            // Check if we were cancelled after connecting but before transition
            if (cancellationToken.IsCancellationRequested)
            {
                // Covers StopReconnectLoop being called while the connect was in progress.
                return;
            }

            var total = DateTime.UtcNow - _reconnectStartTime;
            Log.Warning("Reconnected after {Attempts} attempts in {Elapsed}s",
                        _reconnectAttemptCount,
                        (int)total.TotalSeconds);

            // Fails if the state already left Reconnecting. On success the transition also stops
            // this reconnect loop and resets the attempt counter.
            if (!await TransitionToAsync(SimManagerState.Connected, SimManagerState.Reconnecting))
            {
                return;
            }

            // No new generation is begun here; recovery uses the one started on entering
            // Reconnecting.
            SetRuntimeState(SimRuntimeState.Connected);
            await PublishRuntimeEventAsync(new SimRuntimeEvent(SimRuntimeState.Connected, "Sim connected, waiting for flight to resume..."));

            if (_wasReconnecting &&
                State == SimManagerState.Connected)
            {
                // Uses _cts.Token instead of this loop's token, which the transition above has
                // just cancelled.
                await ReRegisterDataStreamsAsync(_cts.Token);
            }
        }
        catch (Exception ex)
        {
            if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
            {
                Log.Verbose("Reconnect error: {Error}", ex.Message);
            }
        }
    }

    private async Task HandleDataTimerAsync(CancellationToken cancellationToken)
    {
        // Skips when an earlier tick is still running, including one from a loop that
        // RestartTelemetryLoop has just replaced.
        if (Interlocked.CompareExchange(ref _telemetryInFlight, 1, 0) != 0)
        {
            return;
        }

        try
        {
            AcarsDataRequest? acarsData;
            var generation = _runtimeGeneration;
            ISimClient? readClient;
            try
            {
                readClient = SimClient;
                if (readClient == null || !IsConnected)
                {
                    return;
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                acarsData = await readClient.GetTelemetryAsync(cancellationToken);
                // Data read for an earlier generation, or for telemetry not started in this
                // generation, or from a replaced client, or after the connection is lost, is
                // dropped.
                if (generation != _runtimeGeneration ||
                    generation != _telemetryGeneration ||
                    !ReferenceEquals(SimClient, readClient) ||
                    !IsConnected)
                {
                    return;
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (SimClientError simEx)
            {
                Log.Error(simEx, "Client error: {error}", simEx.Message);
                // A client error while reading is handled like a lost connection, which means
                // Reconnecting when retry is enabled. Exceptions of other types propagate out of
                // the telemetry loop.
                await HandleLifecycleFailureAsync(simEx, simEx.Message);
                return;
            }

            if (acarsData == null)
            {
                return;
            }
            if (_aircraftConfig != null)
            {
                // Evaluations run before each feature's enabled flag and value are read; only
                // enabled features are written into the data's feature map.
                _aircraftConfig.RunAllEvaluations();
                foreach (var feature in AircraftFeatureExtensions.GetValues())
                {
                    var (enabled, value) = _aircraftConfig.IsEnabledAndValue(feature);
                    if (enabled)
                    {
                        acarsData.Features[feature] = value;
                    }
                }
            }

            // Checked again because feature evaluation and the earlier await leave time for a
            // reconnect or a client swap.
            if (generation != _runtimeGeneration ||
                generation != _telemetryGeneration ||
                !ReferenceEquals(SimClient, readClient) ||
                !IsConnected)
            {
                return;
            }

            await SendTelemetryEvent(new TelemetryEvent { Data = acarsData, LogType = AcarsLogType.Telemetry });
        }
        finally
        {
            // Cleared in finally so an early return or exception does not block later ticks.
            Interlocked.Exchange(ref _telemetryInFlight, 0);
        }
    }
}
