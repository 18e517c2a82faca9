/*
 * Runs the lifecycle of a flight session: starting or resuming a PIREP against a simulator
 * runtime, cancelling it, completing it once on the ground, and filing it. StartPirep builds a
 * Session with a runtime from the factory, connects, and loads the departure and arrival airports
 * from the sim. It then hands the rest to a background task, which waits for the sim, fetches its
 * startup state, and passes through StartRequestDataReceived and SetPirep to record start data and
 * build the state machine before telemetry starts. Calls share _appManager.Session and SimRuntime,
 * AirportRepository, _resumingFlight and two cancellation sources, and ResetStartupCts and
 * CancelStartupAsync keep a stale startup task from acting on a newer session. CancelSession and
 * FlightComplete tear the runtime down under a one-slot semaphore, and each transition is
 * broadcast as a SessionStateChangedEvent.
 */
using Acars.Background;
using Acars.Background.Interfaces;
using Acars.Configuration.Interfaces;
using Acars.Database.Interfaces;
using Acars.Database.Repositories;
using Acars.Domain.Scripting.Interfaces;
using Acars.Domain.Scripting.Storage;
using Acars.StateMachine;
using Acars.Errors;
using Acars.SimClient.AircraftConfig;
using CommunityToolkit.Mvvm.ComponentModel;
using MessagePipe;
using Refit;
using Serilog;
using Serilog.Events;
using Sentry;
using Acars.ApiClient.Errors;
using Acars.ApiClient.Extensions;
using Nuke.Common.IO;
using Acars.Configuration;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Services.Interfaces;
using Acars.SimClient;                        // For SimClientError
using Acars.SimClient.AircraftConfig.Errors;  // For ConfigMapException
using Acars.SimClient.Events;
using Acars.SimClient.Interfaces;
using BRILEVIO.Utilities;

namespace Acars.Managers;

public class SessionManager : ObservableObject, ISessionManager
{
    /// <summary>
    /// Set once the sim connects to a repository that reads airports through the session's runtime,
    /// and nulled by every teardown; it is handed to FindClosestAirport and to each new
    /// StateMachine.
    /// </summary>
    public IAirportRepository? AirportRepository;
    
    // Configuration
    private readonly IAirportService _airportSvc;
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IAudioService _audioSvc;
    private readonly IBackgroundQueue _backgroundTasks;
    private readonly IExportQueueProcessor _exportQueueProcessor;
    private readonly IPirepRepository _pirepRepository;
    private readonly IPirepService _pirepService;
    private readonly IRulesService _rulesService;
    private readonly ISimRuntimeFactory _simRuntimeFactory;
    /// <summary>
    /// Publishes the session transitions (Started, Updated, Completed, Cancelled, Filed, Idle and
    /// so on) that the state machine and other listeners react to.
    /// </summary>
    private readonly MessagePipe.IAsyncPublisher<SessionStateChangedEvent> _stateChangePublisher;
    /// <summary>
    /// Not used directly here; it is passed into each StateMachine built by SetPirep, along with
    /// the telemetry subscriber below.
    /// </summary>
    private readonly MessagePipe.IAsyncSubscriber<SessionStateChangedEvent> _stateChangeSubscriber;
    private readonly MessagePipe.IAsyncSubscriber<Acars.Models.Events.TelemetryEvent> _telemetrySubscriber;
    private readonly IUIStateService _uiStateService;
    /// <summary>
    /// Lets only one of CancelSession or FlightComplete tear down a runtime at a time.
    /// </summary>
    private readonly SemaphoreSlim _simConnectSemaphore = new(1, 1);
    
    /// <summary>
    /// Set by StartPirep and read later by StartRequestDataReceived and SetPirep on the background
    /// task, so it must stay stable until startup finishes; teardown resets it to false.
    /// </summary>
    private bool _resumingFlight;
    /// <summary>
    /// The background startup continuation from StartPirep; CancelStartupAsync awaits it and then
    /// clears it.
    /// </summary>
    private System.Threading.Tasks.Task? _startupTask;
    /// <summary>
    /// Cancels an in-progress ConnectAsync. StartPirep swaps in a fresh source for each attempt,
    /// and CancelSession cancels the current one.
    /// </summary>
    private CancellationTokenSource _connectRetryCts = new();
    /// <summary>
    /// Token source for the background startup task; ResetStartupCts replaces it and
    /// CancelStartupAsync cancels it.
    /// </summary>
    private CancellationTokenSource _startupCts = new();

    public SessionManager(IAppConfig appConfig,
        IAppManager appMgr,
        IPirepService pirepService,
        IUIStateService uiStateService,
        IPirepRepository pirepRepository,
        IRulesService rulesService,
        IAirportService airportSvc,
        IAudioService audioSvc,
        IBackgroundQueue backgroundTasks,
        IExportQueueProcessor exportQueueProcessor,
        ISimRuntimeFactory simRuntimeFactory,
        MessagePipe.IAsyncSubscriber<TelemetryStartupEvent> startupSubscriber,
        MessagePipe.IAsyncSubscriber<Acars.Models.Events.TelemetryEvent> telemetrySubscriber,
        MessagePipe.IAsyncPublisher<SessionStateChangedEvent> stateChangePublisher,
        MessagePipe.IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _appManager = appMgr;
        _pirepService = pirepService;
        _uiStateService = uiStateService;
        _pirepRepository = pirepRepository;
        _rulesService = rulesService;
        _airportSvc = airportSvc;
        _audioSvc = audioSvc;
        _backgroundTasks = backgroundTasks;
        _exportQueueProcessor = exportQueueProcessor;
        _simRuntimeFactory = simRuntimeFactory;
        _telemetrySubscriber = telemetrySubscriber;
        _stateChangePublisher = stateChangePublisher;
        _stateChangeSubscriber = stateChangeSubscriber;
        _appConfig = appConfig;
        // Each TelemetryStartupEvent re-applies the aircraft config for the current session, so a
        // runtime reconnect picks up the sim's new startup state.
        startupSubscriber.Subscribe(OnRuntimeStartupRefreshAsync);
    }

    /// <summary>
    /// Exposes the current startup source; ResetStartupCts can replace the instance, so callers
    /// holding an old reference see a cancelled, disposed source.
    /// </summary>
    public CancellationTokenSource StartupCts => _startupCts;

    /// <summary>
    /// Null until a start gets past airport loading, and null again after CancelStartupAsync has
    /// drained it.
    /// </summary>
    public Task? StartupTask => _startupTask;



    /// <summary>
    /// Returns once the connection and airport loading are done; the startup request, PIREP start
    /// and telemetry run later on _startupTask. Most failures are shown in the UI and followed by
    /// teardown rather than thrown. The exceptions are API airport errors in the arrived path and a
    /// failure to close the progress box there.
    /// </summary>
    public async Task StartPirep(Pirep pirep, bool resumingFlight = false)
    {
        // Done first so that any startup task left over from an earlier session sees its token
        // cancelled before the new session becomes current.
        ResetStartupCts();
        _resumingFlight = resumingFlight;

        // Only a new PIREP takes the sim type, real-time setting, NotRunning state and version
        // field from configuration; a resumed PIREP keeps its stored values.
        if (!resumingFlight)
        {
            pirep.SimType = _appConfig.Profile.SimType;
            pirep.DataBuffer.SetSimType(pirep.SimType);
            pirep.UseRealTime = _appConfig.AirlineConfig.UseRealTime;
            pirep.State = PirepState.NotRunning;
            pirep.Fields.Add("Version", $"{AppVersions.Version} {AppVersions.ReleaseType}");
        }

        pirep.Init();
        // The runtime is created for the PIREP's sim type, which for a resume is the stored one
        // rather than the current profile's.
        var session = new Session(_pirepRepository, pirep)
        {
            SimRuntime = _simRuntimeFactory.Create(pirep.SimType),
            ScriptStorage = new JsonScriptStorage(Files.DataDirectory / "session.json"),
        };
        // The app manager sees the runtime before it connects, so the rest of the app can reach it
        // during the connection attempt.
        _appManager.SimRuntime = session.SimRuntime;

        CancellationToken ct;

        // An arrived or diverted PIREP never reconnects to the sim; its airports come from the API
        // and it goes straight to FlightComplete, which skips the on-ground check for these
        // states.
        if (pirep.State is PirepState.Arrived or PirepState.EmergencyDiversion)
        {
            Log.Information("PIREP in arrived state, skipping start");

            var depArptResult = await _airportSvc.GetAirportFromApi(IcaoCode.From(session.Pirep.DepartureIcao));
            // An API error propagates out of StartPirep as APIErrorException, so the caller
            // handles it.
            depArptResult.Switch(
                airport => session.Pirep.DepartureAirport = airport,
                error => throw new APIErrorException(error)
            );

            var arrArptResult = await _airportSvc.GetAirportFromApi(IcaoCode.From(session.Pirep.ArrivalIcao));
            arrArptResult.Switch(
                airport => session.Pirep.ArrivalAirport = airport,
                error => throw new APIErrorException(error)
            );

            // Made current before completion; FlightComplete tears down with preserveSession, so
            // this session stays current for the summary and filing.
            _appManager.Session = session;
            await FlightComplete(session);
            _uiStateService.CloseProgressBox();
            return;
        }

        Log.Information("Starting PIREP, sim type={ToStringFast}", pirep.SimType.ToStringFast());
        try
        {
            _uiStateService.NavigateToTab(SelectedTab.Map);
            _uiStateService.ShowProgressBox("Connecting to the sim");
        }
        catch
        {
            // If the UI calls throw, the freshly created runtime is stopped and disposed before
            // rethrowing.
            await TeardownSessionAsync(session);
            throw;
        }

        var success = false;
        var message = string.Empty;

        // Cancel any previous retry and create a fresh CTS for this connection attempt
        var oldCts = Interlocked.Exchange(ref _connectRetryCts, new CancellationTokenSource());
        // The new source is installed before the old one is cancelled, so a concurrent
        // CancelSession always cancels the live attempt.
        oldCts.Cancel();
        oldCts.Dispose();
        ct = _connectRetryCts.Token;
        // Becoming current here is what lets HasReplacedSession in an older startup task notice
        // that it has been superseded.
        _appManager.Session = session;

        try
        {
            // Cancelling ct, for example from CancelSession, surfaces as
            // OperationCanceledException below; that counts as a failure with an empty message.
            await session.SimRuntime!.ConnectAsync(ct);
            success = true;
        }
        catch (OperationCanceledException)
        {
            Log.Information("Connection retry cancelled by user");
        }
        catch (SimClientError ex)
        {
            message = ex.Message;
            Log.Error(ex, "SessionManager: StartPirep - Runtime connection failed");
        }
        catch (FileNotFoundException ex)
        {
            message = ex.Message;
            Log.Error(ex, "StartException: FileNotFoundException: {error}", ex.Message);
        }
        catch (ConfigMapException e)
        {
            // Unlike the other cases, a config map error is reported to the user but not logged.
            message = "Error reading ConfigMap file: " + e.Message;
        }
        catch (Exception ex)
        {
            message = ex.Message;
            Log.Error(ex, "SessionManager: StartPirep - Runtime connection failed");
        }

        if (!success)
        {
            _uiStateService.CloseProgressBox();
            if (session.SimRuntime != null)
                _uiStateService.ShowSnackbarError("Connection Failed", message, "");
            await TeardownSessionAsync(session);
            _uiStateService.NavigateToTab(SelectedTab.FlightForm);
            return;
        }

        try
        {
            // Airports are read through the connected runtime, so this repository is only valid
            // while that runtime is alive.
            AirportRepository = new AirportSimClientRepository(session.SimRuntime) { SimType = pirep.SimType };

            // Each airport found in the sim replaces the cached copy through a delete and then a
            // save, and it is set on both the PIREP and its flight plan. An airport missing from
            // the sim throws, which the catches below turn into a failed start.
            var depApt =
                await _airportSvc.GetAirportFromRepository(AirportRepository, IcaoCode.From(pirep.DepartureIcao));
            if (depApt != null)
            {
                await _airportSvc.DeleteAirport(IcaoCode.From(depApt.ICAO));
                await _airportSvc.SaveAirport(depApt);
                pirep.DepartureAirport = depApt;
                pirep.FlightPlan.DepartureAirport = depApt;
            }
            else
            {
                throw new InvalidOperationException("Could not find the departure airport in the sim");
            }

            var arrApt =
                await _airportSvc.GetAirportFromRepository(AirportRepository, IcaoCode.From(pirep.ArrivalIcao));
            if (arrApt != null)
            {
                await _airportSvc.DeleteAirport(IcaoCode.From(arrApt.ICAO));
                await _airportSvc.SaveAirport(arrApt);
                pirep.ArrivalAirport = arrApt;
                pirep.FlightPlan.ArrivalAirport = arrApt;
            }
            else
            {
                throw new InvalidOperationException("Could not find the arrival airport in the sim");
            }
        }
        catch (SimClientError ex)
        {
            // Sim client errors here fail the start without being logged; other exceptions are
            // logged.
            success = false;
            message = ex.Message;
        }
        catch (Exception ex)
        {
            success = false;
            message = ex.Message;
            Log.Error(ex, "SessionManager: StartPirep - Exception loading airport data");
        }

        if (!success)
        {
            _uiStateService.CloseProgressBox();
            _uiStateService.ShowSnackbarError("Connection Failed", message, "");
            await TeardownSessionAsync(session);
            _uiStateService.NavigateToTab(SelectedTab.FlightForm);
            return;
        }

        Log.Verbose("Sending startup request");

        // A null current session does not count as replaced; only a different, non-null session
        // does.
        bool HasReplacedSession() => _appManager.Session != null && _appManager.Session != session;

        // Captured before the task starts: a later ResetStartupCts or CancelStartupAsync cancels
        // this token, not the new source's.
        var startupCt = _startupCts.Token;
        // Passing startupCt to Task.Run means that if the token is already cancelled, the task
        // finishes as cancelled without running, which CancelStartupAsync treats as expected.
        _startupTask = Task.Run(async () =>
        {
            // Step 1: Wait for SimRuntime.Version (simulator has connected)
            try
            {
                await session.SimRuntime!.WaitForReadyAsync(startupCt);
            }
            catch (OperationCanceledException)
            {
                Log.Verbose("SimRuntime.Version timeout cancelled");
                // No teardown here, since whoever cancelled the token owns the cleanup.
                return;
            }

            // Step 2: Get startup state solicited for the current request identity.
            AcarsStartRequest startupState;
            try
            {
                startupState = await session.SimRuntime.GetStartupStateAsync(startupCt);

                // Step 2a: Check if cancelled while waiting for response
                startupCt.ThrowIfCancellationRequested();

                // Step 2b: Verify session is still valid before proceeding
                if (_appManager.Session != null && _appManager.Session != session)
                {
                    // Another session became current while the sim was answering, so this
                    // continuation stops without touching that session.
                    Log.Warning("Startup continuation skipped — session is stale");
                    return;
                }

                // Step 3: Process the startup state
                await StartRequestDataReceived(session, startupState, startupCt);
            }
            catch (SimClientError ex)
            {
                Log.Error(ex, "Startup request failed: {Error}", ex.Message);
                // The runtime is torn down before the UI is reset, so the flight form never shows
                // while the failed runtime is still registered.
                await TeardownSessionAsync(session);
                _appManager.AddDisplayLog(LogType.Error, $"Startup request failed: {ex.Message}");
                _uiStateService.CloseProgressBox();
                _uiStateService.ShowSnackbarError("Connection Failed", "", ex.Message);
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                // Counted under flight_start with the simulator tag only on this failure path.
                Sentry.SentrySdk.Metrics.EmitCounter<int>("flight_start", 1, [new KeyValuePair<string, object>("simulator", session.Pirep.SimType.ToStringFast().ToLowerInvariant())]);
            }
            catch (OperationCanceledException)
            {
                // Quiet when this manager cancelled or another session took over; any other
                // cancellation came from the runtime itself and is handled as a failed start.
                if (startupCt.IsCancellationRequested || HasReplacedSession())
                {
                    Log.Verbose("Startup request cancelled");
                }
                else
                {
                    Log.Warning("Startup request invalidated by runtime without session cancellation");
                    await TeardownSessionAsync(session);
                    _appManager.AddDisplayLog(LogType.Error, "Startup request failed: The simulator disconnected during startup.");
                    _uiStateService.CloseProgressBox();
                    _uiStateService.ShowSnackbarError("Connection Failed", "", "The simulator disconnected during startup.");
                    _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unexpected error during startup request: {Error}", ex.Message);
                await TeardownSessionAsync(session);
                _appManager.AddDisplayLog(LogType.Error, $"Startup error: {ex.Message}");
                _uiStateService.CloseProgressBox();
                _uiStateService.ShowSnackbarError("Connection Failed", "", ex.Message);
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
            }
        }, startupCt);
    }

    /// <summary>
    /// Publishes ResumedChecking before restarting the PIREP in resume mode. The resume counter is
    /// emitted when StartPirep returns, which is before the background startup has finished.
    /// </summary>
    public async Task ResumePirep(Pirep pirep)
    {
        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.ResumedChecking });
        await _appManager.AddDisplayLog(LogType.Info, $"Resuming flight, in state: {pirep.State.ToStringFast()}");
        await StartPirep(pirep, true);

        Sentry.SentrySdk.Metrics.EmitCounter<int>("flight_resume", 1);
    }

    /// <summary>
    /// The steps run in a fixed order: stop any connection retry, drain the startup task, tear down
    /// the runtime, dispose the state machine, cancel the PIREP remotely, then publish Cancelled
    /// and Idle. A null session or PIREP returns without doing anything.
    /// </summary>
    public async Task CancelSession(Session session)
    {
        if (session?.Pirep == null)
            return;

        // Cancel retry loop (ack timeout / handshake retry) if it's running
        _connectRetryCts.Cancel();

        // Cancel background startup task and wait for it to drain
        await CancelStartupAsync();

        await _simConnectSemaphore.WaitAsync();
        try
        {
            await TeardownSessionAsync(session);
        }
        finally
        {
            _simConnectSemaphore.Release();
        }

        session.StateMachine?.Dispose();
        session.StateMachine = null;

        try
        {
            // A failed remote cancel only shows an error; the local session is still reported as
            // cancelled and the UI is reset.
            await _pirepService.Cancel(session.Pirep);
        }
        catch (Exception ex)
        {
            _uiStateService.ShowSnackbarError("Error",
                $"There was an error cancelling: {ex.Message}, contact your VA admin", "");
        }

        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Cancelled });
        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Idle });
        _uiStateService.NavigateToTab(SelectedTab.FlightForm);
        _uiStateService.CurrentActionButton = ActionButton.StartFlight;

        Sentry.SentrySdk.Metrics.EmitCounter<int>("flight_cancelled", 1);
    }

    /// <summary>
    /// Stops the runtime but keeps the session current, then waits for queued background work and
    /// exports before sending final updates. Only after the API accepts the update does it dispose
    /// the state machine and move to the summary.
    /// </summary>
    public async Task FlightComplete(Session session)
    {
        Log.Verbose("Flight complete callback");
        // An arrived or diverted PIREP may complete while airborne telemetry is stale, so the
        // on-ground check only applies to other states.
        if (session.Pirep.State is not (PirepState.Arrived or PirepState.EmergencyDiversion)
            && !session.Pirep.AcarsData.OnGround)
        {
            _uiStateService.ShowSnackbarError("", "You must be on the ground to stop", "");
            return;
        }
        
        // Cancel background startup task — flight is complete, task is long done
        await CancelStartupAsync();

        // The arrived-state path in StartPirep also reaches here with a runtime that was created
        // but never connected; it is stopped and disposed the same way.
        if (session.SimRuntime != null)
        {
            await _simConnectSemaphore.WaitAsync();
            try
            {
                await TeardownSessionAsync(session, preserveSession: true);
            }
            finally
            {
                _simConnectSemaphore.Release();
            }
        }

        try
        {
            // Waits at most 10 seconds; a timeout or error is logged and completion carries on.
            await _backgroundTasks.WaitUntilIdleAsync(TimeSpan.FromSeconds(10));
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Error waiting for background queue to idle during flight complete");
        }

        try
        {
            // Flushes pending exports for this PIREP's remote id so they go out before the final
            // update.
            await _exportQueueProcessor.FlushAsync(session.Pirep.RemoteId);
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Error flushing export queue during flight complete");
        }
        
        try
        {
            await _pirepService.SendUpdatesToApi(session.Pirep);
        }
        catch (Exception e)
        {
            Log.Error(e, "Error with updating PIREP");
            _uiStateService.ShowSnackbarError("Error",
                $"There was an error updating this PIREP: {e.Message}, contact your VA admin", "");
            // Returns before disposing the state machine or publishing Completed, so on failure
            // the session stays in its pre-complete state apart from the torn-down runtime.
            return;
        }

        session.StateMachine?.Dispose();
        session.StateMachine = null;

        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Completed });
        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.FlightEnded });

        Log.Verbose("Switching to summary tab");
        _uiStateService.NavigateToTab(SelectedTab.Summary);
        _uiStateService.CurrentActionButton = ActionButton.File;

        // Records flight time in seconds, tagged with the lowercase simulator name.
        SentryMetrics.Timing("flight.time", session.Pirep.FlightTime,
            SentryMetrics.TimeUnit.Second,
            new Dictionary<string, string>
            {
                { "simulator", session.Pirep.SimType.ToStringFast().ToLowerInvariant() }
            });
    }

    /// <summary>
    /// A value of int.MinValue marks an unassigned fare and returns false at once, before later
    /// fares are checked. A fare over its capacity throws instead; for example, a Value of 160
    /// against a Capacity of 150 raises a ValidationError, while 150 passes.
    /// </summary>
    public bool ValidateFares(Pirep pirep)
    {
        foreach (var pirepFare in pirep.Fares)
        {
            if (pirepFare.Value == int.MinValue)
            {
                return false;
            }

            if (pirepFare.Value > pirepFare.Capacity)
            {
                throw new Acars.Errors.ValidationError($"Fare {pirepFare.Name} is higher than the capacity of {pirepFare.Capacity}", "");
            }
        }

        return true;
    }

    /// <summary>
    /// Null entries are skipped, and only a required field whose value is null fails; an empty
    /// string passes. It never returns false.
    /// </summary>
    public bool ValidatePirepFields(Pirep pirep)
    {
        foreach (var pirepField in pirep.PirepFields)
        {
            if (pirepField != null && pirepField.Required && pirepField.Value == null)
            {
                throw new Acars.Errors.ValidationError($"\"{pirepField.Name}\" is required", "");
            }
        }

        return true;
    }

    /// <summary>
    /// Checks the remote copy first, so a PIREP that is missing remotely or no longer InProgress is
    /// not filed. On success it publishes Filed and Idle and clears the current session.
    /// </summary>
    public async Task FileReport(Session session)
    {
        var remotePirep = await _pirepService.GetPirepFromApi(session.Pirep.RemoteId);

        if (remotePirep == null)
        {
            _uiStateService.ShowSnackbarError("Error", $"PIREP with ID {session.Pirep.RemoteId} is missing remotely", "");
            return;
        }

        // Any remote status other than InProgress is treated as already filed, so a PIREP filed
        // elsewhere is never filed twice.
        if (session.Pirep.State == PirepState.Filed || remotePirep.PirepStatus != PirepStatus.InProgress)
        {
            _uiStateService.ShowSnackbarError("PIREP Status", $"PIREP with ID {session.Pirep.RemoteId} has already been filed",
                "");
            return;
        }

        try
        {
            // The finally block closes this progress box on every path through the try, including
            // exceptions other than ValidationError that propagate to the caller.
            _uiStateService.ShowProgressBox("Filing PIREP...");
            // Check that all the fares are assigned
            ValidateFares(session.Pirep);

            // Check that required form values are set
            ValidatePirepFields(session.Pirep);

            if (await _pirepService.File(session.Pirep))
            {
                _uiStateService.ShowSnackbarSuccess("Success!", "PIREP has been filed!");
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                
                SentrySdk.Metrics.EmitCounter<int>("flight_complete", 1, [
                    new KeyValuePair<string, object>("flight_time", session.Pirep.FlightTime),
                    new KeyValuePair<string, object>("distance", session.Pirep.ActualDistance.NauticalMiles)
                ]);
                
                // Notify state machine that session is fully complete
                await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Filed });
                await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Idle });

                // Cleared last, after the state events, so listeners still see the session while
                // they handle Filed and Idle.
                _appManager.Session = null;
            }
            else
            {
                _uiStateService.CloseProgressBox();
                _uiStateService.ShowSnackbarError("Error", "There was an error filing the PIREP", "");
            }
        }
        catch (ValidationError e)
        {
            _uiStateService.CloseProgressBox();
            _uiStateService.ShowSnackbarError("Error", e.Message, "");
        }
        finally
        {
            _uiStateService.CloseProgressBox();
        }
    }

    /// <summary>
    /// Cancels the current startup CTS and creates a fresh one.
    /// Must be called before reconnect or startup to prevent stale callbacks from
    /// tearing down the new session.
    /// </summary>
    public void ResetStartupCts()
    {
        // The swap means the field never holds a disposed source. Anyone holding the old token
        // sees it cancelled, while code that has captured the old source sees it disposed.
        var oldCts = Interlocked.Exchange(ref _startupCts, new CancellationTokenSource());
        oldCts.Cancel();
        oldCts.Dispose();
    }

    /// <summary>
    /// Stops and disposes a session's sim runtime and resets the per-session state.
    /// The session itself is kept on the app manager when preserveSession is set.
    /// </summary>
    private async Task TeardownSessionAsync(Session session, bool preserveSession = false)
    {
        var runtime = session.SimRuntime;
        if (runtime != null)
        {
            try
            {
                await runtime.StopAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Error stopping sim runtime during session teardown");
            }

            try
            {
                await runtime.DisposeAsync();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Error disposing sim runtime during session teardown");
            }

            session.SimRuntime = null;

            // Compared by instance, so tearing down an old session cannot clear a newer session's
            // runtime from the app manager.
            if (_appManager.SimRuntime == runtime)
                _appManager.SimRuntime = null;
        }

        // The same instance check applies to the session. AirportRepository and _resumingFlight
        // below are reset whichever session is being torn down.
        if (!preserveSession && _appManager.Session == session)
            _appManager.Session = null;

        AirportRepository = null;
        _resumingFlight = false;
    }

    /// <summary>
    /// Runs on the startup task. It validates a new start or checks a resumed position, fills PIREP
    /// fields from the sim's startup state, saves, builds the state machine and starts telemetry.
    /// It re-checks cancellation and session identity after each await, so a superseded start stops
    /// quietly.
    /// </summary>
    private async Task StartRequestDataReceived(
        Session session,
        AcarsStartRequest startRequest,
        CancellationToken cancellationToken
    )
    {
        // Throws OperationCanceledException when the token is cancelled or another session is
        // current; the startup task's handler treats both as a quiet cancellation because
        // HasReplacedSession or the token will be set.
        void ThrowIfSessionReplaced()
        {
            cancellationToken.ThrowIfCancellationRequested();

            if (_appManager.Session != null && _appManager.Session != session)
            {
                throw new OperationCanceledException(cancellationToken);
            }
        }

        ThrowIfSessionReplaced();

        // Attach AircraftConfig so FSUIPC logging truncates to config labels
        ConfigureAircraftConfigFromStartupState(session, startRequest);

        ThrowIfSessionReplaced();

        // If this is a new PIREP, do some verification
        if (session.Pirep.State == PirepState.NotRunning && !_resumingFlight)
        {
            if (!startRequest.OnGround)
            {
                await TeardownSessionAsync(session);
                _uiStateService.CloseProgressBox();
                _uiStateService.ShowSnackbarError("Start Error", "You must be on the ground to start", "");
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                return;
            }

            // A mismatch with the planned departure is only logged as a warning; it does not block
            // the start.
            var closestAirport = await _airportSvc.FindClosestAirport(AirportRepository, startRequest.Location);
            ThrowIfSessionReplaced();
            if (closestAirport != null && closestAirport.ICAO != session.Pirep.DepartureIcao)
            {
                Log.Warning(
                    "Not detected at {icao}, closest airport is \"{closest}\", start location={location}",
                    session.Pirep.DepartureIcao, closestAirport.ICAO,
                    startRequest.Location
                );
            }

            // Perform PIREP start

            try
            {
                // PrefileError and API errors end the start here with the message shown to the
                // user; any other exception reaches the startup task's general handler, which also
                // tears down.
                await _pirepService.StartPirep(session.Pirep);
                ThrowIfSessionReplaced();
            }
            catch (PrefileError ex)
            {
                await TeardownSessionAsync(session);
                _uiStateService.CloseProgressBox();
                _uiStateService.ShowSnackbarError("Start Error", ex.Message, "");
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                return;
            }
            catch (ApiException ex)
            {
                // The API error is extracted before teardown so its message can be shown
                // afterwards.
                var apiError = ex.GetApiError();
                await TeardownSessionAsync(session);
                _uiStateService.CloseProgressBox();
                _uiStateService.ShowSnackbarError("Start Error", apiError.Message, "");
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                return;
            }

            // Store the state of the brakes at the start of the flight
            session.Pirep.StartedWithBrakes = startRequest.ParkBrake;

            // If brakes were on at start, check to make sure they're off
            Log.Information("Starting with brakes {0}", startRequest.ParkBrake ? "on" : "off");

            if (startRequest.AircraftType == AircraftType.Helicopter)
            {
                Log.Information("Detected helicopter");
            }

            // Set here for a new start, so the Features null check further down takes its else
            // branch with an identical title and changes nothing.
            session.Pirep.Features = startRequest;

            // Keeps both the simulator's clock and the system clock as start times.
            session.Pirep.StartTime = startRequest.DateTime;
            session.Pirep.StartTimeSystem = startRequest.DateTimeSystem;

            await _appManager.AddDisplayLog(LogType.Info, $"{session.Pirep.DepartureAirport} to {session.Pirep.ArrivalAirport}");
            await _appManager.AddDisplayLog(LogType.Info, $"Distance: {session.Pirep.PlannedDistance.NauticalMiles:F2} nm");
            await _appManager.AddDisplayLog(LogType.Info, $"Simulator time is {startRequest.DateTime}");

            // The Simulator field uses the current profile's sim type, with the sim's version
            // string appended when it reports one.
            if (!string.IsNullOrEmpty(startRequest.SimVersion))
            {
                session.Pirep.Fields.Add("Simulator",
                    $"{_appConfig.Profile.SimType.ToStringFast()} ({startRequest.SimVersion})");
            }
            else
            {
                session.Pirep.Fields.Add("Simulator", _appConfig.Profile.SimType.ToStringFast());
            }


            if (!string.IsNullOrEmpty(session.Pirep.Features.Title))
            {
                session.Pirep.Fields.Add("Aircraft", session.Pirep.Features.Title);
            }

            if (!string.IsNullOrEmpty(startRequest.AircraftIcao))
            {
                session.Pirep.Fields.Add("Aircraft ICAO", startRequest.AircraftIcao);
            }

            session.Pirep.Fields.Add("Unlimited Fuel", startRequest.UnlimitedFuel ? "On" : "Off");

            if (session.Pirep.IgnoreLightsRules)
            {
                session.Pirep.Fields.Add("Ignore Light Rules", "Yes");
            }

            
        }
        else
        {
            // For resume flights, check that this is the same aircraft
            var logs = session.Pirep.Acars.Snapshot();
            // With no logged positions there is nothing to compare, and the resume proceeds
            // without a distance check.
            if (logs.Count > 0)
            {
                var lastlog = logs[^1];
                var distance = startRequest.Location.DistanceFrom(lastlog.AcarsData.Location);
                // Any movement above zero is logged. For example, 3.25 nm from the last report
                // produces a log and, when live ACARS data exists, a backend entry reading 3.25
                // nm; an exact 0.0 produces neither.
                if (distance.NauticalMiles > 0.0)
                {
                    Log.Information("Resume, calculating distance, curr={curr}, last={last}, dist={dist:F2} nm",
                        startRequest.Location,
                        lastlog.AcarsData.Location, distance.NauticalMiles);

                    // Emit to the backend so that the filed report can see it
                    // NOTE: Don't know if there's a better way to do this, it's a bit spammy
                    if (session.Pirep.AcarsData != null)
                    {
                        await _pirepService.AddLog(session.Pirep, session.Pirep.AcarsData, 
                            LogItem.Create(LogType.Info, $"Resuming, distance from last report: {distance.NauticalMiles:F2} nm"));
                        ThrowIfSessionReplaced();
                    }
                }
            }
        }

        // Copied onto the PIREP so the rest of the session can tell a resume from a fresh start.
        session.Pirep.IsResuming = _resumingFlight;

        // A resumed PIREP keeps its original features; only the aircraft title is updated, and it
        // is announced when it differs.
        if (session.Pirep.Features == null)
        {
            session.Pirep.Features = startRequest;
        }
        else
        {
            if (startRequest.Title != session.Pirep.Features.Title)
            {
                await _appManager.AddDisplayLog(LogType.Info,
                    $"Aircraft for resume is different, original: {session.Pirep.Features.Title}, new: {startRequest.Title}");
                session.Pirep.Features.Title = startRequest.Title;
            }
        }

        ThrowIfSessionReplaced();
        // Saved with CancellationToken.None so the write itself is never interrupted; the checks
        // on either side decide whether to proceed.
        await _pirepRepository.Save(session.Pirep, CancellationToken.None);
        ThrowIfSessionReplaced();
        await SetPirep(session);
        ThrowIfSessionReplaced();
        // Relies on AircraftConfig having been set by ConfigureAircraftConfigFromStartupState at
        // the top of this method.
        await session.SimRuntime!.StartTelemetryDataAsync(session.AircraftConfig!, cancellationToken);
        // The progress box is closed only on this success path; the failure paths close it
        // themselves.
        _uiStateService.CloseProgressBox();
    }

    /// <summary>
    /// Runs for every startup event from a runtime. With no current session or runtime it does
    /// nothing. A session without an aircraft config throws, because only an already configured
    /// session can be refreshed here.
    /// </summary>
    private ValueTask OnRuntimeStartupRefreshAsync(TelemetryStartupEvent startupEvent, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        ArgumentNullException.ThrowIfNull(startupEvent);

        var session = _appManager.Session;
        if (session?.SimRuntime == null)
        {
            return ValueTask.CompletedTask;
        }

        if (session.AircraftConfig == null)
        {
            throw new InvalidOperationException("Aircraft configuration is unavailable during reconnect startup refresh.");
        }

        ConfigureAircraftConfigFromStartupState(session, startupEvent.Data);
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// The config object is created once per session with its search paths and then reconfigured in
    /// place for each startup state, so a reconnect reuses it with the new title, ICAO and config
    /// file.
    /// </summary>
    private void ConfigureAircraftConfigFromStartupState(Session session, AcarsStartRequest startRequest)
    {
        ArgumentNullException.ThrowIfNull(session);
        ArgumentNullException.ThrowIfNull(startRequest);
        ArgumentNullException.ThrowIfNull(session.Pirep);

        session.AircraftConfig ??= new AircraftConfig(GetAircraftConfigPaths());
        session.AircraftConfig.Configure(
            GetAircraftConfigSimType(session.Pirep.SimType),
            startRequest.Title,
            startRequest.AircraftIcao,
            startRequest.ConfigFile
        );
    }

    /// <summary>
    /// A non-empty custom path from the profile manifest is listed first, then the root manifest's
    /// aircraft path, so a profile without a custom path yields a single entry.
    /// </summary>
    private AbsolutePath[] GetAircraftConfigPaths()
    {
        var builtConfigPaths = new List<AbsolutePath>();

        Log.Verbose("Searching for aircraft config paths");
        var profile = _appConfig.Profile;
        if (profile?.Manifest != null)
        {
            var customPath = profile.Manifest.Config.Aircraft.Path;
            Log.Debug("Custom aircraft config path: {path}", customPath);
            if (!string.IsNullOrEmpty(customPath))
            {
                builtConfigPaths.Add(customPath);
            }
        }

        builtConfigPaths.Add(_appManager.RootManifest.AircraftPath);
        return builtConfigPaths.ToArray();
    }

    /// <summary>
    /// FS9, FSX and Prepar3D all map to the FSUIPC config type; a sim type not listed throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static AircraftConfigSimType GetAircraftConfigSimType(SimType simType)
    {
        return simType switch
        {
            SimType.FlightSimulator2024 => AircraftConfigSimType.MsFs24,
            SimType.FlightSimulator2020 => AircraftConfigSimType.MsFs20,
            SimType.FlightSimulator => AircraftConfigSimType.MsFs,
            SimType.Fs9 or SimType.Fsx or SimType.Prepar3D => AircraftConfigSimType.Fsuipc,
            SimType.Xplane => AircraftConfigSimType.XPlane,
            _ => throw new ArgumentOutOfRangeException(nameof(simType), simType, null)
        };
    }

    /// <summary>
    /// Cancels the background startup task and waits for it to drain.
    /// Called before CancellationTokenSource disposal to prevent ObjectDisposedException.
    /// </summary>
    private async Task CancelStartupAsync()
    {
        // Cancels the source without replacing it, so it stays cancelled until the next
        // ResetStartupCts, which StartPirep calls first.
        _startupCts.Cancel();
        if (_startupTask != null)
        {
            try
            {
                // Awaiting drains the task; its exceptions are only logged so that cancel and
                // complete can carry on.
                await _startupTask;
            }
            catch (OperationCanceledException) { /* expected */ }
            catch (Exception ex)
            {
                Log.Warning(ex, "Startup task completed with error during cancellation");
            }

            _startupTask = null;
        }
    }

    /// <summary>
    /// Resolves the state to resume from, builds a new StateMachine wired to this manager and the
    /// shared services, and initializes it with the session's runtime and features. Only then is
    /// the session registered with the background queue and the app manager.
    /// </summary>
    protected async Task SetPirep(Session session)
    {
        if (session.Pirep == null)
        {
            throw new ArgumentException("PIREP in session is null!");
        }

        // If the PIREP is paused, continue from the state it was in before pausing
        var state = session.Pirep.State;
        // A paused PIREP restarts in the state it held before pausing; the Paused state itself is
        // not restored.
        if (state == PirepState.Paused)
        {
            state = session.Pirep.PreviousState;
        }

        // Started is published before the state machine exists; Updated at the end follows full
        // registration.
        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Started });
        session.StateMachine = new StateMachine.StateMachine(
            _appConfig,
            _appManager,
            AirportRepository,
            _pirepService,
            _rulesService,
            _uiStateService,
            this,
            _audioSvc,
            _airportSvc,
            _backgroundTasks,
            _telemetrySubscriber,
            _stateChangeSubscriber
        );

        session.StateMachine.Initialize(session, session.SimRuntime!, session.Pirep.Features, state, _resumingFlight);

        // Let the background queue know the session has started
        _backgroundTasks.SetSession(session);
        _appManager.Session = session;
        _appManager.SimRuntime = session.SimRuntime;

        await _stateChangePublisher.PublishAsync(new SessionStateChangedEvent { State = SessionStateChange.Updated });
    }
}
