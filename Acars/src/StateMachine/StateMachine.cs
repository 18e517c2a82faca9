/*
 * Follows a simulated flight from the ground through boarding, taxi, takeoff, climb, cruise,
 * approach, landing and arrival, turning telemetry samples into phase changes and report data on
 * the session's PIREP. Telemetry events reach AcarsDataUpdateCallback, which handles sim pauses,
 * shifts the current and previous samples, and calls Update to drain triggers queued by Fire and
 * then try one guarded transition of the Stateless machine, or several in a row once the end of
 * the flight is requested. Entry handlers write phase data through the background queue, and after
 * every sample the event detectors, waypoint sequencing, queued script writes and rules run,
 * followed by throttled telemetry export, database saves, timed callbacks, status updates and
 * weather refresh. Initialize must run before telemetry is handled, and FlightComplete, reached
 * through the Arrived phase or a session state event, stops all further processing. Runway and
 * airport lookups share one static semaphore across instances.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Acars.Background;
using Acars.Configuration.Interfaces;
using Acars.Database.Interfaces;
using Acars.Domain.Scripting;
using Acars.Domain.Scripting.Interfaces;
using Acars.Managers;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Extensions;
using Acars.Models.Client.Mappers;
using Acars.Models.Enums;
using Acars.Models.Events;
using Acars.Models.Keys;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimClient.Extensions;
using Acars.Models.SimObjects;
using Acars.Services.Interfaces;
using Acars.SimClient;
using Acars.SimClient.Contracts;
using Acars.SimClient.Enums;
using Acars.SimClient.Events;
using Acars.SimClient.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using MessagePipe;
using Nuke.Common.IO;
using Serilog;
using UnitsNet;
using UnitsNet.Units;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;
using Task = System.Threading.Tasks.Task;
using SimRuntimeState = Acars.SimClient.Enums.SimRuntimeState;
using Transition = Stateless.StateMachine<Acars.Models.Client.Enums.PirepState, Acars.Models.Enums.Triggers>.Transition;

namespace Acars.StateMachine;

/// <summary>
/// Per-flight data lives in fields that Initialize replaces and FlightComplete clears, while the
/// two event subscriptions made in the constructor stay in place until Dispose. Initialize also
/// resets _isCompleted, so the same instance can take a new flight after FlightComplete.
/// </summary>
public class StateMachine : ObservableObject, IStateMachine, IDisposable
{
    #region Events

    /// <summary>
    /// Window passed to DeltaTracker.Update by the flaps, aircraft feature and engine detectors;
    /// the parking brake, transponder and sim-pause checks pass their own windows of five, thirty
    /// and eight seconds.
    /// </summary>
    private static readonly TimeSpan EventDebounce = TimeSpan.FromSeconds(3);

    /// <summary>
    /// DetectNavPoints moves to the next waypoint only while ground speed is above this, so a
    /// parked or creeping aircraft keeps its current waypoint.
    /// </summary>
    private static readonly Speed NavPointMinGroundSpeed = Speed.FromKnots(5);

    /// <summary>
    /// Static, so one semaphore is shared by every instance; it serializes FindArrivalAirport and
    /// DetectOnRunway, which both read the current sample, and DetectOnRunway also sets
    /// _session.CrossingRunway inside it.
    /// </summary>
    private static readonly SemaphoreSlim RunwaySemaphore = new(1, 1);

    /// <summary>
    /// Results cached by Once, keyed by the wrapped guard delegate; Update clears it before each
    /// queued trigger and FireForCurrentState clears it before each pass.
    /// </summary>
    private readonly Dictionary<Func<bool>, bool> _guardResults = [];

    /// <summary>
    /// Held for the whole detector run in DetectEvents, so a second call waits until the first has
    /// finished and released it in its finally block.
    /// </summary>
    private readonly SemaphoreSlim EventSemaphore = new(1, 1);

    #endregion

    #region Lifecycle

    /// <summary>
    /// Last logged value per aircraft feature; a missing key tells CheckFeatureState the feature
    /// has not been seen yet, and that first value is logged without a debounce window.
    /// </summary>
    public Dictionary<AircraftFeature, bool> FeatureState { get; set; } = new();

    /// <summary>
    /// DateTimeOffset.MinValue means no pause start is known; the unpause branch of
    /// AcarsDataUpdateCallback checks it to decide whether it can report the pause length, and sets
    /// it back to MinValue afterwards.
    /// </summary>
    private DateTimeOffset _pauseStartTime = DateTimeOffset.MinValue;

    #endregion


    #region fields and props, and constructor

    private readonly IAirportRepository _airportRepo;
    private readonly IAirportService _airportSvc;

    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IAudioService _audioSvc;
    private readonly IBackgroundQueue _backgroundTasks;
    private readonly IPirepService _pirepService;
    private readonly IRulesService _rulesService;

    private readonly ISessionManager _sessionManager;
    private readonly IUIStateService _uiStateService;
    private CallbackRunner _flightCallbackScripts = null!;
    private volatile bool _isCompleted;

    /// <summary>
    /// Throttle intervals set once in the constructor: database saves use the configured
    /// SaveToDatabaseInterval in seconds, status updates run every 10 s, timed flight callbacks
    /// every 500 ms and weather refresh every 5 min.
    /// </summary>
    private readonly TimeSpan FlightCallbackTimespan;
    private readonly TimeSpan SaveToDatabaseTimespan;
    private readonly TimeSpan UpdateDiscordStatusTimespan;
    private readonly TimeSpan WeatherRefreshTimespan;

    private readonly WeatherMapper _weatherMapper = new();
    /// <summary>
    /// The last-run stamps start at MinValue, so the first throttled call passes its interval check
    /// immediately.
    /// </summary>
    private DateTimeOffset _flightCallbackUpdateTime = DateTimeOffset.MinValue;

    private DateTimeOffset _lastDiscordUpdateTime = DateTimeOffset.MinValue;
    /// <summary>
    /// Plain DateTime, set by Initialize and after every rules enqueue, and compared with
    /// DateTime.UtcNow in RunRules.
    /// </summary>
    private DateTime _lastRulesRuntime;
    private DateTimeOffset _lastSaveTime = DateTimeOffset.MinValue;
    private DateTimeOffset _lastTelemetryExportTime = DateTimeOffset.MinValue;

    private DateTimeOffset _lastWeatherRefreshTime = DateTimeOffset.MinValue;

    /// <summary>
    /// Owns the telemetry and session-state subscriptions made in the constructor; Dispose releases
    /// both.
    /// </summary>
    private readonly CompositeDisposable _disposableBag = new();

    /// <summary>
    /// Keyed change tracker used through Update(key, value, window) and the
    /// AddCompleted/IsCompleted markers, with keys such as "SimPause", "Flaps", "Transponder",
    /// "Feature_…", "Engine0", "BOARDING_UPDATE_SENT" and "MSG_MIN_LEVEL". Initialize replaces it,
    /// FlightComplete drops it, and several methods recreate it with ??= when it is missing.
    /// </summary>
    private DeltaTracker? _deltaTracker;

    /// <summary>
    /// Null before Initialize and after FlightComplete; IsInState then answers false, Fire logs and
    /// drops the trigger, and Update returns at once.
    /// </summary>
    private Stateless.StateMachine<PirepState, Triggers>? _stateMachine;

    /// <summary>
    /// Set by Fire(Triggers.StartArrived) and cleared by FlightComplete; while set, Update keeps
    /// stepping through phases within one call and the taxi-in, on-block and arrived guards pass
    /// without their usual checks.
    /// </summary>
    private volatile bool _endFlightButtonClicked;

    /// <summary>
    /// Remembers that the runway message was already shown, so DetectCrossingRunway writes it once
    /// per runway entry and rearms only when CrossingRunway becomes null.
    /// </summary>
    private bool _isOnRunway;

    /// <summary>
    /// Mirrors whether the PIREP state is Paused; refreshed at the top of every callback before the
    /// pause logic reads it.
    /// </summary>
    private bool _isInPausedState;

    /// <summary>
    /// Pause flag taken from the "SimPause" key in DeltaTracker with its eight-second window; it
    /// keeps its last accepted value on samples where the tracker reports no change.
    /// </summary>
    private bool _debouncedPaused;

    /// <summary>
    /// Cleared at the top of every AcarsDataUpdateCallback; the buffering, Update, UpdateAcarsData
    /// and detector steps there run only while it is false.
    /// </summary>
    private bool _skipNextLoopUpdate;

    /// <summary>
    /// Set by Initialize; the first callback then reseeds the flight clock from the saved telemetry
    /// and clears it.
    /// </summary>
    private bool _resumingFlight { get; set; }

    /// <summary>
    /// Limits the disconnect log and snackbar to one per outage; a Connected event clears it.
    /// </summary>
    private bool _showedDisconnectMessage;

    private bool _simClientDisconnected { get; set; }

    private Session _session = null!;

    /// <summary>Raw data from sim client.</summary>
    private AcarsDataRequest? _acarsData { get; set; }

    /// <summary>
    /// Sample before _acarsData; SetAcarsData shifts the two, and the sim rate, unlimited fuel and
    /// liftoff checks compare them.
    /// </summary>
    private AcarsDataRequest? _prevAcarsData { get; set; }

    /// <summary>
    /// The sample handed to the last rules evaluation, passed as the previous sample to the next
    /// one, so rules compare values one evaluation interval apart rather than one telemetry sample
    /// apart.
    /// </summary>
    private AcarsDataRequest? _prevRulesAcarsData;

    /// <summary>
    /// Rules evaluation interval, read from settings on the first RunRules call and cached after
    /// that.
    /// </summary>
    private TimeSpan? _runInterval;

    /// <summary>
    /// Set by Initialize; used for weather, data-rate changes, sending pause events and receiving
    /// runtime connection events.
    /// </summary>
    private ISimRuntime? _simRuntime;

    /// <summary>Enqueued by <see cref="Fire"/>; drained at the top of each <see cref="Update"/>.</summary>
    private readonly ConcurrentQueue<Triggers> _triggerQueue = [];

    /// <summary>
    /// Runtime state from the previous RuntimeEventHandler call, or null after Initialize; a
    /// Connected event reports a reconnection only when this was Disconnected or Reconnecting.
    /// </summary>
    private Acars.SimClient.Enums.SimRuntimeState? _runtimeConnectionState;

    public Stopwatch TriggerSw = new();

    /// <summary>
    /// The handlers are registered here, while AcarsDataUpdateCallback relies on _session, which
    /// only Initialize assigns.
    /// </summary>
    public StateMachine(IAppConfig appConfig, IAppManager appManager, IAirportRepository airportRepo,
        IPirepService pirepService, IRulesService rulesService, IUIStateService uiStateService,
        ISessionManager sessionManager, IAudioService audioSvc, IAirportService airportSvc,
        IBackgroundQueue backgroundTasks, IAsyncSubscriber<TelemetryEvent> telemetrySubscriber,
        IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _appManager = appManager;
        _uiStateService = uiStateService;
        _sessionManager = sessionManager;
        _audioSvc = audioSvc;
        _airportSvc = airportSvc;
        _appConfig = appConfig;
        _airportRepo = airportRepo;
        _rulesService = rulesService;
        _pirepService = pirepService;
        _backgroundTasks = backgroundTasks;

        // The configured value is in seconds, e.g. 30 gives at most one timed database save per 30
        // s; forced saves ignore it.
        SaveToDatabaseTimespan = TimeSpan.FromSeconds(_appConfig.AppSettings.App.Database.SaveToDatabaseInterval);
        UpdateDiscordStatusTimespan = TimeSpan.FromSeconds(10);
        FlightCallbackTimespan = TimeSpan.FromMilliseconds(500);
        WeatherRefreshTimespan = TimeSpan.FromMinutes(5);

        // DisposeWith places each subscription in _disposableBag so Dispose can end it.
        telemetrySubscriber.Subscribe(OnTelemetryEventHandler).DisposeWith(_disposableBag);
        stateChangeSubscriber.Subscribe(SessionStateChangeHandler).DisposeWith(_disposableBag);
    }

    #endregion

    [MemberNotNull(nameof(_session))]
    [MemberNotNull(nameof(_stateMachine))]
    [MemberNotNull(nameof(_deltaTracker))]
    [MemberNotNull(nameof(_flightCallbackScripts))]
    public void Initialize(Session session, ISimRuntime simRuntime, AcarsStartRequest features,
        PirepState defaultState, bool resumingFlight)
    {
        // Only the PIREP is checked, and the exception names the session parameter.
        if (session.Pirep == null) throw new ArgumentNullException(nameof(session));


        // Each call builds a new machine that starts in whatever phase the caller passes.
        _stateMachine = new Stateless.StateMachine<PirepState, Triggers>(defaultState);
        // Runs before _simRuntime is replaced, so it unhooks the handler from the runtime of the
        // previous flight rather than the new one.
        DetachRuntimeLifecycleEvents();

        _simRuntime = simRuntime;
        _simRuntime.RuntimeEventReceived += RuntimeEventHandler;

        _resumingFlight = resumingFlight;
        _session = session;
        _deltaTracker = new DeltaTracker();
        // Cleared so the first event from the new runtime is not compared with the previous
        // flight's connection state.
        _runtimeConnectionState = null;


        if (_appConfig.AirlineConfig == null)
            throw new Exception("AppConfig.AirlineConfig - No airline configuration");

        // A resumed flight restores both samples from the PIREP, so detectors that need a previous
        // sample work from the first new callback.
        if (resumingFlight)
        {
            _acarsData = _session.Pirep.AcarsData;
            _prevAcarsData = _session.Pirep.PrevAcarsData;
        }

        // Needs the machine created above; it configures every phase, guard and entry handler on
        // it.
        SetupStateMachine();
        _rulesService.ConfigureRules(_session, _appConfig.AirlineConfig);

        // The outcome of the rules hash check is kept on the PIREP as the "Rules Integrity" field
        // with "true" or "false".
        if (_rulesService.CheckRulesHashes())
        {
            Log.Information("Integrity check passed for rules, no modifications detected");
            _session.Pirep.Fields.Add(Field.Create("Rules Integrity", "true"));
        }
        else
        {
            Log.Warning("Integrity check failed for rules, modifications detected");
            _session.Pirep.Fields.Add(Field.Create("Rules Integrity", "false"));
        }

        // Starts the rules timer, so the first evaluation comes one full interval after
        // Initialize.
        _lastRulesRuntime = DateTime.UtcNow;


        // Callback script paths come from the rules service; the runner gets the session's script
        // storage, and CallScriptSetup runs once per Initialize.
        var allScripts = _rulesService.GetCallbackScriptPaths();
        _flightCallbackScripts =
            new CallbackRunner(_appManager, _pirepService, _audioSvc, session.ScriptStorage, _appConfig.Profile,
                session, allScripts.ToArray());
        _flightCallbackScripts.CallScriptSetup();
        // Clearing this re-enables AcarsDataUpdateCallback and Update after an earlier
        // FlightComplete.
        _isCompleted = false;
    }

    public bool IsInState(PirepState state)
    {
        // Answers false when no machine exists, before Initialize or after FlightComplete.
        return _stateMachine?.IsInState(state) ?? false;
    }

    public void Fire(Triggers trigger)
    {
        // Covers calls before Initialize or after FlightComplete; the trigger is dropped.
        if(_stateMachine == null)
        {
            Log.Fatal("No state machine to fire {Trigger} to!", trigger);
            return;
        }
        // StartArrived also records the end-flight request, which the Update loop and the taxi-in,
        // on-block and arrived guards read.
        if (trigger == Triggers.StartArrived) _endFlightButtonClicked = true;
        // Queued rather than fired, so the transition happens inside the next Update on the
        // telemetry path; Update fires it only if CanFire allows it in the state at that time and
        // otherwise logs and drops it.
        _triggerQueue.Enqueue(trigger);
    }

    #region State entry handlers

    /// <summary>
    /// Finds the airport the aircraft is at by position, used by OnLanded for diversion detection,
    /// the arrival METAR and a runway fallback.
    /// </summary>
    public async Task<Airport?> FindArrivalAirport()
    {
        // Without a sample there is no position to search from.
        if (_acarsData == null) return null;

        await RunwaySemaphore.WaitAsync();
        try
        {
            Log.Information("Scanning for arrival airport at {lat:F6},{lon:F6}", _acarsData.Latitude, _acarsData.Longitude);
            var airport = await _airportSvc.FindClosestAirport(_airportRepo, _acarsData.Location);
            if (airport == null)
            {
                Log.Error("Could not detect closest airport, defaulting to {icao}", _session.Pirep.ArrivalIcao);
                return null;
            }

            // An airport returned without runways is loaded again from the repository by its ICAO
            // code; that lookup may return null, which the null-conditional call below passes on.
            if (airport.Runways.Count == 0)
            {
                airport = await _airportSvc.GetAirportFromRepository(_airportRepo, IcaoCode.From(airport.ICAO));
            }

            // UpdateLocations refreshes the runway data against the current sample; OnLanded reads
            // IsPlayerOnRunway from these runways when DetectArrivalRunway finds none.
            airport?.UpdateLocations(_acarsData);
            return airport;
        }
        finally
        {
            // Released in finally, so a failing lookup does not leave the shared semaphore held
            // for every instance.
            RunwaySemaphore.Release();
        }
    }

    /// <summary>
    /// Entry handler for Boarding: records start altitude and times, where the aircraft started and
    /// the departure METAR, then forces an export and a status update.
    /// </summary>
    private async Task OnBoardingStart(Transition t)
    {
        if (_acarsData == null) return;

        Log.Information("Boarding started at {simTime}, actual time={systemTime}", _acarsData.DateTime, _acarsData.DateTimeSystem);

        // The gate is checked first; the runway result is used for the start location only when no
        // gate matches.
        var playerGate = await _airportRepo.GetCurrentGate(_acarsData.Location, _session.Pirep.DepartureAirport);
        var playerRunway = await DetectOnRunway(_session.Pirep.DepartureAirport);

        // Stays empty when the weather call fails, so no METAR field or log is written;
        // OnTakeoffRoll stores an error text instead.
        string? metarString = "";
        try
        {
            var weather = await _simRuntime.GetCurrentWeatherAsync(CancellationToken.None);
            metarString = weather?.ToMetar(_session.Pirep.DepartureIcao, "");
        }
        catch (Exception e)
        {
            Log.Error(e, "Error getting weather");
        }

        // Filled inside the update delegate; if the delegate has not run by the time the await
        // returns, it stays empty and the start-location log below is skipped.
        var log = "";
        // The closure keeps this reference, so the delegate uses this sample even if _acarsData
        // moves to a newer one before the background queue runs it.
        var capturedAcarsData = _acarsData;
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            p.State = PirepState.Boarding;
            p.InitialAltitude = capturedAcarsData.GroundAltitude;
            p.BoardingTime = capturedAcarsData.DateTime;
            p.BoardingTimeSystem = capturedAcarsData.DateTimeSystem;

            if (playerGate != null)
            {
                p.DepartureGate = playerGate;
                log = $"Starting at gate {playerGate}";
                p.Fields.Add(Field.Create("Departure Gate", playerGate));
            }
            else if (playerRunway != null)
            {
                log = $"Starting at runway {playerRunway.RunwayID}";
                p.Fields.Add(Field.Create("Start Location", $"Runway {playerRunway.RunwayID}"));
            }
            else
            {
                log = "Start location unknown";
            }

            if (!string.IsNullOrEmpty(metarString))
                p.Fields.Add("Departure METAR", metarString);
        }, true, true);

        Log.Information("state: {state}", _session.Pirep.State);
        Log.Information("initial altitude: {altitude}", _session.Pirep.InitialAltitude);
        Log.Information("boarding time: {time}", _session.Pirep.BoardingTime);

        if (!string.IsNullOrEmpty(log))
            await AddLog(LogType.Info, log);

        log = "Started boarding at " + _session.Pirep.BoardingTimeReported.ToIso8601();
        if (_session.Pirep.Features?.Title != null)
            log = log + ", aircraft: " + _session.Pirep.Features.Title;

        await AddLog(LogType.Info, log);
        if (!string.IsNullOrEmpty(metarString))
            await AddLog(LogType.Info, metarString);

        // In Boarding, ExportTelemetryToGarmevex sends only the first export of the phase, so this
        // forced call normally produces the single boarding point.
        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnPushback(Transition t)
    {
        if (_acarsData == null) return;

        // A direct takeoff, flagged by IsStartedPushback when the aircraft was already airborne,
        // skips the pushback phase log.
        if (!_session.Pirep.DirectTakeoff)
            await AddLog(LogType.PhaseChange, "Started pushback");

        var capturedAcarsData = _acarsData;
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            p.State = PirepState.Pushback;
            // FuelBlocksOff is read again in OnTakeoffRoll to work out taxi fuel.
            p.FuelBlocksOff = capturedAcarsData.FuelQuantity;
            p.BlocksOffTime = capturedAcarsData.DateTime;
            p.BlocksOffTimeSystem = capturedAcarsData.DateTimeSystem;
            p.Fields.AddRange([
                Field.Create("Blocks Off Time (Sim)", p.BlocksOffTime),
                Field.Create("Blocks Off Time (Real)", p.BlocksOffTimeSystem),
                Field.Create("Ramp Weight", capturedAcarsData.TotalWeight)
            ]);
        }, true, true);

        Log.Information("state: {state}", _session.Pirep.State);
        Log.Information("fuel blocks off: {quantity}", _session.Pirep.FuelBlocksOff);

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnTaxiOut(Transition t)
    {
        if (_acarsData == null) return;

        if (!_session.Pirep.DirectTakeoff)
            await AddLog(LogType.PhaseChange, "Started taxi out");

        var capturedAcarsData = _acarsData;
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            p.State = PirepState.TaxiOut;
            p.TaxiOutTime = capturedAcarsData.DateTime;
            p.TaxiOutTimeSystem = capturedAcarsData.DateTimeSystem;
            // Taxi-out time fields are written only for a normal departure, not a direct takeoff.
            if (!p.DirectTakeoff)
            {
                p.Fields.AddRange([
                    Field.Create("Taxi Out Time (Sim)", capturedAcarsData.DateTime),
                    Field.Create("Taxi Out Time (Real)", capturedAcarsData.DateTimeSystem)
                ]);
            }
        }, true, true);

        Log.Information("state: {state}", _session.Pirep.State);
        Log.Information("taxi out time: {time}", _session.Pirep.TaxiOutTime);

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    /// <summary>
    /// Entry handler for Takeoff: records departure runway and deviations, fuel, weights, attitude,
    /// speed, flaps and METAR at the start of the roll.
    /// </summary>
    private async Task OnTakeoffRoll(Transition t)
    {
        if (_acarsData == null)
        {
            Log.Error("_acarsData is null in takeoff roll");
            return;
        }

        await AddLog(LogType.PhaseChange, "Started Takeoff");

        TimeSpan? taxiTime = null;
        // Runway detection uses the position at the moment Takeoff is entered.
        var departureRunway = await DetectDepartureRunway(_session.Pirep.DepartureAirport);

        string? metarString;
        try
        {
            var weather = await _simRuntime.GetCurrentWeatherAsync(CancellationToken.None);
            metarString = weather?.ToMetar(_session.Pirep.DepartureIcao, "");
        }
        catch (Exception e)
        {
            Log.Error("Error getting weather: {e}", e.Message);
            // On failure the error text itself becomes the Takeoff METAR field.
            metarString = "Error getting weather";
        }

        // The flaps index is turned into text through the aircraft config; an empty result means
        // no Takeoff Flaps field.
        var flaps = _session.AircraftConfig.GetFeatureValue(AircraftFeature.Flaps, _acarsData.Flaps);
        var capturedAcarsData = _acarsData;
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            p.State = PirepState.Takeoff;
            p.InitialAltitude = capturedAcarsData.GroundAltitude;

            // Covers a PIREP that reaches takeoff without blocks-off fuel; taxi fuel then comes
            // out as zero.
            p.FuelBlocksOff ??= capturedAcarsData.FuelQuantity;
            // Example: 12,000 lb at blocks off and 11,650 lb now gives 350 lb of taxi fuel.
            var taxiFuelUsed = p.FuelBlocksOff.Value - capturedAcarsData.FuelQuantity;

            p.FuelAtTakeOff = capturedAcarsData.FuelQuantity;
            p.TakeoffTime = capturedAcarsData.DateTime;
            p.TakeoffTimeSystem = capturedAcarsData.DateTimeSystem;

            // A fuel reading equal to 0 lb, compared with a 0 lb tolerance, falls back to the
            // blocks-off fuel.
            if (p.FuelAtTakeOff == null || p.FuelAtTakeOff.Value.Equals(Mass.FromPounds(0), Mass.FromPounds(0)))
                p.FuelAtTakeOff = p.FuelBlocksOff;

            // Copied out of the delegate and read after the await for the taxi-time log; it stays
            // null if the delegate has not run by then.
            taxiTime = p.TaxiOutDuration;
            if (!p.DirectTakeoff && taxiTime.HasValue)
            {
                p.Fields.AddRange([
                    Field.Create("Taxi Out Time", taxiTime.Value),
                    Field.Create("Taxi Fuel Used", taxiFuelUsed)
                ]);
            }

            // Only the first detected departure runway is stored, so a later takeoff entry does
            // not replace it.
            if (departureRunway != null && p.DepartureRunway == null)
            {
                p.DepartureRunway = departureRunway;
                // Heading deviation is the aircraft heading minus the runway's true heading,
                // normalized by MathUtils.NormalizeHeading with its second argument of 2.
                var headingDeviation = MathUtils.NormalizeHeading(capturedAcarsData.Heading - departureRunway.HeadingTrue, 2);
                var centerlineDeviation = departureRunway.GetDistanceFromCenterLine(capturedAcarsData.Location);
                p.Fields.AddRange([
                    Field.Create("Takeoff Runway", departureRunway.ToString()),
                    Field.Create("Takeoff Centerline Deviation", centerlineDeviation.Feet),
                    Field.Create("Takeoff Heading Deviation", headingDeviation)
                ]);
            }

            p.Fields.AddRange([
                Field.Create("Takeoff Time (Sim)", capturedAcarsData.DateTime),
                Field.Create("Takeoff Time (Real)", capturedAcarsData.DateTimeSystem),
                Field.Create("Takeoff Weight", capturedAcarsData.TotalWeight),
                Field.Create("Takeoff Rate", capturedAcarsData.VerticalSpeed.FeetPerMinute),
                Field.Create("Takeoff Pitch", capturedAcarsData.Pitch),
                Field.Create("Takeoff G-Force", capturedAcarsData.GForceTouchDown),
                Field.Create("Takeoff Roll", capturedAcarsData.Bank),
                Field.Create("Takeoff Heading", capturedAcarsData.Heading),
                Field.Create("Takeoff Fuel", capturedAcarsData.FuelQuantity.Pounds),
                Field.Create("Takeoff Speed", capturedAcarsData.GroundSpeed.Knots)
            ]);

            if (!string.IsNullOrEmpty(flaps))
                p.Fields.Add(Field.Create("Takeoff Flaps", flaps));

            if (!string.IsNullOrEmpty(metarString))
                p.Fields.Add("Takeoff METAR", metarString);
        }, true, true);

        Log.Information("state: {state}", _session.Pirep.State);
        Log.Information("initial altitude: {altitude}", _session.Pirep.InitialAltitude);
        Log.Information("fuel blocks off: {quantity}", _session.Pirep.FuelBlocksOff);
        Log.Information("fuel at takeoff: {fuel}", _session.Pirep.FuelAtTakeOff);
        Log.Information("takeoff time: {time}", _session.Pirep.TakeoffTime);

        // Written through the PIREP service directly, and only for a normal departure with a known
        // taxi-out duration.
        if (!_session.Pirep.DirectTakeoff && taxiTime.HasValue)
        {
            var taxiLog = $"Taxi time was {taxiTime.Value.Minutes}m {taxiTime.Value.Seconds}s";
            await _pirepService.AddLog(_session.Pirep, _acarsData, LogItem.Create(LogType.Info, taxiLog, false));
        }

        await AddLogWithDetails(LogType.Info, "Takeoff Time: " + _session.Pirep.TakeoffTimeReported.ToIso8601());
        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnInitialClimb(Transition t)
    {
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p => { p.State = PirepState.InitialClimb; }, true, true);

        Log.Information("fuel at takeoff: {fuel}", _session.Pirep.FuelAtTakeOff);
        // Clearing CrossingRunway lets DetectCrossingRunway rearm its message; OnEnroute does the
        // same.
        _session.CrossingRunway = null;

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnEnroute(Transition t)
    {
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p => { p.State = PirepState.Enroute; }, true, true);

        _session.CrossingRunway = null;

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnApproach(Transition t)
    {
        if (_acarsData == null) return;

        var capturedAcarsData = _acarsData;
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            // GoAround reaches this handler either from Landed or as a reentry of Approach, and
            // Stateless runs the entry handler again on reentry, so each go-around adds its own
            // time fields.
            if (t.Trigger == Triggers.GoAround)
            {
                p.Fields.AddRange([
                    Field.Create("Go Around Time (Sim)", capturedAcarsData.DateTime),
                    Field.Create("Go Around Time (Real)", capturedAcarsData.DateTimeSystem)
                ]);
            }

            p.State = PirepState.Approach;
            p.ApproachTime = capturedAcarsData.DateTime;
            p.ApproachTimeSystem = capturedAcarsData.DateTimeSystem;
        }, true, true);

        if (t.Trigger == Triggers.GoAround)
            await AddLog(LogType.Info, "Go around detected");
        else
            await AddLog(LogType.PhaseChange, "On approach");

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnFinal(Transition t)
    {
        await AddLog(LogType.PhaseChange, "On final approach");
        // The higher data rate stays requested through final and landing; OnLanded requests it
        // again.
        _simRuntime.SetDataRate(DataInterval.Increased);

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p => { p.State = PirepState.Final; }, true, true);

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnLanded(Transition t)
    {
        if (_acarsData == null) return;

        var log = "";
        // The airport search runs first, so its runways are already refreshed for the fallback
        // below.
        var actualArrivalAirport = await FindArrivalAirport();

        // Tries the runway under the aircraft with a heading match first, then the runways of the
        // found airport marked IsPlayerOnRunway.
        var arrivalRunway = await DetectArrivalRunway();
        if (arrivalRunway != null)
        {
            Log.Debug("Detected runway on landing callback");
        }
        else
        {
            Log.Warning("Could not find arrival runway, scanned for airport, trying to detect differently");
            arrivalRunway = actualArrivalAirport?.Runways.FirstOrDefault(x => x.IsPlayerOnRunway);
            if (arrivalRunway == null)
            {
                Log.Warning("Could not find arrival runway at all - apt={apt}, # rwys={rwys}",
                    actualArrivalAirport?.ICAO, actualArrivalAirport?.Runways.Count);
            }
        }

        if (arrivalRunway != null)
            await SaveArrivalRunwayInformation(arrivalRunway);
        else
            Log.Warning("Could not detect landing runway");

        string? metarString;
        try
        {
            var weather = await _simRuntime.GetCurrentWeatherAsync(CancellationToken.None);
            // Without a found airport the METAR uses the placeholder code "XXXX".
            metarString = weather?.ToMetar(actualArrivalAirport?.ICAO ?? "XXXX", "");
        }
        catch (Exception e)
        {
            Log.Error("Error getting weather: {e}", e.Message);
            metarString = "Error getting weather";
        }

        var flaps = _session.AircraftConfig.GetFeatureValue(AircraftFeature.Flaps, _acarsData.Flaps);
        // The landing rate is computed from the buffered telemetry at the moment Landed is
        // entered.
        var landingRate = GetLandingRate();
        var capturedAcarsData = _acarsData;
        var diverted = false;

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            // A found airport whose ICAO differs from the planned arrival counts as a diversion;
            // its ICAO is stored in AltIcao and logged after the update.
            if (actualArrivalAirport != null && actualArrivalAirport.ICAO != p.ArrivalAirport.ICAO)
            {
                Log.Information("Detected diverted airport");
                p.Fields.Add(Field.Create("Diversion Airport", actualArrivalAirport));
                p.AltIcao = actualArrivalAirport.ICAO;
                diverted = true;
            }

            p.State = PirepState.Landed;
            p.LandingRate = landingRate;
            p.LandedTime = capturedAcarsData.DateTime;
            p.LandedTimeSystem = capturedAcarsData.DateTimeSystem;
            p.FuelAtLanding = capturedAcarsData.FuelQuantity;

            p.Fields.AddRange([
                Field.Create("Landing Time (Sim)", capturedAcarsData.DateTime),
                Field.Create("Landing Time (Real)", capturedAcarsData.DateTimeSystem),
                Field.Create("Landing Rate", landingRate.FeetPerMinute),
                Field.Create("Landing Pitch", capturedAcarsData.Pitch),
                Field.Create("Landing G-Force", capturedAcarsData.GForceTouchDown),
                Field.Create("Landing Roll", capturedAcarsData.Bank),
                Field.Create("Landing Heading", capturedAcarsData.Heading),
                Field.Create("Landing Weight", capturedAcarsData.TotalWeight.Pounds),
                Field.Create("Landing Fuel", capturedAcarsData.FuelQuantity.Pounds),
                Field.Create("Landing Speed", capturedAcarsData.GroundSpeed.Knots)
            ]);

            // For FSUIPC sim types the sim's own touchdown vertical speed is stored next to the
            // computed landing rate.
            if (p.SimType.IsFsuipc())
                p.Fields.Add(Field.Create("Landing Rate (FSUIPC)", capturedAcarsData.VerticalSpeedTouchdown.FeetPerMinute));

            if (!string.IsNullOrEmpty(flaps))
                p.Fields.Add("Landing Flaps", flaps);

            if (!string.IsNullOrEmpty(metarString))
                p.Fields.Add("Landing METAR", metarString);
        }, true, true);

        Log.Information("fuel at landing: {fuel}", _session.Pirep.FuelAtLanding);

        if (diverted && actualArrivalAirport != null)
            await AddLog(LogType.Info, "Pilot diverted to " + actualArrivalAirport.ICAO);

        // The log text starts empty, so only the landing rate line is written.
        log += $"Landing rate: {_session.Pirep.LandingRate.FeetPerMinute:F2}";
        await AddLog(LogType.Info, log);

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);

        _simRuntime.SetDataRate(DataInterval.Increased);
        // Puts the End Flight button in the UI; OnTaxiIn sets it again.
        _uiStateService.CurrentActionButton = ActionButton.EndFlight;
    }

    private async Task OnTaxiIn(Transition t)
    {
        // Counts bounces from the buffered telemetry with DataBuffer.DetectBounceCount(500, 300);
        // only a positive count is logged and stored as a field.
        var bounces = _session.Pirep.DataBuffer.DetectBounceCount(500, 300);
        if (bounces > 0)
            await AddLog(LogType.Info, $"Detected {bounces} bounces on landing");

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            p.State = PirepState.TaxiIn;
            if (bounces > 0)
                p.Fields.Add(Field.Create("Landing Bounces", bounces));
        }, true, true);

        await ExportTelemetryToGarmevex(true);
        _uiStateService.CurrentActionButton = ActionButton.EndFlight;
    }

    private async Task OnOnBlock(Transition t)
    {
        if (_acarsData == null) return;

        await AddLog(LogType.PhaseChange, "Setting on block");

        // The gate is looked up at the PIREP's ArrivalAirport using the current position.
        var playerGate = await _airportRepo.GetCurrentGate(_acarsData.Location, _session.Pirep.ArrivalAirport);
        var capturedAcarsData = _acarsData;
        var taxiTimeStr = "";

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            p.State = PirepState.OnBlock;
            p.BlocksOnTime = capturedAcarsData.DateTime;
            p.BlocksOnTimeSystem = capturedAcarsData.DateTimeSystem;
            p.FuelBlocksOn = capturedAcarsData.FuelQuantity;

            if (playerGate != null)
            {
                p.ArrivalGate = playerGate;
                p.Fields.Add("Arrival Gate", playerGate.ToString());
            }

            // Example: a 6 min 42 s taxi in gives "6m 42s"; TimeSpan.Minutes leaves out whole
            // hours.
            var taxiInDuration = p.TaxiInDuration;
            taxiTimeStr = $"{taxiInDuration.Minutes}m {taxiInDuration.Seconds}s";

            p.Fields.AddRange([
                Field.Create("Blocks On Time (Sim)", p.BlocksOnTime),
                Field.Create("Blocks On Time (Real)", p.BlocksOnTimeSystem),
                Field.Create("Taxi In Time", taxiTimeStr),
                Field.Create("Total Flight Time", p.ElapsedTimeHumanReadable)
            ]);

            // Total pause time is added only when some pause was recorded.
            if (p.TotalPauseTime.TotalSeconds > 0)
                p.Fields.Add("Total Pause Time", p.TotalPauseTime.HumanReadableTime(true));
        }, true, true);

        if (playerGate != null)
            await AddLog(LogType.Info, $"Arrived at gate: {playerGate}");

        // Marks in the log that the on-block state was reached through the end-flight request.
        if (_endFlightButtonClicked)
            await AddLogWithDetails(LogType.Info, "Flight ended manually on taxi in");

        await AddLog(LogType.Info, "Taxi In Time: " + taxiTimeStr);

        Log.Information("Current time: {time}", _acarsData.DateTime);
        Log.Information("Blocks on time: {time}", _session.Pirep.BlocksOnTime);
        Log.Information("Blocks on time (actual): {time}", _session.Pirep.BlocksOnTimeSystem);
        Log.Information("Flight Time: {0}", _session.Pirep.ElapsedTimeHumanReadable);

        await AddLog(LogType.Info, "Blocks on time: " + _session.Pirep.BlocksOnTimeReported.ToIso8601());
        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);
    }

    private async Task OnArrived(Transition t)
    {
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p => { p.State = PirepState.Arrived; }, true, true);

        await ExportTelemetryToGarmevex(true);
        await UpdateDiscordStatus(true);

        // Gives the background queue up to five seconds to become idle, then applies queued script
        // writes, before completion is started.
        await _backgroundTasks.WaitUntilIdleAsync(TimeSpan.FromSeconds(5));
        await ApplyPendingPirepWrites();
        // Completion stops the sim runtime, whose telemetry loop awaits this handler, so it runs off that loop.
        _ = Task.Run(() => _sessionManager.FlightComplete(_session));
    }

    private Task OnFiled(Transition t)
    {
        // Filed has no entry work; it is reached only by a queued FileReport trigger.
        return Task.CompletedTask;
    }

    #endregion

    #region State machine setup

    /// <summary>Evaluates a guard at most once per pass; results are cleared before each pass.</summary>
    private Func<bool> Once(Func<bool> guard)
    {
        // Stateless evaluates a guard in CanFire and again in FireAsync, so without this cache one
        // step could run a guard twice, logging twice or answering differently between the check
        // and the fire; the second call reuses the first result.
        return () =>
        {
            if (!_guardResults.TryGetValue(guard, out var result))
            {
                result = guard();
                _guardResults[guard] = result;
            }

            return result;
        };
    }

    private void SetupStateMachine()
    {
        if (_stateMachine == null)
        {
            Log.Fatal("SetupStateMachine: Is null??");
            return;
        }

        // Runs after every completed transition, including a reentry; without a sample or PIREP it
        // returns before touching the clock, logs or callbacks, and an enqueue failure is only
        // logged.
        _stateMachine.OnTransitionCompletedAsync(async transition =>
        {
            Log.Verbose("Completed transition to {state}", transition.Destination);
            // Checked first because NotRunning's entry handler clears _acarsData, so a ResetState
            // transition ends here.
            if (_session == null || _acarsData == null || _session.Pirep == null) return;

            ObserveFlightClock();
            await LogStateTransition(transition.Destination);

            try
            {
                await _backgroundTasks.EnqueuePhaseChangeCallback(transition.Destination, transition.Source, _acarsData);
            }
            catch (Exception e)
            {
                Log.Error(e, "Error enqueueing phase change callbacks for transition to {state}", transition.Destination);
            }
        });

        // The machine never enters a Paused state; pauses live only on the PIREP state, with the
        // machine left in its phase. Entering NotRunning clears both samples, and Initialize needs
        // the aircraft on the ground.
        _stateMachine.Configure(PirepState.NotRunning)
            .OnEntryAsync(_ =>
            {
                _acarsData = null;
                _prevAcarsData = null;
                return Task.CompletedTask;
            })
            .PermitIf(Triggers.Initialize, PirepState.Initialized, Once(CanStartAcars));

        // Initialized moves to Boarding without a guard, so FireForCurrentState moves on from here
        // on the next pass.
        _stateMachine.Configure(PirepState.Initialized)
            .Permit(Triggers.StartBoarding, PirepState.Boarding)
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.Boarding)
            .OnEntryAsync(OnBoardingStart)
            .PermitIf(Triggers.StartPushback, PirepState.Pushback, Once(IsStartedPushback))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.Pushback)
            .OnEntryAsync(OnPushback)
            .PermitIf(Triggers.StartTaxiOut, PirepState.TaxiOut, Once(IsTaxiing))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        // TaxiOut also allows a return to Pushback, but FireForCurrentState never fires
        // StartPushback from TaxiOut, so that path needs a trigger queued through Fire.
        _stateMachine.Configure(PirepState.TaxiOut)
            .OnEntryAsync(OnTaxiOut)
            .Permit(Triggers.StartPushback, PirepState.Pushback)
            .PermitIf(Triggers.StartTakeoff, PirepState.Takeoff, Once(IsOnTakeoff))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.Takeoff)
            .OnEntryAsync(OnTakeoffRoll)
            .PermitIf(Triggers.StartInitialClimb, PirepState.InitialClimb, Once(IsOnInitialClimb))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.InitialClimb)
            .OnEntryAsync(OnInitialClimb)
            .PermitIf(Triggers.StartEnroute, PirepState.Enroute, Once(IsEnroute))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.Enroute)
            .OnEntryAsync(OnEnroute)
            .PermitIf(Triggers.StartApproach, PirepState.Approach, Once(IsOnApproach))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        // FireForCurrentState fires only StartFinal from Approach, so the GoAround reentry here
        // needs a trigger queued through Fire.
        _stateMachine.Configure(PirepState.Approach)
            .OnEntryAsync(OnApproach)
            .PermitReentryIf(Triggers.GoAround, Once(IsOnGoAround))
            .PermitIf(Triggers.StartFinal, PirepState.Final, Once(IsOnFinal))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.Final)
            .OnEntryAsync(OnFinal)
            .PermitIf(Triggers.StartLanding, PirepState.Landed, Once(HasLanded))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        // Landed can return to Approach when the aircraft is airborne again above the go-around
        // limits; FireForCurrentState tries that before taxi-in.
        _stateMachine.Configure(PirepState.Landed)
            .OnEntryAsync(OnLanded)
            .PermitIf(Triggers.StartTaxiIn, PirepState.TaxiIn, Once(IsOnTaxiIn))
            .PermitIf(Triggers.GoAround, PirepState.Approach, Once(IsOnGoAround))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.TaxiIn)
            .OnEntryAsync(OnTaxiIn)
            .PermitIf(Triggers.StartOnBlock, PirepState.OnBlock, Once(IsOnBlock))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.OnBlock)
            .OnEntryAsync(OnOnBlock)
            .PermitIf(Triggers.StartArrived, PirepState.Arrived, Once(IsArrived))
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        // Arrived moves to Filed only through a queued FileReport trigger; FireForCurrentState
        // fires nothing from Arrived.
        _stateMachine.Configure(PirepState.Arrived)
            .OnEntryAsync(OnArrived)
            .Permit(Triggers.FileReport, PirepState.Filed)
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        _stateMachine.Configure(PirepState.Filed)
            .OnEntryAsync(OnFiled)
            .Permit(Triggers.ResetState, PirepState.NotRunning);

        // Unhandled triggers are logged at debug level instead of raising Stateless' default
        // exception.
        _stateMachine.OnUnhandledTrigger((state, trigger) =>
        {
            Log.Debug("UnhandledTrigger: state={State}, trigger={Trigger}", state, trigger);
        });
    }

    #endregion

    #region Event detection

    [MemberNotNull(nameof(_deltaTracker))]
    private async Task DetectEvents()
    {
        // Created before the early returns so the MemberNotNull promise on this method holds on
        // every path.
        _deltaTracker ??= new DeltaTracker();

        if (_acarsData == null) return;

        // Nothing is detected before the aircraft leaves boarding or after arrival.
        if (_stateMachine!.State is PirepState.NotRunning or PirepState.Initialized or PirepState.Boarding
            or PirepState.Arrived)
            return;

        // Every detector run needs a previous sample, so the first sample after Initialize without
        // a resume is skipped.
        if (_prevAcarsData == null) return;

        await EventSemaphore.WaitAsync();
        try
        {
            _deltaTracker ??= new DeltaTracker();

            // Runs in fixed order; the flight level is raised before the top-of-climb and minimum
            // altitude checks read the same sample.
            await DetectCrossingRunway();
            await DetectFlapsChange();
            await DetectGearChange();
            await DetectSimrateChange();
            await DetectFeatureChanges();
            await DetectEngineStates();
            await DetectTransponderChange();
            await UpdateFlightLevel();
            await DetectTopOfClimb();
            await DetectMinimumAltitude();

            if (_session.Pirep.State.IsRunning() && _session.Pirep.TodPauseOn)
            {
                // A TodPauseDistance of zero means pausing at the flight plan's top of descent;
                // any other value pauses that many nautical miles before the arrival airport. The
                // early return still passes through the finally block.
                if (_session.Pirep.TodPauseDistance == 0)
                {
                    await PauseAtTopOfDescent();
                    return;
                }

                await PauseFromDistance();
            }
        }
        finally
        {
            EventSemaphore.Release();
        }
    }

    private async Task DetectSimrateChange()
    {
        if (_prevAcarsData == null || _acarsData == null) return;

        // A previous rate of 0 is treated as unknown and not logged; example: 1 then 4 logs "Sim
        // rate increased to 4x".
        if (_prevAcarsData.SimRate != 0 && Math.Abs(_prevAcarsData.SimRate - _acarsData.SimRate) > 0)
        {
            var direction = _prevAcarsData.SimRate < _acarsData.SimRate ? "increased" : "decreased";
            await AddLogWithDetails(LogType.Info, $"Sim rate {direction} to {_acarsData.SimRate}x");
        }
    }

    private async Task DetectFeatureChanges()
    {
        if (_acarsData == null) return;

        // The parking brake is tracked as 1 or 0 with a five-second window.
        if (_deltaTracker!.Update("ParkingBrakes", _acarsData.ParkBrake ? 1 : 0, TimeSpan.FromSeconds(5)))
        {
            await AddLogWithDetails(LogType.Info, "Parking brake " + (_acarsData.ParkBrake ? "set" : "released"));
        }

        // Features without a value in this sample are skipped and keep their last logged state.
        foreach (var feature in _acarsData.Features)
        {
            if (_acarsData.Features[feature.Key].HasValue)
                await CheckFeatureState(feature.Key, _acarsData.Features[feature.Key]!.Value);
        }
    }

    private async Task CheckFeatureState(AircraftFeature feature, bool currentValue)
    {
        if (_acarsData == null) return;

        var key = "Feature_" + feature.ToStringFast();
        if (!FeatureState.ContainsKey(feature))
        {
            // First sighting: seeds the tracker with no window, stores the value and logs it
            // straight away.
            _deltaTracker!.Update(key, currentValue ? 1 : 0, null);
            FeatureState[feature] = currentValue;
            await LogFeatureState(feature, currentValue);
            return;
        }

        // Later values are logged only when the tracker reports a change with the three-second
        // window.
        if (!_deltaTracker!.Update(key, currentValue ? 1 : 0, EventDebounce)) return;

        FeatureState[feature] = currentValue;
        await LogFeatureState(feature, currentValue);
    }

    private async Task LogFeatureState(AircraftFeature feature, bool currentValue)
    {
        // For the landing gear the value passed in is GearUp, so true reads "up"; other features
        // read "on" or "off".
        var state = feature == AircraftFeature.LandingGear
            ? currentValue ? "up" : "down"
            : currentValue ? "on" : "off";
        await AddLogWithDetails(LogType.Info, feature.ToStringFast() + " set to " + state);
    }

    private async Task DetectGearChange()
    {
        if (_acarsData == null) return;

        await CheckFeatureState(AircraftFeature.LandingGear, _acarsData.GearUp);
    }

    private async Task DetectFlapsChange()
    {
        if (_prevAcarsData == null || _acarsData == null) return;

        // The tracker records the flaps index even when the aircraft config gives no text for it,
        // in which case nothing is logged.
        if (!_deltaTracker!.Update("Flaps", _acarsData.Flaps, EventDebounce)) return;

        var flaps = _session.AircraftConfig.GetFeatureValue(AircraftFeature.Flaps, _acarsData.Flaps);
        if (!string.IsNullOrEmpty(flaps))
            await AddLogWithDetails(LogType.Info, "Flaps set to " + flaps);
    }

    private async Task DetectCrossingRunway()
    {
        // Logs when a runway first appears and rearms when it is cleared; switching from one
        // runway straight to another without a null in between logs nothing new.
        if (_session.CrossingRunway != null && !_isOnRunway)
        {
            await _appManager.AddDisplayLog(LogType.Info, $"On or crossing runway {_session.CrossingRunway.RunwayID}");
            _isOnRunway = true;
        }
        else if (_session.CrossingRunway == null)
        {
            _isOnRunway = false;
        }
    }

    private async Task DetectTransponderChange()
    {
        if (_acarsData == null || _deltaTracker == null) return;

        // Thirty-second window; the "0000" format pads the code, e.g. 700 prints as 0700.
        if (_deltaTracker.Update("Transponder", _acarsData.TransponderCode, TimeSpan.FromSeconds(30)))
        {
            await AddLogWithDetails(LogType.Info, $"Transponder changed to {_acarsData.TransponderCode:0000}");
        }
    }

    private async Task DetectTopOfClimb()
    {
        if (_acarsData == null || _session.Pirep.FlightPlan == null) return;

        if (!_session.Pirep.FlightPlan.AtTopOfClimb(_acarsData)) return;

        // The "MSG_TOC" stamp on the PIREP marks the event as done, so top of climb is logged and
        // stored once.
        if (!_session.Pirep.GetLastUpdateTime("MSG_TOC").HasValue)
        {
            await AddLogWithDetails(LogType.Info, "TOC reached");
            var capturedAcarsData = _acarsData;
            await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep =>
            {
                pirep.Fields.AddRange([
                    Field.Create("TOC Reached (Sim)", capturedAcarsData.DateTime),
                    Field.Create("TOC Reached (Real)", capturedAcarsData.DateTimeSystem)
                ]);
                pirep.SetLastUpdateTime("MSG_TOC");
            }, false, true);
        }
    }

    private async Task UpdateFlightLevel()
    {
        if (_acarsData == null || _session.Pirep.Flight == null) return;

        // Rounds to the nearest 100 ft, e.g. 34,960 ft gives 35,000.
        var highestLevel = (int)Math.Round(_acarsData.PlaneAltitude.Feet / 100) * 100;
        highestLevel = Math.Max(_session.Pirep.FlightLevel, highestLevel);
        // The stored level only ever rises, and the PIREP is updated only when it does.
        if (highestLevel == _session.Pirep.FlightLevel) return;

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep => { pirep.FlightLevel = highestLevel; },
            false, true);
    }

    private async Task DetectMinimumAltitude()
    {
        if (_acarsData == null || _session.Pirep.Flight == null) return;

        var minimumAltitude = _session.Pirep.Flight.Level;
        // Values below 1000 are treated as a flight level in hundreds of feet, for example 350
        // becomes 35,000 ft. A value of zero disables the check.
        if (minimumAltitude < 1000)
        {
            if (minimumAltitude == 0) return;
            minimumAltitude *= 100;
        }

        _deltaTracker ??= new DeltaTracker();

        // Logs once per DeltaTracker; the marker lives in the tracker that Initialize recreates,
        // unlike the TOC and TOD stamps kept on the PIREP. Example: a Level of 350 needs 35,000
        // ft, a Level of 8000 needs 8,000 ft.
        if (_acarsData.PlaneAltitude.Feet >= minimumAltitude && !_deltaTracker.IsCompleted("MSG_MIN_LEVEL"))
        {
            _deltaTracker.AddCompleted("MSG_MIN_LEVEL");
            await AddLogWithDetails(LogType.Info, "Reached flight minimum altitude");

            var capturedAcarsData = _acarsData;
            await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep =>
            {
                pirep.Fields.AddRange([
                    Field.Create("Minimum Level Reached (Sim)", capturedAcarsData.DateTime.ToIso8601()),
                    Field.Create("Minimum Level Reached (Real)", capturedAcarsData.DateTimeSystem.ToIso8601())
                ]);
            }, false, true);
        }
    }

    private async Task PauseAtTopOfDescent()
    {
        if (_acarsData == null || _session.Pirep.FlightPlan == null) return;

        // The "MSG_TOD" stamp makes this run once per PIREP.
        if (_session.Pirep.GetLastUpdateTime("MSG_TOD").HasValue) return;

        if (!_session.Pirep.FlightPlan.AtTopOfDescent(_acarsData)) return;

        await AddLogWithDetails(LogType.Info, "Top of descent reached");

        var capturedAcarsData = _acarsData;
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep =>
        {
            pirep.Fields.AddRange([
                Field.Create("TOD Reached (Sim)", capturedAcarsData.DateTime),
                Field.Create("TOD Reached (Real)", capturedAcarsData.DateTimeSystem)
            ]);
            pirep.SetLastUpdateTime("MSG_TOD");
            // Also stamps "TOD_Pause", which PauseFromDistance checks before pausing.
            pirep.SetLastUpdateTime("TOD_Pause");
        }, false, true);
        _simRuntime.SendEventToSim(SimEvent.Pause);
    }

    private async Task PauseFromDistance()
    {
        if (_acarsData == null || _session.Pirep.FlightPlan == null) return;

        if (_session.Pirep.GetLastUpdateTime("TOD_Pause").HasValue) return;

        var distance = _session.Pirep.FlightPlan.GetArrivalAirportDistance(_acarsData);
        // Example: with TodPauseDistance 100 and 99.4 nm to go the sim is paused, and the
        // "TOD_Pause" stamp stops it from pausing again.
        if (distance.NauticalMiles <= _session.Pirep.TodPauseDistance)
        {
            _simRuntime.SendEventToSim(SimEvent.Pause);
            await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep => { pirep.SetLastUpdateTime("TOD_Pause"); },
                false, true);
        }
    }

    private async Task DetectEngineStates()
    {
        if (_acarsData == null || _prevAcarsData == null) return;

        if (_prevAcarsData.UnlimitedFuel != _acarsData.UnlimitedFuel)
        {
            await AddLogWithDetails(LogType.Info,
                "Change to unlimited fuel setting: " + (_acarsData.UnlimitedFuel ? "on" : "off"));
        }

        if (_acarsData.EngineCount == 0) return;

        // The per-engine array is created at the first sample with a nonzero engine count, with
        // every entry null for not yet seen.
        if (_session.Pirep.EngineStartStates.Length == 0 && _acarsData.EngineCount > 0)
        {
            _session.Pirep.EngineStartStates = new bool?[(int)_acarsData.EngineCount];
            for (var i = 0; i < _acarsData.EngineCount; i++)
                _session.Pirep.EngineStartStates[i] = null;
        }

        for (var i = 0; i < _acarsData.EngineCount; i++)
        {
            var engineNum = $"{i + 1}";
            var running = _acarsData.IsEngineRunning(i);
            var key = $"Engine{i}";

            // A null entry means the engine's state has not been seen, so its first value is
            // logged without debounce; later changes need the three-second window.
            if (!_session.Pirep.EngineStartStates[i].HasValue)
            {
                _deltaTracker!.Update(key, running ? 1 : 0, null);
                _session.Pirep.EngineStartStates[i] = running;
                await LogEngineState(i, engineNum, running);
            }
            else if (_deltaTracker!.Update(key, running ? 1 : 0, EventDebounce))
            {
                _session.Pirep.EngineStartStates[i] = running;
                await LogEngineState(i, engineNum, running);
            }
        }
    }

    private async Task LogEngineState(int index, string engineNum, bool onOrOff)
    {
        if (_acarsData == null) return;

        if (!onOrOff)
        {
            // When an engine goes off, fuel flow and N2 are logged for that index if the sample's
            // arrays reach it; otherwise they log as null.
            double? fuelFlow = null;
            double? n2 = null;
            if (_acarsData.EngineFuelFlow != null && _acarsData.EngineFuelFlow.Length > index)
                fuelFlow = _acarsData.EngineFuelFlow[index].PoundsPerHour;

            if (_acarsData.EngineN2Percent != null && _acarsData.EngineN2Percent.Length > index)
                n2 = _acarsData.EngineN2Percent[index];

            Log.Information("Engine {engine} is off, fuel flow={fuelFlow}, N2={n2}", engineNum, fuelFlow, n2);
        }

        await AddLogWithDetails(LogType.Info, "Engine " + engineNum + " is " + (onOrOff ? "on" : "off"));
    }

    #endregion

    #region During-state handlers

    private Task DuringBoarding()
    {
        return Task.CompletedTask;
    }

    private async Task DuringTaxiOut()
    {
        if (_acarsData == null) return;

        // Assigning the lookup results refreshes both runway fields each sample; a null from
        // DetectOnRunway clears CrossingRunway once the aircraft leaves the runway.
        if (_session.Pirep.DepartureAirport != null)
        {
            _session.ApproachingRunway = await DetectApproachingRunway(_session.Pirep.DepartureAirport);
            _session.CrossingRunway = await DetectOnRunway(_session.Pirep.DepartureAirport);
        }
    }

    private async Task DuringTakeOff()
    {
        if (_acarsData == null) return;

        var capturedAcarsData = _acarsData;
        var previous = _prevAcarsData;
        // The liftoff sample, where the previous sample was on the ground and this one is not,
        // adds a second set of takeoff values alongside those OnTakeoffRoll wrote at the start of
        // the roll.
        if (previous != null && previous.OnGround && !capturedAcarsData.OnGround)
        {
            await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep =>
            {
                pirep.Fields.AddRange([
                    Field.Create("Takeoff Speed", capturedAcarsData.GroundSpeed.Knots),
                    Field.Create("Takeoff Pitch", capturedAcarsData.Pitch),
                    Field.Create("Takeoff G-Force", capturedAcarsData.GForce),
                    Field.Create("Takeoff Bank", capturedAcarsData.Bank),
                    Field.Create("Takeoff Time (Sim)", capturedAcarsData.DateTime),
                    Field.Create("Takeoff Time (Real)", capturedAcarsData.DateTimeSystem)
                ]);
            }, false, true);
        }
    }

    private async Task DuringInitialClimb()
    {
        if (_acarsData == null) return;

        // Each flag is set only once; crossing 10,000 ft is logged while 18,000 ft is only
        // recorded, and Above10K is read later by IsOnApproach. DuringEnroute repeats this check.
        var above10K = _acarsData.PlaneAltitude.Feet > 10000 && !_session.Pirep.Above10K;
        var above18K = _acarsData.PlaneAltitude.Feet > 18000 && !_session.Pirep.Above18K;
        if (above10K || above18K)
        {
            if (above10K)
                await AddLog(LogType.Info, "Crossed above 10,000 feet");

            await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
            {
                if (above10K) p.Above10K = true;
                if (above18K) p.Above18K = true;
            }, false, true);
        }
    }

    private async Task DuringEnroute()
    {
        if (_acarsData == null) return;

        var above10K = _acarsData.PlaneAltitude.Feet > 10000 && !_session.Pirep.Above10K;
        var above18K = _acarsData.PlaneAltitude.Feet > 18000 && !_session.Pirep.Above18K;
        if (above10K || above18K)
        {
            if (above10K)
                await AddLog(LogType.Info, "Crossed above 10,000 feet");

            await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
            {
                if (above10K) p.Above10K = true;
                if (above18K) p.Above18K = true;
            }, false, true);
        }
    }

    private Task DuringApproach()
    {
        return Task.CompletedTask;
    }

    private Task DuringFinal()
    {
        return Task.CompletedTask;
    }

    private async Task DuringLanded()
    {
        // The arrival-airport lookups keep CrossingRunway current; IsOnTaxiIn waits for it to
        // become null.
        if (_session.Pirep.ArrivalAirport != null)
        {
            _session.ApproachingRunway = await DetectApproachingRunway(_session.Pirep.ArrivalAirport);
            _session.CrossingRunway = await DetectOnRunway(_session.Pirep.ArrivalAirport);
        }
    }

    private async Task DuringTaxiIn()
    {
        if (_session.Pirep.ArrivalAirport != null)
        {
            _session.ApproachingRunway = await DetectApproachingRunway(_session.Pirep.ArrivalAirport);
            _session.CrossingRunway = await DetectOnRunway(_session.Pirep.ArrivalAirport);
        }
    }

    private Task DuringOnBlock()
    {
        return Task.CompletedTask;
    }

    private Task DuringArrived()
    {
        return Task.CompletedTask;
    }

    #endregion

    #region Event loop

    public async Task AcarsDataUpdateCallback(AcarsDataRequest adr)
    {
        // Reset before any early return so every callback starts with the full processing path
        // enabled.
        _skipNextLoopUpdate = false;

        // After FlightComplete, and without an airline config, samples are ignored.
        if (_isCompleted) return;
        if (_appConfig.AirlineConfig == null) return;

        if (_resumingFlight)
        {
            // On the first sample after a resume the flight clock is seeded from the saved
            // telemetry before this sample is stored and exported.
            _session.Pirep.Clock.Seed(_session.Pirep.Acars.Snapshot());
            SetAcarsData(adr);
            await ExportTelemetryToGarmevex();
            _resumingFlight = false;
        }

        ObserveFlightClock();
        _isInPausedState = _session.Pirep.State == PirepState.Paused;

        var simInactive = false;
        // The sim's inactive flag counts only in phases outside the ground and arrival states, so
        // a pause on the ground is never recorded.
        if (_session.Pirep.State != PirepState.Initialized && _session.Pirep.State != PirepState.NotRunning &&
            _session.Pirep.State != PirepState.Boarding && _session.Pirep.State != PirepState.TaxiIn &&
            _session.Pirep.State != PirepState.OnBlock && _session.Pirep.State != PirepState.Arrived)
        {
            simInactive = adr.SimInactive;
        }

        _deltaTracker ??= new DeltaTracker();

        // The raw flag must hold through the eight-second window of the "SimPause" key before
        // _debouncedPaused follows it.
        if (_deltaTracker.Update("SimPause", simInactive ? 1 : 0, TimeSpan.FromSeconds(8)))
            _debouncedPaused = simInactive;

        var paused = _debouncedPaused;
        if (!_isInPausedState)
        {
            if (paused)
            {
                // A PIREP that is not in an active state is not paused; processing continues
                // below.
                if (!IsPirepActive())
                {
                    _isInPausedState = false;
                }
                else
                {
                    _pauseStartTime = DateTimeOffset.UtcNow;
                    _appManager.AddDisplayLog(LogType.Info, "Detected pause, start time=" + _pauseStartTime.ToIso8601());

                    await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep =>
                    {
                        // PreviousState is kept only from a non-paused state, so the phase to
                        // return to is not overwritten by Paused.
                        if (pirep.State != PirepState.Paused)
                            pirep.PreviousState = pirep.State;

                        pirep.State = PirepState.Paused;
                        pirep.PauseLocation = adr.Location;
                    }, true, true);

                    ObserveFlightClock();
                    await ExportTelemetryToGarmevex(true, AcarsLogSubtype.StartPause);
                    await SaveToDatabaseOnly(true);
                    // Returns early: this sample is neither buffered nor run through Update, the
                    // detectors or the timed tasks.
                    return;
                }
            }
        }
        else if (!paused)
        {
            // Without a known start time the previous state is restored and no pause length,
            // distance or end-pause export is produced.
            if (_pauseStartTime == DateTimeOffset.MinValue)
            {
                Log.Warning("Detected unpause, unknown start time, going to previous state of {state}",
                    _session.Pirep.PreviousState);
                await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep => { pirep.State = pirep.PreviousState; },
                    true, true);
            }
            else
            {
                // Example: a pause started at 10:00:00 and ending at 10:03:20 reports "3m 20s".
                var pauseTime = DateTimeOffset.UtcNow - _pauseStartTime;
                Log.Debug("Total pause time calculated, start was {start}, ending {end}, diff={diff}",
                    _pauseStartTime, DateTimeOffset.UtcNow, pauseTime.HumanReadableTime(true));

                await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep => { pirep.State = pirep.PreviousState; },
                    true, true);

                // Distance between where the pause began and the current position, shown in
                // nautical miles.
                var distance = _session.Pirep.PauseLocation.DistanceFrom(adr.Location);
                _appManager.AddDisplayLog(LogType.Info,
                    $"Unpaused, pause time was {pauseTime.Minutes}m {pauseTime.Seconds}s, " +
                    $"distance={distance.NauticalMiles:F2}");
                _pauseStartTime = DateTimeOffset.MinValue;

                await ExportTelemetryToGarmevex(true, AcarsLogSubtype.EndPause);
                await SaveToDatabaseOnly(true);
            }
        }

        if (!_skipNextLoopUpdate)
        {
            try
            {
                // Order matters: the sample is buffered and made current before Update, so guards
                // and entry handlers see it and the buffer-based checks include it.
                AddTelemetryToBuffer(adr);
                SetAcarsData(adr);
                await Update();
            }
            catch (InvalidOperationException e)
            {
                // InvalidOperationException is logged as a warning with the current state and any
                // other exception as an error; the callback continues either way.
                Log.Warning("Queue empty? state={state}, {error}", _stateMachine?.State.ToStringFast(), e.Message);
            }
            catch (Exception e)
            {
                Log.Error(e, "e");
            }
        }

        ObserveFlightClock();

        // The PIREP's copy of the sample is updated after the transitions of this pass.
        if (!_skipNextLoopUpdate)
            _session.Pirep.UpdateAcarsData(adr);

        if (!_skipNextLoopUpdate)
        {
            try
            {
                // Detectors, waypoint sequencing, queued script writes and rules run after
                // transitions, so they see the new phase; one failing step skips the rest of this
                // group for the sample.
                await DetectEvents();
                await DetectNavPoints();
                await ApplyPendingPirepWrites();
                await RunRules();
            }
            catch (Exception e)
            {
                Log.Error(e, "EventLoop Error");
            }
        }

        // These run on every callback, each gated by its own timer.
        await ExportTelemetryToGarmevex();
        await SaveToDatabaseOnly();
        await RunTimedFlightCallback();
        await UpdateDiscordStatus();
        await RefreshWeather();
    }

    public void SetAcarsDataToBufferAndPrevious(AcarsDataRequest data)
    {
        // Same shift and buffering as the callback, without running Update.
        SetAcarsData(data);
        AddTelemetryToBuffer(data);
    }

    public void ClearDataBuffer()
    {
        _session.Pirep.DataBuffer.Clear();
    }

    public async Task Update()
    {
        if (_isCompleted || _stateMachine == null)
        {
            if (_stateMachine == null)
                Log.Fatal("State machine is null in update ???");
            return;
        }

        // Queued triggers are applied before the automatic step, each only if the current state
        // permits it.
        while (_triggerQueue.TryDequeue(out var trigger))
        {
            // Cleared per trigger so guards are evaluated against the current state and sample.
            _guardResults.Clear();
            if (_stateMachine.CanFire(trigger))
                await _stateMachine.FireAsync(trigger);
            else
                Log.Debug("Ignoring external trigger {Trigger} — not fireable in state {State}", trigger, _stateMachine.State);
        }

        PirepState? previousState;
        do
        {
            previousState = _stateMachine.State;
            await FireForCurrentState();
            // Without the end-flight request one step is taken per sample. With it the loop keeps
            // going until the state stops changing or reaches Arrived, Filed or NotRunning, e.g.
            // from Landed to TaxiIn, OnBlock and then Arrived within one call.
            if (!_endFlightButtonClicked) break;
        } while (_stateMachine.State != previousState && _stateMachine.State != PirepState.Arrived &&
                 _stateMachine.State != PirepState.Filed && _stateMachine.State != PirepState.NotRunning);
    }

    private async Task FireForCurrentState()
    {
        if (_stateMachine == null) return;

        _guardResults.Clear();

        // Each branch runs the phase's during-work and tries the phase's next trigger; CanFire
        // evaluates the cached guard so FireAsync does not reject it.
        if (_stateMachine.IsInState(PirepState.NotRunning))
        {
            if (_stateMachine.CanFire(Triggers.Initialize))
                await _stateMachine.FireAsync(Triggers.Initialize);
        }
        else if (_stateMachine.IsInState(PirepState.Initialized))
        {
            // Boarding follows Initialized without a guard.
            await _stateMachine.FireAsync(Triggers.StartBoarding);
        }
        else if (_stateMachine.IsInState(PirepState.Boarding))
        {
            await DuringBoarding();
            if (_stateMachine.CanFire(Triggers.StartPushback))
                await _stateMachine.FireAsync(Triggers.StartPushback);
        }
        else if (_stateMachine.IsInState(PirepState.Pushback))
        {
            if (_stateMachine.CanFire(Triggers.StartTaxiOut))
                await _stateMachine.FireAsync(Triggers.StartTaxiOut);
        }
        else if (_stateMachine.IsInState(PirepState.TaxiOut))
        {
            await DuringTaxiOut();
            if (_stateMachine.CanFire(Triggers.StartTakeoff))
                await _stateMachine.FireAsync(Triggers.StartTakeoff);
        }
        else if (_stateMachine.IsInState(PirepState.Takeoff))
        {
            await DuringTakeOff();
            if (_stateMachine.CanFire(Triggers.StartInitialClimb))
                await _stateMachine.FireAsync(Triggers.StartInitialClimb);
        }
        else if (_stateMachine.IsInState(PirepState.InitialClimb))
        {
            await DuringInitialClimb();
            if (_stateMachine.CanFire(Triggers.StartEnroute))
                await _stateMachine.FireAsync(Triggers.StartEnroute);
        }
        else if (_stateMachine.IsInState(PirepState.Enroute))
        {
            await DuringEnroute();
            if (_stateMachine.CanFire(Triggers.StartApproach))
                await _stateMachine.FireAsync(Triggers.StartApproach);
        }
        else if (_stateMachine.IsInState(PirepState.Approach))
        {
            await DuringApproach();
            if (_stateMachine.CanFire(Triggers.StartFinal))
                await _stateMachine.FireAsync(Triggers.StartFinal);
        }
        else if (_stateMachine.IsInState(PirepState.Final))
        {
            await DuringFinal();
            if (_stateMachine.CanFire(Triggers.StartLanding))
                await _stateMachine.FireAsync(Triggers.StartLanding);
        }
        else if (_stateMachine.IsInState(PirepState.Landed))
        {
            // GoAround is tried before taxi-in, so an airborne aircraft above the go-around limits
            // returns to Approach.
            await DuringLanded();
            if (_stateMachine.CanFire(Triggers.GoAround))
                await _stateMachine.FireAsync(Triggers.GoAround);
            else if (_stateMachine.CanFire(Triggers.StartTaxiIn))
                await _stateMachine.FireAsync(Triggers.StartTaxiIn);
        }
        else if (_stateMachine.IsInState(PirepState.TaxiIn))
        {
            await DuringTaxiIn();
            if (_stateMachine.CanFire(Triggers.StartOnBlock))
                await _stateMachine.FireAsync(Triggers.StartOnBlock);
        }
        else if (_stateMachine.IsInState(PirepState.OnBlock))
        {
            await DuringOnBlock();
            if (_stateMachine.CanFire(Triggers.StartArrived))
                await _stateMachine.FireAsync(Triggers.StartArrived);
        }
        else if (_stateMachine.IsInState(PirepState.Arrived))
        {
            await DuringArrived();
        }
    }

    private async Task ApplyPendingPirepWrites()
    {
        // Drains every queued PIREP write; a failing write is logged and the rest still run.
        while (_session.PendingPirepWrites.TryDequeue(out var write))
        {
            try
            {
                await write();
            }
            catch (Exception e)
            {
                Log.Error(e, "Error applying a PIREP write from the script worker");
            }
        }
    }

    private void ObserveFlightClock()
    {
        // Passes the PIREP state and current wall-clock time; it is called around transitions and
        // pauses so the clock sees each state change.
        _session.Pirep.Clock.Observe(_session.Pirep.State, DateTimeOffset.UtcNow);
    }

    [MemberNotNull(nameof(_acarsData))]
    protected void SetAcarsData(AcarsDataRequest data)
    {
        // The current sample becomes the previous one before the new one is stored.
        _prevAcarsData = _acarsData;
        _acarsData = data;
    }

    protected void AddTelemetryToBuffer(AcarsDataRequest data)
    {
        // Newest sample goes to the front; the buffer feeds landing rate, bounces, altitude
        // stability and threshold crossing height.
        _session.Pirep.DataBuffer.PushFront(data);
    }

    #endregion

    #region Reporting

    private async ValueTask RunTimedFlightCallback(bool skipTimer = false)
    {
        // Runs at most every 500 ms unless skipTimer is set; the stamp is taken after the enqueue.
        if (!skipTimer && DateTimeOffset.UtcNow - _flightCallbackUpdateTime < FlightCallbackTimespan) return;

        // Passes both samples; either may be null.
        await _backgroundTasks.EnqueueTimedCallback(_acarsData, _prevAcarsData);
        _flightCallbackUpdateTime = DateTimeOffset.UtcNow;
    }

    private async ValueTask ExportTelemetryToGarmevex(bool skipTimer = false, AcarsLogSubtype logSubtype = AcarsLogSubtype.None)
    {
        if (_acarsData == null) return;

        _deltaTracker ??= new DeltaTracker();

        var isBoardingUpdate = false;
        // During Boarding only the first export is sent, marked by "BOARDING_UPDATE_SENT"; every
        // later call in that phase returns here, even with skipTimer.
        if (_session.Pirep.State == PirepState.Boarding)
        {
            if (_deltaTracker.IsCompleted("BOARDING_UPDATE_SENT")) return;

            isBoardingUpdate = true;
            _deltaTracker.AddCompleted("BOARDING_UPDATE_SENT");
        }

        // Otherwise the interval depends on the aircraft's situation, see
        // GetPositionReportInterval.
        if (!skipTimer && !isBoardingUpdate)
        {
            var elapsed = DateTimeOffset.UtcNow - _lastTelemetryExportTime;
            var interval = GetPositionReportInterval(_acarsData);
            if (elapsed < interval) return;
        }

        var dataPoint = AcarsTelemetryPoint.Create(_session.Pirep, AcarsLogType.Telemetry, _acarsData, logSubtype);
        // Forced and boarding exports ask for an immediate save; timed exports do not.
        var saveNow = isBoardingUpdate || skipTimer;
        dataPoint.ShouldExport = true;

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            // A point with the same ExportId is not added twice.
            if (!p.Acars.Exists(pt => pt.ExportId == dataPoint.ExportId))
                p.Acars.Add(dataPoint);
        }, saveNow, true);

        _lastTelemetryExportTime = DateTimeOffset.UtcNow;
    }

    private async ValueTask SaveToDatabaseOnly(bool skipTimer = false)
    {
        if (_acarsData == null) return;

        // Database-only points are not written while boarding or outside running states.
        if (!_session.Pirep.State.IsRunning() || _session.Pirep.State == PirepState.Boarding) return;

        if (!skipTimer && DateTimeOffset.UtcNow - _lastSaveTime < SaveToDatabaseTimespan) return;

        var dataPoint = AcarsTelemetryPoint.Create(_session.Pirep, AcarsLogType.Telemetry, _acarsData, AcarsLogSubtype.None);
        // Marked not for export, so it is stored locally only.
        dataPoint.ShouldExport = false;

        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, p =>
        {
            if (!p.Acars.Exists(pt => pt.ExportId == dataPoint.ExportId))
                p.Acars.Add(dataPoint);
        }, true, true);

        _lastSaveTime = DateTimeOffset.UtcNow;
    }

    private async Task UpdateDiscordStatus(bool skipTimer = false)
    {
        // Skipped when status updates are turned off in settings or no client exists; otherwise at
        // most every 10 s unless forced.
        if (!_appConfig.Settings.DiscordStatusUpdate || _appManager.DiscordClient == null) return;

        if (!skipTimer && DateTimeOffset.UtcNow - _lastDiscordUpdateTime < UpdateDiscordStatusTimespan) return;

        await _appManager.DiscordClient.SetStatus(_session.Pirep);
        _lastDiscordUpdateTime = DateTimeOffset.UtcNow;
    }

    private async Task RefreshWeather()
    {
        if (_session?.Pirep == null) return;

        if (!_session.Pirep.State.IsRunning() || _session.Pirep.State == PirepState.Boarding) return;

        // No refresh while the sim reports inactive or no sample exists.
        if (_acarsData?.SimInactive ?? true) return;

        // Example: a refresh at 12:00 allows the next at 12:05.
        if (DateTimeOffset.UtcNow - _lastWeatherRefreshTime < WeatherRefreshTimespan) return;

        try
        {
            var weather = await _simRuntime.GetCurrentWeatherAsync(CancellationToken.None);
            _session.LatestWeather = weather == null ? null : _weatherMapper.WeatherToDto(weather);
            _lastWeatherRefreshTime = DateTimeOffset.UtcNow;
        }
        catch (SimClientNotConnectedError)
        {
        }
        catch (Exception e)
        {
            // Other failures also move the timer, so they retry after five minutes; a
            // not-connected error leaves the timer unchanged and retries on the next sample.
            Log.Warning(e, "Failed to refresh weather");
            _lastWeatherRefreshTime = DateTimeOffset.UtcNow;
        }
    }

    private TimeSpan GetPositionReportInterval(AcarsDataRequest data)
    {
        var airlineConfig = _appConfig.AirlineConfig;
        // Without airline config the interval defaults to 60 s.
        if (airlineConfig == null) return TimeSpan.FromSeconds(60);

        // Example: on the ground PositionReportGround is used; at 25,000 ft
        // PositionReportAboveTransition; at 12,000 ft PositionReportUnderTransition.
        if (data.OnGround) return TimeSpan.FromSeconds(airlineConfig.PositionReportGround);

        return TimeSpan.FromSeconds(data.PlaneAltitude.Feet > 18000
            ? airlineConfig.PositionReportAboveTransition
            : airlineConfig.PositionReportUnderTransition);
    }

    public bool IsPirepActive()
    {
        var pirep = _session.Pirep;
        // Guards against a session without a PIREP before reading IsInActiveState.
        return pirep != null && pirep.IsInActiveState;
    }

    public Speed GetLandingRate()
    {
        return _session.Pirep.DataBuffer.GetLandingRate();
    }

    private ValueTask LogCurrent(PirepState currentState)
    {
        // Logs position, sim and client time, elapsed flight time, altitude, speed and headings;
        // without a sample nothing is logged.
        if (_acarsData == null) return ValueTask.CompletedTask;

        var lat = _acarsData.Latitude;
        var lon = _acarsData.Longitude;
        var simTime = _acarsData.DateTime.ToIso8601();
        var clientTime = _acarsData.DateTimeSystem.ToIso8601();

        Log.Information("State: {State} ({Lat:F6},{Lng:F6})", currentState.ToStringFast(), lat, lon);
        Log.Information("Time (Sim/Client): {DateTime}/{DateTimeClient}, Flight Time={Elapsed}", simTime, clientTime,
            _session.Pirep.ElapsedTimeHumanReadable);
        Log.Information("Alt={Alt:g}, Spd={Speed:g}, HdgT={HeadingTrue:g}°, HdgM={HeadingMagnetic:g}°",
            _acarsData.PlaneAltitude, _acarsData.GroundSpeed, _acarsData.Heading, _acarsData.HeadingMagnetic);

        return ValueTask.CompletedTask;
    }

    private async Task LogStateTransition(PirepState currentState)
    {
        // Catches logging failures so the transition callback still enqueues the phase change
        // callbacks.
        try
        {
            await LogCurrent(currentState);
        }
        catch (Exception e)
        {
            Log.Error(e, "Error logging state transition to {state}", currentState.ToStringFast());
        }
    }

    private async Task AddLogWithDetails(LogType logType, string log)
    {
        // Both log helpers are no-ops without a sample, since the PIREP service receives it with
        // the entry.
        if (_acarsData == null) return;

        await _pirepService.AddDetailedLog(_session.Pirep, _acarsData, logType, log);
    }

    private async Task AddLog(LogType logType, string log)
    {
        if (_acarsData == null) return;

        await _pirepService.AddLog(_session.Pirep, _acarsData, LogItem.Create(logType, log, false));
    }

    public async Task DetectNavPoints()
    {
        if (_acarsData == null) return;

        // Waypoints are followed only in airborne phases, and only for a running PIREP.
        if (!_session.Pirep.State.IsRunning() || _session.Pirep.State is PirepState.Boarding or PirepState.Pushback
                or PirepState.TaxiOut or PirepState.Landed or PirepState.TaxiIn or PirepState.Arrived)
            return;

        // Only a flight plan loaded from a file is sequenced.
        if (_session.Pirep.FlightPlan == null || !_session.Pirep.FlightPlan.LoadedFromFile) return;

        var currentPoint = _session.Pirep.FlightPlan.CurrentPoint;
        if (currentPoint == null) return;

        var currentDistance = _acarsData.Location.DistanceFrom(currentPoint.Location);
        var nextDistance = Length.Zero;
        var nextPoint = _session.Pirep.FlightPlan.NextPoint;
        if (nextPoint != null)
            nextDistance = _acarsData.Location.DistanceFrom(nextPoint.Location);

        // The first time a waypoint becomes current its present distance is stored as the
        // baseline.
        if (!currentPoint.Active)
        {
            currentPoint.DistanceTo = currentDistance;
            currentPoint.Active = true;
        }

        // Advances when, above 5 kt, the distance to the current waypoint has grown while the
        // distance to the next has shrunk. Example: current 2.0 to 2.3 nm and next 40.0 to 39.7 nm
        // moves to the next waypoint.
        if (_acarsData.GroundSpeed > NavPointMinGroundSpeed && currentDistance > currentPoint.DistanceTo &&
            nextPoint != null && nextDistance.NauticalMiles > 0 && nextDistance < nextPoint.DistanceTo)
        {
            var newPoint = _session.Pirep.FlightPlan.GoToNextPoint();
            if (newPoint != null)
            {
                Log.Information("Going to next waypoint: {name}", newPoint.Name);
                await LogCurrent(_session.Pirep.State);
                await ExportTelemetryToGarmevex();
            }
        }
        else
        {
            // Otherwise both distances are stored for the comparison on the next sample.
            currentPoint.DistanceTo = currentDistance;
            if (nextPoint != null)
                nextPoint.DistanceTo = nextDistance;
        }
    }

    private async Task RunRules()
    {
        if (_acarsData == null) return;

        var elapsed = DateTime.UtcNow - _lastRulesRuntime;
        // The interval is cached from settings, e.g. 1000 ms allows one evaluation per second.
        _runInterval ??= TimeSpan.FromMilliseconds(_appConfig.AppSettings.Rules.EvaluationInterval);

        if (elapsed < _runInterval) return;

        // Passes the current sample and the one from the last evaluation.
        await _backgroundTasks.EnqueueRulesEvaluation(_acarsData, _prevRulesAcarsData);
        _lastRulesRuntime = DateTime.UtcNow;
        // Remembered for the next evaluation's previous sample.
        _prevRulesAcarsData = _acarsData;
    }

    #endregion

    #region Runway detection

    public async Task<Runway?> DetectOnRunway(Airport airport)
    {
        if (_acarsData == null) return null;

        await RunwaySemaphore.WaitAsync();
        try
        {
            // Checked after acquiring the semaphore; an airport without runways gives null.
            if (airport.Runways.Count == 0) return null;

            var runways = await _airportRepo.GetCurrentRunway(_acarsData.Location, airport);
            if (runways.Length == 0) return null;

            var runway = runways.First();
            // If a crossing runway is already recorded it is kept and the found runway is only
            // returned; the During handlers assign the result to CrossingRunway themselves.
            if (_session.CrossingRunway != null) return runway;

            _session.CrossingRunway = runway;
            Log.Debug("Entered/crossing runway {runway} ({lat:F6},{lon:F6})", runway, _acarsData.Latitude,
                _acarsData.Longitude);
            return runway;
        }
        finally
        {
            RunwaySemaphore.Release();
        }
    }

    public async Task<Runway?> DetectDepartureRunway(Airport airport)
    {
        // Returns null for an airport without runways before taking the shared semaphore in
        // DetectOnRunway.
        if (airport.Runways.Count == 0) return null;

        var runway = await DetectOnRunway(airport);
        if (runway == null) return null;

        Log.Debug("Detected on runway {Runway}", runway);
        return runway;
    }

    public async Task<Runway?> DetectArrivalRunway()
    {
        if (_acarsData == null) return null;

        // Searches runways at the position without an airport; none found falls back to the
        // recorded CrossingRunway.
        var runways = await _airportRepo.GetCurrentRunway(_acarsData.Location, null);
        if (runways.Length == 0)
            return _session.CrossingRunway;

        // Takes the first runway that GeometryUtils.FacingGeneralDirection accepts for the
        // aircraft heading with a tolerance argument of 90; if none match, null is returned and
        // CrossingRunway is left as it was.
        var runway = runways.FirstOrDefault(r =>
            GeometryUtils.FacingGeneralDirection(r.HeadingTrue, _acarsData.Heading, 90));
        if (runway == null) return null;

        _session.CrossingRunway = runway;
        return runway;
    }

    public Task<Runway?> DetectApproachingRunway(Airport airport)
    {
        if (_acarsData == null) return Task.FromResult<Runway?>(null);

        // Refreshes the airport's runway data against the sample and picks the approaching runway
        // from it; the work is synchronous and wrapped in a completed task.
        airport.UpdateLocations(_acarsData);
        return Task.FromResult<Runway?>(airport.Runways.GetPlayerApproachingRunway());
    }

    private async Task SaveArrivalRunwayInformation(Runway arrivalRunway)
    {
        if (_acarsData == null) return;

        var thresholdDistanceLog = "";
        var deviationLog = "";
        var crossingHeightLog = "";
        var capturedAcarsData = _acarsData;

        // The log strings are filled inside the delegate; if it has not run when the await returns
        // they stay empty and the logs below are skipped.
        await _backgroundTasks.UpdatePirepProperties(_session.Pirep, pirep =>
        {
            pirep.ArrivalRunway = arrivalRunway;
            pirep.ThresholdDistance = arrivalRunway.ThresholdLocation.DistanceFrom(capturedAcarsData.Location);

            var headingDeviation = MathUtils.NormalizeHeading(capturedAcarsData.Heading - arrivalRunway.HeadingTrue, 2);
            var centerlineDeviation = arrivalRunway.GetDistanceFromCenterLine(capturedAcarsData.Location);

            pirep.Fields.AddRange([
                Field.Create("Arrival Runway", arrivalRunway),
                Field.Create("Arrival Threshold Distance", pirep.ThresholdDistance.Feet),
                Field.Create("Arrival Heading Deviation", headingDeviation),
                Field.Create("Arrival Centerline Deviation", centerlineDeviation.Feet)
            ]);

            // Crossing height comes from buffered telemetry at the threshold location; no value
            // means no field or log.
            var crossingHeight = GetThresholdCrossingHeight(arrivalRunway.ThresholdLocation);
            if (crossingHeight.HasValue)
            {
                var height = crossingHeight.Value;
                pirep.Fields.Add(Field.Create("Arrival Threshold Crossing Height", height.Feet));
                crossingHeightLog = $"Threshold Crossing Height: {height.Feet} ft";
            }

            thresholdDistanceLog = $"Runway {arrivalRunway}, threshold distance: {pirep.ThresholdDistance}";
            deviationLog = $"Runway deviation, rwy heading(mag)={arrivalRunway.HeadingTrue} " +
                           $"({capturedAcarsData.Latitude:F6},{capturedAcarsData.Longitude:F6})";
        }, true, true);

        if (!string.IsNullOrEmpty(thresholdDistanceLog))
            await AddLog(LogType.Info, thresholdDistanceLog);

        if (!string.IsNullOrEmpty(deviationLog))
            await AddLog(LogType.Info, deviationLog);

        if (!string.IsNullOrEmpty(crossingHeightLog))
            await AddLog(LogType.Info, crossingHeightLog);
    }

    #endregion

    #region State change event handlers

    private ValueTask SessionStateChangeHandler(SessionStateChangedEvent args, CancellationToken ct)
    {
        // Completed and UpdateFailure both end the flight; other session states are ignored.
        switch (args.State)
        {
            case SessionStateChange.Completed or SessionStateChange.UpdateFailure:
                FlightComplete();
                break;
        }

        return ValueTask.CompletedTask;
    }

    private async ValueTask OnTelemetryEventHandler(TelemetryEvent args, CancellationToken ct)
    {
        if (ct.IsCancellationRequested) return;
        // Only telemetry log types drive the state machine.
        if (args.LogType == AcarsLogType.Telemetry)
        {
            await AcarsDataUpdateCallback(args.Data);
        }
    }

    /// <summary>Tears down per-flight state once the session has completed.</summary>
    public void FlightComplete()
    {
        // Stops AcarsDataUpdateCallback and Update; the machine and tracker are dropped so later
        // Fire calls log and return.
        _isCompleted = true;
        DetachRuntimeLifecycleEvents();
        _deltaTracker = null;
        _stateMachine = null;
        _endFlightButtonClicked = false;
    }

    public void Dispose()
    {
        // Unhooks from the runtime and ends both event subscriptions.
        DetachRuntimeLifecycleEvents();
        _disposableBag.Dispose();
        Dispose(disposing: true);
    }

    private void DetachRuntimeLifecycleEvents()
    {
        if (_simRuntime != null)
            _simRuntime.RuntimeEventReceived -= RuntimeEventHandler;
    }

    private void ReleaseUnmanagedResources()
    {
    }

    private void Dispose(bool disposing)
    {
        ReleaseUnmanagedResources();
    }

    private ValueTask RuntimeEventHandler(SimRuntimeEvent args)
    {
        switch (args.State)
        {
            case SimRuntimeState.Disconnected:
                // The disconnect notice shows once per outage, and not again while the state stays
                // Disconnected.
                if (!_showedDisconnectMessage && _runtimeConnectionState != SimRuntimeState.Disconnected)
                {
                    _appManager.AddDisplayLog(LogType.Error, "Sim client disconnected, attempting to reconnect");
                    _uiStateService.ShowSnackbarError("Sim Disconnected", "Sim client disconnected", "");
                    _showedDisconnectMessage = true;
                }
                _simClientDisconnected = true;
                break;

            case SimRuntimeState.Reconnecting:
            {
                // RetryAttempt counts from zero, so a null gives attempt 1 and 2 gives
                // "Reconnecting (attempt 3)" unless the event carries its own message.
                var attempt = (args.RetryAttempt ?? 0) + 1;
                var msg = args.Message ?? $"Reconnecting (attempt {attempt})";
                _uiStateService.ShowProgressBox(msg);
                _appManager.AddDisplayLog(LogType.Error, msg);
                break;
            }

            case SimRuntimeState.Connected:
                // A first Connected event is silent; only a return from Disconnected or
                // Reconnecting is announced.
                if (_runtimeConnectionState is SimRuntimeState.Disconnected or SimRuntimeState.Reconnecting)
                {
                    var msg = args.Message ?? "Sim client reconnected";
                    _appManager.AddDisplayLog(LogType.Info, msg);
                    _uiStateService.ShowSnackbarSuccess("Sim Connected", msg);
                }
                _simClientDisconnected = false;
                _showedDisconnectMessage = false;
                break;
        }

        // Stored after the switch, so each case compares with the state from the previous event.
        _runtimeConnectionState = args.State;
        return ValueTask.CompletedTask;
    }

    #endregion

    public Length? GetThresholdCrossingHeight(LatLonPoint thresholdLocation)
    {
        // Reads the height from the buffered telemetry, which may give no value.
        return _session.Pirep.DataBuffer.GetThresholdCrossingHeight(thresholdLocation);
    }

    #region Guard functions

    public bool CanStartAcars()
    {
        // Initialization waits for a sample on the ground.
        if (_acarsData?.OnGround != true) return false;
        Log.Information("Can start ACARS, onGround={speed}", _acarsData!.OnGround);
        return true;
    }

    public bool IsStartedPushback()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsStartedPushback - AcarsData is null");

        // Helicopters skip pushback detection and move on once airborne.
        if (_session.Pirep.Features.AircraftType == AircraftType.Helicopter)
        {
            return !_acarsData.OnGround;
        }

        // Already airborne marks a direct takeoff, which the next phases use to skip their phase
        // logs and taxi fields.
        if (!_acarsData.OnGround)
        {
            Log.Information("IsStartedPushing - Takeoff detected, trigger=not on ground");
            _session.Pirep.DirectTakeoff = true;
            return true;
        }

        var groundSpeed = _acarsData.GroundSpeed.Knots;
        // Slow movement counts as pushback, e.g. 3 kt passes while 1 kt and 6 kt do not.
        if (groundSpeed > 1 && groundSpeed <= 5)
        {
            Log.Information("Going into pushback; trigger=gs, gs={speed}", _acarsData.GroundSpeed);
            return true;
        }

        // Releasing the parking brake counts only when the flight started with it set.
        if (!_session.Pirep.StartedWithBrakes) return false;

        if (_acarsData.ParkBrake) return false;

        Log.Information("Going into pushback; trigger=parking brake");
        return true;
    }

    public bool IsTaxiing()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsTaxiing - AcarsData is null");

        if (_session.Pirep.Features.AircraftType == AircraftType.Helicopter)
        {
            return !_acarsData.OnGround;
        }

        // Airborne also counts as taxiing, so a direct takeoff moves on one phase per sample.
        if (!_acarsData.OnGround)
        {
            Log.Information("IsStartedPushing - Takeoff detected, trigger = on ground = false");
            return true;
        }

        // Above 5 kt is taxiing, which lines up with the pushback band ending at 5 kt.
        if (_acarsData.GroundSpeed.Knots > 5)
        {
            Log.Information("Going into taxi; trigger=ground speed, ground speed={speed}", _acarsData.GroundSpeed);
            return true;
        }

        return false;
    }

    public bool IsOnTakeoff()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnTakeoff - AcarsData is null");

        if (_session.Pirep.Features.AircraftType == AircraftType.Helicopter)
        {
            return !_acarsData.OnGround;
        }

        if (!_acarsData.OnGround)
        {
            Log.Information("Takeoff detected, trigger = on ground = false");
            return true;
        }

        // A set parking brake blocks takeoff detection on the ground.
        if (_acarsData.ParkBrake) return false;

        var groundSpeed = _acarsData.GroundSpeed.Knots;
        // With a crossing runway recorded, more than 40 kt is a takeoff; elsewhere the aircraft
        // needs more than 80 kt.
        if (groundSpeed > 40 && _session.CrossingRunway != null)
        {
            Log.Information("Takeoff detected, ground speed > 50 and on runway {rwy}", _session.CrossingRunway);
            return true;
        }

        if (groundSpeed > 80)
        {
            Log.Information("Takeoff detected, ground speed > 80 ({speed})", _acarsData.GroundSpeed);
            return true;
        }

        return false;
    }

    public bool IsOnInitialClimb()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnInitialClimb - AcarsData is null");

        // Initial climb starts once GroundAltitude exceeds 500 ft.
        if (_acarsData.GroundAltitude.Feet > 500.0)
        {
            Log.Information("IsOnInitialClimb: Detected GroundAltitude={altitude}", _acarsData.GroundAltitude);
            return true;
        }

        return false;
    }

    public bool IsEnroute()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsEnroute - AcarsData is null");

        // Enroute needs the buffered altitude to hold within 500 ft over 60 s.
        if (_session.Pirep.DataBuffer.IsAltitudeStable(TimeSpan.FromSeconds(60), Length.FromFeet(500)))
        {
            Log.Information("IsEnroute: Detected stable altitude - {altitude}", _acarsData.PlaneAltitude);
            return true;
        }

        return false;
    }

    public bool IsOnApproach()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnApproach - AcarsData is null");
        // A missing flight plan throws here; the exception leaves Update and is logged by
        // AcarsDataUpdateCallback.
        ArgumentNullException.ThrowIfNull(_session.Pirep.FlightPlan, "IsOnApproach - FlightPlan is null");

        if (_acarsData.OnGround)
        {
            Log.Information("IsInApproach: Detected OnGround=true");
            return true;
        }

        // Reaching the flight plan's top of descent starts the approach.
        if (_session.Pirep.FlightPlan.AtTopOfDescent(_acarsData))
        {
            Log.Information("IsInApproach: Detected TOD");
            return true;
        }

        // Detect descent below 10k after being above
        if (!_session.Pirep.Above10K) return false;

        // The 1,000 ft gap below 10,000 ft means a flight that went above 10,000 ft must drop
        // under 9,000 ft; one that never went above uses only the checks above.
        if (_acarsData.PlaneAltitude.Feet < 9000)
        {
            Log.Debug("Crossing below 10k after going above");
            return true;
        }

        return false;
    }

    public bool IsOnFinal()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnFinal - AcarsData is null");

        if (_acarsData.OnGround)
        {
            Log.Information("IsOnFinal: Detected OnGround=true");
            return true;
        }

        // Any one of these sets final, e.g. flaps above zero at 5,000 ft or the gear down on a
        // retractable-gear aircraft.
        var finalConfigured = _acarsData.GroundAltitude.Feet < 3000
                              || (_session.Pirep.Features.GearRetractable && !_acarsData.GearUp)
                              || _acarsData.Flaps > 0;
        if (!finalConfigured) return false;

        Log.Information("IsOnFinal=true, GroundAltitude={altitude}, Gear={gear}, Flaps={flaps}",
            _acarsData.GroundAltitude, _acarsData.GearUp, _acarsData.Flaps);
        return true;
    }

    public bool HasLanded()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "HasLanded - AcarsData is null");
        // Landing is detected once the sample reports the aircraft on the ground.
        return _acarsData?.OnGround == true;
    }

    public bool IsOnGoAround()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnGoAround - AcarsData is null");
        // A go-around needs the aircraft off the ground, more than 300 ft GroundAltitude and more
        // than 80 kt.
        if (_acarsData.OnGround) return false;

        return _acarsData.GroundAltitude.Feet > 300
               && _acarsData.GroundSpeed.Knots > 80;
    }

    public bool IsOnTaxiIn()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnTaxiIn - AcarsData is null");

        // The end-flight request skips the runway and speed checks.
        if (_endFlightButtonClicked)
        {
            Log.Debug("End flight clicked, bypassing taxi-in guards");
            return true;
        }

        // Taxi-in waits until the aircraft is off the runway and at 35 kt or less.
        if (_session.CrossingRunway != null)
            return false;

        if (_acarsData.GroundSpeed.Knots > 35)
            return false;

        Log.Information("On Taxi In, runway is null, GroundSpeed={0}", _acarsData.GroundSpeed);

        return true;
    }

    public bool IsOnBlock()
    {
        ArgumentNullException.ThrowIfNull(_acarsData, "IsOnBlock - AcarsData is null");

        if (_endFlightButtonClicked)
        {
            Log.Debug("Arrived clicked (in on-block)");
            return true;
        }

        // On block needs the parking brake set with no engine running.
        if (_acarsData is { ParkBrake: true, AnyEnginesRunning: false })
        {
            Log.Information("Set to on block, parking brake set={0}, any eng running={1}", _acarsData.ParkBrake,
                _acarsData.AnyEnginesRunning);
            return true;
        }

        return false;
    }

    public bool IsArrived()
    {
        // Arrival happens only after the end-flight request.
        if (!_endFlightButtonClicked) return false;
        Log.Debug("Arrived clicked (in is arrived)");
        return true;
    }

    #endregion
}
