using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Threading.Channels;
using Acars.Models.Client;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Clients;
using Acars.SimClient.Contracts;
using Acars.SimClient.Windows.SimConnectClient.Commands;
using Acars.SimClient.Windows.SimConnectClient.Extensions;
using Acars.SimClient.Windows.SimConnectClient.Types;
using CommunityToolkit.Mvvm.Messaging;
using FSUIPC;
using Microsoft.FlightSimulator.SimConnect;
using Nuke.Common.IO;
using Serilog;
using UnitsNet;
using BRILEVIO.Scenery.Sources;
using BRILEVIO.Utilities.GeoUtils;
using Task = System.Threading.Tasks.Task;

namespace Acars.SimClient.Windows.SimConnectClient;

/// <summary>
///     Self-contained SimConnect-based sim client.
///     Runs entirely on a dedicated background thread.
///     No dependency on a separate SimConnect process.
/// </summary>
public class SimConnectClient : SimClientBase
{
    private readonly PendingCommandRegistry _pendingCommands = new();
    private readonly MsFsSceneryReader _msfsReader;
    private SimType _simType;
    private bool _callbackAdded;
    private Channel<ISimConnectCommand>? _commandChannel;
    private int _currentDefinitionId = 100;
    private int _currentRequestId = 100;
    private readonly Lock _dataUpdateLock = new();
    private readonly List<SimVarRequest> _simvarRequests = [];
    private CancellationTokenSource? _connectionCts;
    private volatile bool _disconnecting;
    private AutoResetEvent? _simConnectEvent;
    private TaskCompletionSource<bool>? _simConnectedTcs;
    private CancellationTokenSource? _simDebounceCts;
    private volatile bool _simIsRunning;
    private global::Microsoft.FlightSimulator.SimConnect.SimConnect? _simconnect;
    private AcarsStartRequest? _startRequest;
    private Thread? _thread;
    private ManualResetEventSlim? _commandSignal;
    private volatile bool _isPaused;
    private bool _lVarFirstRead = true;
    private AcarsDataRequest? _latestData = new();

    public SimConnectClient(SimType simType, CancellationToken parentToken) : base(parentToken)
    {
        _simType = simType;
        _msfsReader = simType is SimType.FlightSimulator2020 or SimType.FlightSimulator
            ? new MsFs2020SceneryReader(simType)
            : new MsFs2024SceneryReader(simType);
    }

    public override void Dispose()
    {
        Stop();
        if (MSFSVariableServices.IsRunning)
            MSFSVariableServices.Stop();
    }

    [MemberNotNullWhen(true, nameof(_simconnect))]
    protected override async Task<bool> Connect(string address = "")
    {
        // A live handle means a connection already exists, so the method returns true without
        // starting a second thread.
        if (_simconnect is not null)
            return true;

        _simConnectEvent = new AutoResetEvent(false);
        // A single reader (the SimConnect thread) and many writers. Because EnqueueCommand uses
        // TryWrite, a full channel of 32 rejects the command rather than blocking, despite
        // FullMode.Wait.
        _commandChannel = Channel.CreateBounded<ISimConnectCommand>(new BoundedChannelOptions(32)
        {
            FullMode = BoundedChannelFullMode.Wait,
            SingleReader = true,
            SingleWriter = false
        });
        _commandSignal = new ManualResetEventSlim(false);
        _simConnectedTcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        _disconnecting = false;

        // Swaps in a fresh token source atomically and disposes the previous one, so the new
        // thread never observes a cancelled token left over from an earlier connection.
        var priorCts = Interlocked.Exchange(ref _connectionCts, CreateConnectionCts());
        priorCts?.Dispose();

        // Start background thread for SimConnect message pumping.
        try
        {
            _thread = new Thread(SimConnectThreadLoop)
            {
                Name = "SimConnect",
                IsBackground = true
            };
            _thread.Start();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to start SimConnect thread: {Error}", ex.Message);
            // Completes the TCS so nothing waits on it after the thread failed to start.
            _simConnectedTcs.TrySetResult(false);
            _simConnectEvent?.Dispose();
            _simConnectEvent = null;
            _commandSignal?.Dispose();
            _commandSignal = null;
            _commandChannel = null;
            return false;
        }

        Log.Verbose("Waiting on the connect");

        try
        {
            // Waits at most 10 seconds for RecvOpen (or an unpause event) to complete the TCS; on
            // timeout the connection is cancelled and the thread is given 2 seconds to exit before
            // its handles are released.
            return await _simConnectedTcs.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }
        catch (OperationCanceledException)
        {
            return false;
        }
        catch (TimeoutException)
        {
            Log.Warning("SimConnect connection timed out waiting for RecvOpen (10s)");
            await _connectionCts.CancelAsync();
            if (_thread is { IsAlive: true } && !_thread.Join(TimeSpan.FromSeconds(2)))
                Log.Warning("SimConnect thread did not exit after timeout — abandoning");
            _thread = null;
            _simConnectEvent?.Dispose();
            _simConnectEvent = null;
            _commandSignal?.Dispose();
            _commandSignal = null;
            _commandChannel = null;
            return false;
        }
    }

    /// <summary>
    ///     Waits until the simulator is running and not paused.
    /// </summary>
    /// <param name="cancellationToken">Cancels the wait.</param>
    public override async Task WaitForReadyAsync(CancellationToken cancellationToken)
    {
        while (true)
        {
            // Checked on every pass so cancellation is noticed even while the sim stays paused.
            cancellationToken.ThrowIfCancellationRequested();

            if (_connectionCts is null || _simconnect is null || _connectionCts.IsCancellationRequested)
                throw new SimClientNotConnectedError("SimConnect is not connected.");

            if (_simIsRunning && !_isPaused)
                return;

            // SimConnect events are delivered on the receive thread; polling avoids missing a pause transition.
            await Task.Delay(TimeSpan.FromMilliseconds(100), cancellationToken);
        }
    }

    private void SimConnectThreadLoop()
    {
        try
        {
            _simconnect = new global::Microsoft.FlightSimulator.SimConnect.SimConnect(
                "vmsacars",
                IntPtr.Zero,
                0,
                _simConnectEvent!,
                0);

            _simconnect.OnRecvOpen += SimConnect_OnRecvOpen;
            _simconnect.OnRecvQuit += SimConnect_OnRecvQuit;
            _simconnect.OnRecvException += SimConnect_OnRecvException;
            _simconnect.OnRecvEvent += SimConnect_OnRecvEvent;
            // AircraftLoaded arrives as a filename event, carrying the loaded aircraft file.
            _simconnect.OnRecvEventFilename += SimConnect_OnRecvEvent;
            _simconnect.OnRecvSystemState += SimConnect_RecvSystemState;
            _simconnect.OnRecvSimobjectData += SimConnect_OnRecvSimobjectData;
            _simconnect.OnRecvSimobjectDataBytype += SimConnect_OnRecvSimobjectDataBytype;
            _simconnect.OnRecvAirportList += SimConnect_OnRecvAirportList;
            _simconnect.OnRecvFacilityData += SimConnect_OnRecvFacilityData;
            _simconnect.OnRecvFacilityDataEnd += SimConnect_OnRecvFacilityDataEnd;

            // Block until the command queue or a SimConnect event wake us, then
            // drain bounded work. Keep the wait timed so we can periodically
            // recheck _connectionCts even when neither the external queue nor
            // SimConnect itself has activity.
            var waitHandles = new WaitHandle[] { _simConnectEvent!, _commandSignal!.WaitHandle };
            while (!_connectionCts.IsCancellationRequested)
            {
                // The 200 ms timeout bounds how long cancellation can go unnoticed when neither
                // SimConnect nor the command queue signals. Index 0 is the SimConnect event and
                // index 1 is the command signal, matching the order of waitHandles.
                var signaled = WaitHandle.WaitAny(waitHandles, 200);

                // Rechecked after the wait so a cancel that arrived while blocked stops the loop
                // before any more messages or commands are processed.
                if (_connectionCts.IsCancellationRequested)
                    break;

                switch (signaled)
                {
                    case 0:
                        // SimConnect has messages waiting
                        try
                        {
                            // All SimConnect callbacks, including data, events and facility
                            // replies, run here on this thread, which is why command execution
                            // also runs on this thread.
                            _simconnect.ReceiveMessage();
                        }
                        catch (COMException ex)
                        {
                            Log.Error(ex, "SimConnect ReceiveMessage error: {Error}", ex.Message);
                            // A receive failure is treated as a lost connection. The loop returns
                            // so the finally block still cancels pending futures and disposes the
                            // SimConnect handle.
                            HandleThreadDisconnect();
                            return;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex, "SimConnect exception: {Error}", ex.Message);
                            HandleThreadDisconnect();
                            return;
                        }

                        break;
                    case 1:
                        // Requested command
                        DrainCommandChannel();
                        break;
                }
            }
        }
        catch (COMException ex)
        {
            Log.Error("SimConnect thread COMException: {Error}", ex.Message);
            _simConnectedTcs?.TrySetResult(false);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "SimConnect thread exception: {Error}", ex.Message);
            _simConnectedTcs?.TrySetResult(false);
        }
        finally
        {
            // Pending futures are cancelled before the handle is disposed, so awaiters are
            // released whether the loop ended normally, by exception or by disconnect.
            CleanupOutstandingFutures();
            try
            {
                _simconnect?.Dispose();
            }
            catch (COMException)
            {
                // Ignore dispose errors
            }

            // Cleared so a later Connect does not return early on a stale instance.
            _simconnect = null;
            Log.Debug("SimConnect background thread exited");
        }
    }

    private void DrainCommandChannel()
    {
        // Clear the wake signal before draining so a producer that lands a
        // command during this drain re-Sets and we get another iteration —
        // otherwise that command would stay stranded until the next timed wait
        // tick.
        _commandSignal?.Reset();

        while (_commandChannel is not null && _commandChannel.Reader.TryRead(out var command))
        {
            ProcessCommand(command);
        }
    }


    private void ProcessCommand(ISimConnectCommand command)
    {
        if (_simconnect is null)
        {
            // Cancelled instead of run once the handle is gone, so that no caller waits forever.
            command.Cancel();
            return;
        }

        // Register pending futures for commands that need them
        switch (command)
        {
            case AirportCommand airportCmd:
                // Airport commands allocate their own request id from the shared counter and are
                // registered under it. They return here because Execute has already issued the
                // request.
                var simClientRequest = airportCmd.Execute(_simconnect, ref _currentRequestId);
                _pendingCommands.Register(simClientRequest, airportCmd);
                return;
            case InitializeTelemetryCommand:
                break;
            case WeatherCommand weatherCmd:
                _pendingCommands.Register(SimClientRequest.WeatherData, weatherCmd);
                break;
            case StartupCommand startupCmd:
                _pendingCommands.Register(SimClientRequest.Startup, startupCmd);
                break;
            case ClosestAirportCommand closestAirportCmd:
                _pendingCommands.Register(SimClientRequest.AirportsInRange, closestAirportCmd);
                break;
        }

        // Execute the command normally — it sets up the SimConnect request
        command.Execute(_simconnect);
    }

    private void HandleThreadDisconnect()
    {
        _simDebounceCts?.Cancel();
        _simDebounceCts?.Dispose();
        _simDebounceCts = null;
        _simIsRunning = false;
        _connectionCts?.Cancel();
        PublishSimClientEventAsync(new Acars.SimClient.Contracts.SimClientEvent(
            Acars.SimClient.Enums.SimClientEventKind.Disconnected, null, null));
    }

    private void CleanupOutstandingFutures()
    {
        _simConnectedTcs?.TrySetCanceled();
        _pendingCommands.CancelAll();
    }

    private void FinalizeStopAfterThreadExit(Thread? threadToJoin)
    {
        if (threadToJoin is not null && threadToJoin.IsAlive)
        {
            Log.Verbose("Waiting for SimConnect thread to exit");
            if (!threadToJoin.Join(TimeSpan.FromSeconds(2)))
                Log.Warning("SimConnect thread did not exit within 2 seconds — abandoning");
        }

        // The field is cleared only if it still refers to the joined thread, so a deferred
        // finalize cannot null out a thread started by a newer Connect.
        if (ReferenceEquals(_thread, threadToJoin))
            _thread = null;

        _simConnectEvent?.Dispose();
        _simConnectEvent = null;
        _commandSignal?.Dispose();
        _commandSignal = null;
        _connectionCts?.Dispose();
        _connectionCts = null;
    }

    /// <summary>
    ///     Returns false when the channel is full or the writer has been completed (stop in progress).
    /// </summary>
    private bool EnqueueCommand(ISimConnectCommand command)
    {
        if (_commandChannel is null || !_commandChannel.Writer.TryWrite(command))
            return false;

        // Wake the SimConnect thread so the command runs without depending on
        // whether SimConnect itself happens to publish an event next.
        _commandSignal?.Set();
        return true;
    }


    private void VS_OnLogEntryReceived(object? sender, LogEventArgs e)
    {
        Log.Verbose("LVar Log: {message}", e.LogEntry);
    }


    protected override async Task<bool> SimModuleInstalled(Version requiredVersion)
    {
        var lVarPath = _msfsReader.LVarModulePath;
        if (!Directory.Exists(lVarPath))
            throw new SimClientCompatibilityError("LVar Module Missing, please download it from FSUIPC.com");
        var manifestPath = lVarPath / "manifest.json";
        if (!File.Exists(manifestPath))
            throw new SimClientCompatibilityError(
                "FSUIPC WASM module not installed, please download it from FSUIPC.com");
        Dictionary<string, object?>? json;
        try
        {
            // Opened with ReadWrite sharing so the read still succeeds while another process holds
            // the manifest open.
            await using var stream = File.Open(manifestPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            json = await System.Text.Json.JsonSerializer.DeserializeAsync<Dictionary<string, object?>>(stream);
        }
        catch (Exception e)
        {
            Log.Error("Error reading manifest.json: {error}", e.Message);
            throw new SimClientCompatibilityError(
                "Error reading FSUIPC WASM manifest file, please reinstall from fsuipc.com", e);
        }

        if (json is null || json.Count == 0)
            throw new SimClientCompatibilityError(
                "Error reading FSUIPC WASM manifest file, please reinstall from fsuipc.com");

        // Check JSON package_version for out-of-date modules
        var moduleManifestCurrentVersion = new Version(Convert.ToString(json["package_version"]) ?? "");
        // An empty or missing package_version throws from the Version constructor and is not
        // caught here.
        if (moduleManifestCurrentVersion < requiredVersion)
            throw new SimClientCompatibilityError(
                $"The FSUIPC WASM module is out of date, minimum {requiredVersion} is required, please update from fsuipc.com");

        return true;
    }

    private void StartLVarCollection()
    {
        try
        {
            Log.Debug("Starting LVar collection");
            MSFSVariableServices.LogLevel = LOGLEVEL.INFO;
            // The flag keeps the handlers from being added twice across repeated registrations.
            // Stop removes them and resets the flag.
            if (!_callbackAdded)
            {
                Log.Verbose("Adding LVar callbacks");
                MSFSVariableServices.OnValuesChanged += VS_OnValuesChanged;
                MSFSVariableServices.OnLogEntryReceived += VS_OnLogEntryReceived;
                _callbackAdded = true;
            }

            _lVarFirstRead = true;
            MSFSVariableServices.Init();
            MSFSVariableServices.Start();
        }
        catch (Exception e)
        {
            Log.Error("Error initializing WASM module: {Error}", e.Message);
        }
    }

    protected override void Stop()
    {
        Log.Debug("Disconnecting from SimConnect");

        // Cancelled first so the receive loop stops picking up work while the rest of the teardown
        // runs.
        _connectionCts?.Cancel();
        _disconnecting = true;

        _simDebounceCts?.Cancel();
        _simDebounceCts?.Dispose();
        _simDebounceCts = null;
        _simIsRunning = false;

        using (_dataUpdateLock.EnterScope())
        {
            // Reset under the lock so GetLastTelemetry cannot hand out data left over from the
            // previous session.
            _latestData = new AcarsDataRequest();
        }

        // Completing the writer makes later EnqueueCommand calls fail instead of queuing work that
        // would never run.
        _commandChannel?.Writer.TryComplete();

        // Stop LVar collection
        try
        {
            if (MSFSVariableServices.IsRunning)
            {
                Log.Debug("Stopping lvar collector");
                MSFSVariableServices.Stop();
            }

            if (_callbackAdded)
            {
                Log.Verbose("Removing callbacks");
                MSFSVariableServices.OnValuesChanged -= VS_OnValuesChanged;
                MSFSVariableServices.OnLogEntryReceived -= VS_OnLogEntryReceived;
                _callbackAdded = false;
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error stopping LVar collection");
        }

        var threadToJoin = _thread;

        // When Stop runs from a SimConnect callback, joining here would make the thread wait on
        // itself. The join and cleanup are therefore moved to the thread pool, and the loop exits
        // once it sees the cancelled token.
        if (threadToJoin is { IsAlive: true } && ReferenceEquals(Thread.CurrentThread, threadToJoin))
        {
            Log.Verbose("Deferring SimConnect thread join from callback thread");
            Task.Run(() => { FinalizeStopAfterThreadExit(threadToJoin); });
            return;
        }

        FinalizeStopAfterThreadExit(threadToJoin);
    }


    /// <summary>
    ///     Retrieves the latest telemetry from the simulator.
    /// </summary>
    /// <param name="token">The cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    protected override Task<AcarsDataRequest?> GetLastTelemetry(CancellationToken token)
    {
        if (_commandChannel is null || token.IsCancellationRequested)
            return Task.FromResult<AcarsDataRequest?>(null);

        // No telemetry is handed out while the sim is not running.
        if (!_simIsRunning)
            return Task.FromResult<AcarsDataRequest?>(null);
        using (_dataUpdateLock.EnterScope())
        {
            if (!_latestData.IsFilled)
                return Task.FromResult<AcarsDataRequest?>(null);
            // A position of exactly 0,0 is treated as not yet valid and is never returned.
            if (_latestData is { Latitude: 0, Longitude: 0 })
                return Task.FromResult<AcarsDataRequest?>(null);
            // A deep clone is returned so the caller never shares the instance that SimConnect
            // callbacks keep mutating under the lock.
            return Task.FromResult<AcarsDataRequest?>(_latestData.FastDeepClone());
        }
    }


    /// <summary>
    ///     Creates a new data request asynchronously  based on the current aircraft configuration. Merged later as the other
    ///     data has to be derived from SimConnect.
    /// </summary>
    /// <param name="token">The cancellation token to use for the asynchronous operation.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains the created data request object.</returns>
    protected override Task<AcarsDataRequest?> CreateDataRequest(CancellationToken token)
    {
        //Do nothing;
        return Task.FromResult<AcarsDataRequest?>(null);
    }

    private void SimConnect_OnRecvOpen(global::Microsoft.FlightSimulator.SimConnect.SimConnect simconnect,
        SIMCONNECT_RECV_OPEN data)
    {
        Log.Verbose("SimConnect_OnRecvOpen, app={name}", data.szApplicationName);

        // System event subscription happens exactly once per connection — at session init.
        simconnect.SubscribeToSystemEvent(SimClientEvent.PauseEx1, "Pause_EX1");
        simconnect.SubscribeToSystemEvent(SimClientEvent.AircraftLoaded, "AircraftLoaded");
        simconnect.SubscribeToSystemEvent(SimClientEvent.Sim, "Sim");
        simconnect.MapClientEventToSimEvent(SimClientEvent.Pause, "PAUSE_SET");

        // Data definitions are registered once per connection.
        simconnect.RegisterType<StartupRequest>(SimClientDefinition.Startup);
        simconnect.RegisterType<WeatherRequest>(SimClientDefinition.WeatherData);
        simconnect.RegisterType<TelemetryRequest>(SimClientDefinition.FlightData);
        AirportCommand.RegisterDefinitions(simconnect, _simType);

        Log.Verbose("SimConnect transport connected (OnRecvOpen)");
        // Registrations happen before the connect is reported, so commands enqueued after Connect
        // returns see the definitions in place.
        _simConnectedTcs?.TrySetResult(true);
    }

    private void SimConnect_OnRecvQuit(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV data)
    {
        Log.Error("SimConnect_OnRecvQuit, dwid={dwid}", data.dwID);
        HandleThreadDisconnect();
    }

    private void SimConnect_OnRecvException(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_EXCEPTION data)
    {
        Log.Error("SimConnect_OnRecvException: {error}", (SIMCONNECT_EXCEPTION)data.dwException);
    }

    private void SimConnect_RecvSystemState(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_SYSTEM_STATE data)
    {
        var requestId = data.dwRequestID;
        if (requestId == (uint)SimClientRequest.SystemState_AircraftLoaded)
        {
            Log.Debug("Found aircraft config file: {path}", data.szString);

            // Try pending request first
            if (_pendingCommands.TryGet(SimClientRequest.Startup, out var command) &&
                command is StartupCommand startupCmd)
                startupCmd.HandleAircraftResponse(data.szString);
        }
    }

    private void SimConnect_OnRecvSimobjectData(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_SIMOBJECT_DATA data)
    {
        switch (data.dwRequestID)
        {
            case (uint)SimClientRequest.FlightDataStartup:
            case (uint)SimClientRequest.FlightDataCallback:
                MapStaticDataRequest((TelemetryRequest)data.dwData[0]);
                break;
            case (uint)SimClientRequest.WeatherData:
                // A missing pending weather request is ignored.
                if (_pendingCommands.TryComplete(SimClientRequest.WeatherData, out var weatherCmd) &&
                    weatherCmd is WeatherCommand wc)
                    try
                    {
                        wc.HandleResponse((WeatherRequest)data.dwData[0]);
                    }
                    catch (Exception ex)
                    {
                        // Hand the failure to the awaiter instead of faulting the SimConnect thread.
                        wc.SetException(ex);
                    }

                break;
            default:
                PopulateSimVars(data);
                break;
        }
    }

    private void SimConnect_OnRecvSimobjectDataBytype(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE data)
    {
        switch (data.dwRequestID)
        {
            case (uint)SimClientRequest.Startup:
                MapSimConnectStartRequest((StartupRequest)data.dwData[0]);
                break;
            case (uint)SimClientRequest.FlightDataStartup:
            case (uint)SimClientRequest.FlightDataCallback:
                MapStaticDataRequest((TelemetryRequest)data.dwData[0]);
                break;
            default:
                PopulateSimVars(data);
                break;
        }
    }

    private void SimConnect_OnRecvEvent(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_EVENT data)
    {
        var uEventID = data.uEventID;
        var dwData = data.dwData;
        switch ((SimClientEvent)uEventID)
        {
            case SimClientEvent.PauseEx1:
                HandlePause(dwData != 0);
                // An unpause also confirms the connection.
                if (dwData == 0) _simConnectedTcs?.TrySetResult(true);
                break;

            case SimClientEvent.AircraftLoaded:
                // Try pending request first
                if (_pendingCommands.TryGet(SimClientRequest.Startup, out var command) &&
                    command is StartupCommand startupCmd)
                    startupCmd.HandleAircraftResponse(((SIMCONNECT_RECV_EVENT_FILENAME)data).szFileName);
                break;

            case SimClientEvent.Sim:
                HandleSimRunningEvent(dwData != 0);
                break;

            default:
                Log.Information("Uncaptured SystemEvent, ID={ToStringFast}, dwData={Value}",
                    ((SimClientEvent)uEventID).ToStringFast(), dwData);
                break;
        }
    }

    private void HandleSimRunningEvent(bool isRunning)
    {
        // SimConnect sim-running events can arrive in immediate 1/0 pairs.
        // A 0 must hold for 2.5 seconds before it counts; a 1 cancels a pending 0.
        if (isRunning)
        {
            _simDebounceCts?.Cancel();
            _simDebounceCts?.Dispose();
            _simDebounceCts = null;
            if (!_simIsRunning)
            {
                _simIsRunning = true;
                Log.Information("Sim running state: in flight");
                // Keep waiting for a later unpause before declaring readiness.
                if (_isPaused)
                    Log.Information("Sim running but paused — readiness waits for the unpaused state");
            }
        }
        else
        {
            // Only one debounce is pending at a time, so a repeated 0 does not restart the timer.
            if (!_simIsRunning || _simDebounceCts is not null)
                return; // nothing to clear, or a debounce is already pending
            var debounceCt = (_simDebounceCts = new CancellationTokenSource()).Token;
            Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(TimeSpan.FromMilliseconds(2500), debounceCt);
                    // Runs on the thread pool, not the SimConnect thread, which is why
                    // _simIsRunning is volatile.
                    _simIsRunning = false;
                    Log.Information("Sim running state: not in flight (debounce settled)");
                }
                catch (OperationCanceledException)
                {
                    if (_disconnecting)
                        Log.Verbose("Sim=0 debounce cancelled (disconnect teardown)");
                    else
                        Log.Verbose("Sim=0 debounce cancelled (spurious pair)");
                }
            }, debounceCt);
        }
    }

    #region Airport Data (queue-based)

    /// <summary>
    ///     Gets the airport data for the specified ICAO code asynchronously.
    /// </summary>
    /// <param name="icao">The ICAO code of the airport.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The airport data.</returns>
    protected override async Task<Airport?> GetAirportData(string icao, CancellationToken cancellationToken)
    {
        // Upper-cased before the command is built so the facility request and its registry key use
        // a single spelling.
        icao = icao.ToUpperInvariant();
        var command = new AirportCommand(icao);
        if (!EnqueueCommand(command))
            return null;
        return await command.Task.WaitAsync(cancellationToken);
    }

    /// <summary>
    ///     Finds the closest airport to the specified location asynchronously.
    /// </summary>
    /// <param name="location">The destination point representing the location.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    protected override async Task<Airport?> FindClosestAirport(LatLonPoint location,
        CancellationToken cancellationToken)
    {
        var command = new ClosestAirportCommand(location);
        if (!EnqueueCommand(command))
            return null;

        var result = await command.Task.WaitAsync(cancellationToken);
        Log.Verbose("Got the airport list, total of {n} airports", result.Count);

        // Order by distance from the location and keep the closest candidates;
        // the scenery lookup below supplies the bounds check for containment.
        // GetAirportData already upper-cases its input internally.
        var airports = result
            .Select(a =>
            {
                // Sets each candidate's distance from the location (the two zeros are passed
                // through as-is) so the list can be ordered by distance.
                a.UpdateLocations(location, 0, 0, isPlayerOnGround: false);
                return a;
            })
            .OrderBy(a => a.Distance)
            .Take(3)
            .ToList();

        Log.Verbose("Selected the 3 closest: {airports}", airports);

        // Sequential scenery lookups in order of distance; the first airport whose
        // bounds contain the location wins.
        foreach (var closestAirport in airports)
        {
            // Each lookup is a separate queued command, awaited in turn, so at most three facility
            // requests are made and the nearest containing airport wins.
            var fullAirport = await GetAirportData(closestAirport.ICAO, cancellationToken);
            if (fullAirport?.Bounds is not null && fullAirport.Bounds.Contains(location.ToPoint()))
            {
                fullAirport.UpdateLocations(location, 0, 0, isPlayerOnGround: false);
                return fullAirport;
            }
        }

        // Null also covers an empty airport list or a location outside all three boundaries.
        return null;
    }

    /// <summary>
    ///     Process airport list response from SimConnect.
    /// </summary>
    private void SimConnect_OnRecvAirportList(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_AIRPORT_LIST data)
    {
        // Background thread receives airport list
        // Complete pending request using pending command pattern
        // The list may arrive in several packets, so the command stays pending until the last one.
        if (_pendingCommands.TryGet(SimClientRequest.AirportsInRange, out var command) && command is ClosestAirportCommand closestAirportCmd)
        {
            closestAirportCmd.HandleResponse(data);
            if (closestAirportCmd.Task.IsCompleted)
                _pendingCommands.Remove(SimClientRequest.AirportsInRange);
        }
    }

    /// <summary>
    ///     Process facility data response from SimConnect.
    /// </summary>
    private void SimConnect_OnRecvFacilityData(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_FACILITY_DATA data)
    {
        // Background thread receives facility data
        // Map UserRequestId to SimClientRequest enum.
        var requestId = (SimClientRequest)data.UserRequestId;
        // TryGet leaves the command pending so later records for the same request can still be
        // routed to it. The end marker below removes it.
        if (!_pendingCommands.TryGet(requestId, out var command) || command is not AirportCommand airportCmd)
            return;

        switch (data.Data[0])
        {
            case AirportRequestStruct airport:
                airportCmd.HandleAirportData(airport);
                break;
            case RunwayRequestStruct runway:
                airportCmd.HandleRunwayData(runway);
                break;
            case ThresholdRequestStruct threshold:
                airportCmd.HandleThresholdData(threshold);
                break;
            case ParkingRequestStruct parking:
                airportCmd.HandleParkingData(parking);
                break;
        }
    }

    /// <summary>
    ///     Process facility data end marker from SimConnect.
    /// </summary>
    private void SimConnect_OnRecvFacilityDataEnd(global::Microsoft.FlightSimulator.SimConnect.SimConnect sender,
        SIMCONNECT_RECV_FACILITY_DATA_END data)
    {
        var requestId = (SimClientRequest)data.RequestId;
        // TryComplete removes the pending entry, so any records that arrive after the end marker
        // are dropped.
        if (!_pendingCommands.TryComplete(requestId, out var command) || command is not AirportCommand airportCmd)
            return;

        airportCmd.Complete();
    }

    #endregion

    #region Data Mapping Functions

    /// <summary>
    /// Codes 0, 1, 2, 3 and 5 map to specific engine types; code 4 and any unknown value default to
    /// Jet.
    /// </summary>
    internal static EngineType MapEngineType(int engineType)
    {
        return engineType switch
        {
            0 => EngineType.Piston,
            1 => EngineType.Jet,
            2 => EngineType.None,
            3 => EngineType.Helo,
            5 => EngineType.Turboprop,
            _ => EngineType.Jet
        };
    }

    public override void SendEventToSim(SimEvent ev)
    {
        // The result is ignored, so an event is silently dropped when the queue is full or closed.
        EnqueueCommand(new SendEventCommand(ev));
    }

    /// <inheritdoc />
    public override async Task<AcarsStartRequest?> GetStartupStateAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        // Startup data is requested only while the sim is running and unpaused; otherwise the call
        // fails immediately.
        if (!_simIsRunning || _isPaused)
            throw new SimClientNotReadyError("SimConnect startup state is not available.");

        var cmd = new StartupCommand(_simType);
        if (!EnqueueCommand(cmd))
            throw new SimClientError("SimConnect not connected");

        // wait on both the inbound caller token AND _connectionCts
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(
            cancellationToken,
            _connectionCts?.Token ?? CancellationToken.None);

        // Both the startup data and the aircraft path must arrive. The second comes from either
        // the AircraftLoaded system state or the AircraftLoaded event.
        var startupData = await cmd.StartupTask.WaitAsync(linkedCts.Token);
        startupData.ConfigFile = await cmd.AircraftTask.WaitAsync(linkedCts.Token);

        return startupData;
    }

    private void MapSimConnectStartRequest(StartupRequest data)
    {
        // Background thread receives startup data
        // Pass to the pending StartupCommand via pending command pattern
        if (!_pendingCommands.TryGet(SimClientRequest.Startup, out var command) || command is not StartupCommand startupCmd)
            return;

        Log.Verbose("Startup data received, dispatching to command");
        // The result is stored for RegisterDataStreamsAsync, which refuses to run until it is set.
        _startRequest = startupCmd.HandleStartupResponse(data, _isPaused);
    }

    public override async Task RegisterDataStreamsAsync(AircraftConfig.AircraftConfig aircraftConfig,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(aircraftConfig);
        cancellationToken.ThrowIfCancellationRequested();

        //Setup the aircraft config
        SetAircraftConfig(aircraftConfig);
        // Checked after SetAircraftConfig, so the config is applied even when registration is then
        // refused.
        if (_startRequest is null)
            throw new SimClientNotReadyError(
                "SimConnect startup state must be retrieved before telemetry registration.");

        List<SimVarRequest> simvarSnapshot;
        using (_dataUpdateLock.EnterScope())
        {
            //Get the variable offsets from the aircraft config file.
            PrepareFeatureOffsets();

            // Snapshot _simvarRequests on the calling thread, then ship it to the SimConnect thread.
            // Snapshot is taken after PrepareFeatureOffsets completes so we send the final populated list.
            simvarSnapshot = _simvarRequests.ToList();
        }

        // Register custom variables on the SimConnect thread so the send path has exactly one writer.
        var registrationCmd = new InitializeTelemetryCommand(_ =>
        {
            foreach (var simvar in simvarSnapshot) RegisterToSimConnect(simvar);

            RegisterAndStartCollection(simvarSnapshot);
            StartLVarCollection();
        });
        if (!EnqueueCommand(registrationCmd))
            throw new SimClientNotConnectedError("SimConnect is not connected.");
        // Completes once the lambda has run on the SimConnect thread, so callers know the
        // definitions and requests have been issued.
        await registrationCmd.Task;
    }

    private void PrepareFeatureOffsets()
    {
        // Rebuilt on every call. Ids keep counting up from the shared counters and are never
        // reused within a client.
        _simvarRequests.Clear();
        var offsetCount = 0;

        foreach (var (address, type) in _aircraftConfig?.GetAllAddresses() ?? [])
        {
            // Only addresses with the "a:" prefix, in any case, become SimConnect data
            // definitions. Other addresses are fed only through the LVar path.
            if (!address.StartsWith("a:", StringComparison.InvariantCultureIgnoreCase))
                continue;
            SimVarRequest simVar;
            try
            {
                // Definition and request ids come from separate counters, both starting above 100.
                // The request counter is shared with airport commands, which keeps their ids from
                // colliding.
                var definition = (uint)Interlocked.Increment(ref _currentDefinitionId);
                var request = (uint)Interlocked.Increment(ref _currentRequestId);

                simVar = new SimVarRequest
                {
                    Address = address,
                    Definition = (SimClientDefinition)definition,
                    Request = (SimClientRequest)request
                };
            }
            catch (ArgumentException e)
            {
                Log.Error(e, "Error parsing variable");
                continue;
            }

            _simvarRequests.Add(simVar);
            offsetCount++;
        }

        Log.Verbose("Prepared {count} simVars for registration", offsetCount);
    }

    private void RegisterToSimConnect(SimVarRequest simVar)
    {
        if (_simconnect is null)
            return;

        _simconnect.AddToDataDefinition(
            simVar.Definition,
            simVar.Name,
            simVar.Units,
            SIMCONNECT_DATATYPE.FLOAT64,
            0.0f,
            SimConnect.SIMCONNECT_UNUSED);

        // Each variable has its own single-FLOAT64 definition, so every reply carries exactly one
        // double in dwData[0].
        _simconnect.RegisterDataDefineStruct<double>(simVar.Definition);
    }

    private void PopulateSimVars(SIMCONNECT_RECV_SIMOBJECT_DATA data)
    {
        var requestId = (SimClientRequest)data.dwRequestID;
        // Matches on the request id because each simvar owns a unique one. This iterates the live
        // list under the lock that guards its rebuild on another thread.
        using (_dataUpdateLock.EnterScope())
        {
            foreach (var simvar in _simvarRequests)
                if (simvar.Request == requestId)
                {
                    var value = (double)data.dwData[0];

                    //Update the state var with the new value.
                    simvar.Value = value;

                    //If the aircraft config has this variable we forward the value so we can determine if a variable
                    //needs to be remapped based off original:sim settings within the aircraft coonfig.
                    _aircraftConfig?.SetValueForAddress(simvar.Address, value);
                }
        }
    }

    /// <summary>
    ///     Starts the data requests - runs on the background SimConnect thread.
    /// </summary>
    /// <param name="simvarSnapshot">
    ///     Snapshot of the simvar list taken before enqueue, so the send path never touches the live list.
    /// </param>
    private void RegisterAndStartCollection(List<SimVarRequest> simvarSnapshot)
    {
        if (_simconnect is null)
            return;

        Log.Verbose("Starting data requests");
        // The by-type request delivers a single immediate sample, and the per-frame CHANGED
        // request then sends only the frames where values differ.
        _simconnect.RequestDataOnSimObjectType(
            SimClientRequest.FlightDataStartup,
            SimClientDefinition.FlightData,
            0,
            SIMCONNECT_SIMOBJECT_TYPE.USER);
        _simconnect.RequestDataOnSimObject(
            SimClientRequest.FlightDataCallback,
            SimClientDefinition.FlightData,
            SimConnect.SIMCONNECT_OBJECT_ID_USER,
            SIMCONNECT_PERIOD.SIM_FRAME,
            SIMCONNECT_DATA_REQUEST_FLAG.CHANGED,
            0,
            0,
            0);

        // Request each simvar - iterate over the snapshot, not the live list.
        foreach (var simvar in simvarSnapshot)
        {
            // One-time seed, followed by updates whenever the value changes.
            _simconnect.RequestDataOnSimObjectType(
                simvar.Request,
                simvar.Definition,
                0,
                SIMCONNECT_SIMOBJECT_TYPE.USER);
            _simconnect.RequestDataOnSimObject(
                simvar.Request,
                simvar.Definition,
                SimConnect.SIMCONNECT_OBJECT_ID_USER,
                SIMCONNECT_PERIOD.SIM_FRAME,
                SIMCONNECT_DATA_REQUEST_FLAG.CHANGED,
                0,
                0,
                0);
        }
    }

    private void MapStaticDataRequest(TelemetryRequest telemetry)
    {
        // Samples without a sim date/time, or sitting near 0,0 after rounding to whole degrees,
        // are dropped before they can overwrite good data.
        if (telemetry.Year == 0 || telemetry.DayOfYear == 0 || telemetry.Time == 0 ||
            (Math.Round(telemetry.Latitude) == 0 && Math.Round(telemetry.Longitude) == 0))
            return;

        // Builds UTC from year, day of year and seconds of the day; for example Year 2024,
        // DayOfYear 32 and Time 3600 gives 1 Feb 2024 01:00:00Z.
        var dt = new DateTime((int)telemetry.Year, 1, 1);
        dt = dt.AddDays(telemetry.DayOfYear - 1);
        var dateTimeOffset = new DateTimeOffset(dt.AddSeconds(telemetry.Time), TimeSpan.Zero);
        if (dateTimeOffset == default) return;

        using (_dataUpdateLock.EnterScope())
        {
            _latestData ??= new AcarsDataRequest();
            _latestData.IsFilled = true;
            // Telemetry still lands while paused; the pause state comes from the pause event.
            _latestData.Paused = _isPaused;
            _latestData.Replay = false;
            _latestData.DateTime = dateTimeOffset;
            _latestData.DateTimeSystem = DateTime.UtcNow;
            _latestData.Latitude = telemetry.Latitude;
            _latestData.Longitude = telemetry.Longitude;
            // The pitch sign is inverted so the stored value has the opposite sign to the sim
            // value.
            _latestData.Pitch = telemetry.Pitch * -1;
            _latestData.Bank = telemetry.Bank;
            _latestData.Heading = GeometryUtils.NormalizeHeading(telemetry.Heading);
            _latestData.HeadingMagnetic = GeometryUtils.NormalizeHeading(telemetry.HeadingMagnetic);
            _latestData.MagVar = Math.Round(telemetry.MagVar, 2);
            _latestData.GroundSpeed = Speed.FromKnots(telemetry.GroundSpeed);
            _latestData.IndicatedAirspeed = Speed.FromKnots(telemetry.IndicatedSpeed);
            _latestData.VerticalSpeed = Speed.FromFeetPerMinute(telemetry.VerticalSpeed);
            _latestData.VerticalSpeedTouchdown = Speed.FromFeetPerMinute(telemetry.VerticalSpeed);
            _latestData.GForce = Math.Round(telemetry.GForce, 2);
            _latestData.GForceTouchDown = Math.Round(telemetry.GForce, 2);
            _latestData.ParkBrake = telemetry.ParkingBrake;
            _latestData.Flaps = (int)telemetry.FlapsIndex;
            // Gear counts as up only when the extension is exactly zero, so any partial extension
            // counts as down.
            _latestData.GearUp = telemetry.GearExtendedPct == 0;
            _latestData.SimRate = telemetry.SimulationRate;
            _latestData.OnGround = telemetry.OnGround;
            _latestData.SlewActive = telemetry.SlewActive;
            _latestData.UnlimitedFuel = telemetry.UnlimitedFuel;
            _latestData.TotalWeight = Mass.FromPounds(telemetry.TotalWeight);
            _latestData.EmptyWeight = Mass.FromPounds(telemetry.EmptyWeight);
            _latestData.FuelQuantity = Mass.FromPounds(telemetry.FuelQuantity);
            // Payload is derived as total minus empty weight; for example 150000 lb total and
            // 90000 lb empty gives 60000 lb.
            _latestData.PayloadWeight = _latestData.TotalWeight - _latestData.EmptyWeight;
            _latestData.PlaneAltitude = Length.FromFeet(telemetry.PlaneAltitude);
            // Height above ground is forced to zero while on the ground; for example 1520.4 ft
            // altitude over 1200 ft ground gives 320.4 ft.
            _latestData.GroundAltitude = _latestData.OnGround
                ? Length.Zero
                : Length.FromFeet(Math.Round(telemetry.PlaneAltitude - telemetry.GroundAltitude, 2));
            _latestData.EngineType = MapEngineType(telemetry.EngineType);
            _latestData.EngineCount = Convert.ToInt16(telemetry.EngineCount);
            // Arrays are sized to the reported engine count, and only the first four slots are
            // filled below. A count above four leaves the extra slots at default.
            _latestData.EngineN2Percent = new float[_latestData.EngineCount];
            _latestData.EngineFuelFlow = new MassFlow[_latestData.EngineCount];
            _latestData.TransponderCode = (uint)telemetry.TransponderCode;

            // Engine 1
            if (_latestData.EngineCount >= 1)
            {
                // Piston engines take the prop N2 and fuel-flow fields; every other engine type,
                // including electric and helo, takes the turbine fields.
                if (_latestData.EngineType == EngineType.Piston)
                {
                    _latestData.EngineN2Percent[0] = Convert.ToSingle(Math.Round(telemetry.PropEng1N2, 2));
                    _latestData.EngineFuelFlow[0] = MassFlow.FromPoundsPerHour(telemetry.PropEng1FuelFlow);
                }
                else
                {
                    _latestData.EngineN2Percent[0] = Convert.ToSingle(Math.Round(telemetry.TurbEng1N2, 2));
                    _latestData.EngineFuelFlow[0] = MassFlow.FromPoundsPerHour(telemetry.TurbEng1FuelFlow);
                }
            }

            // Engine 2
            if (_latestData.EngineCount >= 2)
            {
                if (_latestData.EngineType == EngineType.Piston)
                {
                    _latestData.EngineN2Percent[1] = Convert.ToSingle(Math.Round(telemetry.PropEng2N2, 2));
                    _latestData.EngineFuelFlow[1] = MassFlow.FromPoundsPerHour(telemetry.PropEng2FuelFlow);
                }
                else
                {
                    _latestData.EngineN2Percent[1] = Convert.ToSingle(Math.Round(telemetry.TurbEng2N2, 2));
                    _latestData.EngineFuelFlow[1] = MassFlow.FromPoundsPerHour(telemetry.TurbEng2FuelFlow);
                }
            }

            // Engine 3
            if (_latestData.EngineCount >= 3)
            {
                if (_latestData.EngineType == EngineType.Piston)
                {
                    _latestData.EngineN2Percent[2] = Convert.ToSingle(Math.Round(telemetry.PropEng3N2, 2));
                    _latestData.EngineFuelFlow[2] = MassFlow.FromPoundsPerHour(telemetry.PropEng3FuelFlow);
                }
                else
                {
                    _latestData.EngineN2Percent[2] = Convert.ToSingle(Math.Round(telemetry.TurbEng3N2, 2));
                    _latestData.EngineFuelFlow[2] = MassFlow.FromPoundsPerHour(telemetry.TurbEng3FuelFlow);
                }
            }

            // Engine 4
            if (_latestData.EngineCount >= 4)
            {
                if (_latestData.EngineType == EngineType.Piston)
                {
                    _latestData.EngineN2Percent[3] = Convert.ToSingle(Math.Round(telemetry.PropEng4N2, 2));
                    _latestData.EngineFuelFlow[3] = MassFlow.FromPoundsPerHour(telemetry.PropEng4FuelFlow);
                }
                else
                {
                    _latestData.EngineN2Percent[3] = Convert.ToSingle(Math.Round(telemetry.TurbEng4N2, 2));
                    _latestData.EngineFuelFlow[3] = MassFlow.FromPoundsPerHour(telemetry.TurbEng4FuelFlow);
                }
            }
        }
    }

    /// <summary>
    ///     Handles the LVar values changed event.
    /// </summary>
    /// <param name="sender">The sender object.</param>
    /// <param name="e">The event arguments.</param>
    private void VS_OnValuesChanged(object? sender, EventArgs e)
    {
        if (_latestData is null)
            return;

        //Then if MSFSVariableService itself is not running and we not sure we have any updates we note this too.
        if (!MSFSVariableServices.IsRunning)
            return;

        // Checking first iteration otherwise we do not get the values on the first run as they have not changed.
        // As long as property or LVar has some form of update in sim we should pick it up.
        if (!_lVarFirstRead)
            if (MSFSVariableServices.LVarsChanged is null || MSFSVariableServices.LVarsChanged.Count == 0)
                return;

        if (_aircraftConfig is null)
            return;

        //Go through the aircraft config addresses and see if they in the LVar services changed list
        //This also applies to any property items in the aircraft config, LVars should be used in preference as these
        //will hold any changes, however some older configs may not have been updated.
        foreach (var simAddress in _aircraftConfig.GetAllAddresses())
        {
            var address = simAddress.Source;

            //If this is our first time through, we will update all variables, otherwise we will process
            //the LVars Changed list.
            if (!_lVarFirstRead && !MSFSVariableServices.LVarsChanged.Exists(address)) continue;

            //Loop through any LVARS found in current aircraft and update aircraft config.
            if (MSFSVariableServices.LVars.Exists(address))
            {
                var value = MSFSVariableServices.LVars[address].Value;
                //Update the priority map in the config
                _aircraftConfig.SetValueForAddress(address, value);
            }
        }

        //End first read of LVARS and service callbacks.
        _lVarFirstRead = false;
    }

    private void HandlePause(bool isPaused)
    {
        using (_dataUpdateLock.EnterScope())
        {
            _latestData ??= new AcarsDataRequest();
            // Pause state and the snapshot's Paused flag are written together under the lock, so a
            // telemetry copy never shows one without the other.
            _isPaused = isPaused;
            _latestData.Paused = isPaused;
        }
    }

    #endregion

    #region SimConnect Command Classes

    /// <summary>
    ///     Retrieves the current weather data from the simulator.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task.</returns>
    /// <remarks>
    ///     Returns basic weather from SimConnect.
    /// </remarks>
    protected override async Task<Weather?> GetCurrentWeather(CancellationToken cancellationToken)
    {
        var cmd = new WeatherCommand();
        if (!EnqueueCommand(cmd))
            return null;
        return await cmd.Task.WaitAsync(cancellationToken);
    }

    #endregion
}
