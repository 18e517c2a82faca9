/*
 * Drives the live flight map: SetMapControl builds a Mapsui map with player, scenery,
 * remote-flight and hover layers, then sets MapLoaded. Activation subscribes to telemetry and
 * session-state events and watches the session, the PIREP state, the theme and the follow flag.
 * Loading a PIREP draws its airports and flight plan, then centers the view. Telemetry, throttled
 * to one update per second, moves the aircraft, refreshes the time and distance text and can
 * recenter. A 30-second timer fetches other pilots' flights at the airline's configured interval
 * and drops unwanted entries. PIREP loads from both trigger paths are serialized through one
 * static semaphore.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Timers;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.Configuration.Interfaces;
using Acars.DTOs.Converters;
using Acars.Managers.Interfaces;
using Acars.Map;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Events;
using Acars.Models.Keys;
using Acars.Models.Remote;
using Acars.Services.Interfaces;
using Acars.SimClient.Events;
using Acars.Client.Windows.Services;
using Acars.Client.Windows.Services.NewManagers;
using Acars.Client.Windows.Services.ServiceExtensions;
using Acars.Client.Windows.ViewModels.Actions.PirepActions;
using Acars.Client.Windows.Views.Components;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MessagePipe;
using Serilog;
using Serilog.Events;
using Mapsui;
using Mapsui.Layers;
using Mapsui.UI;
using Mapsui.UI.Wpf;
using ReactiveUI;
using Refit;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;
using ZLinq;
using MapControl = Mapsui.UI.Wpf.MapControl;

namespace Acars.Client.Windows.ViewModels.Controls;

/// <summary>
///     View model for the live map.  Used during flights and on PIREP exports.
/// </summary>
public sealed partial class LiveMapViewModel : ObservableRecipient, IActivatableViewModel
{
    /// <summary>
    /// Static, so every instance shares it. Its single permit lets only one LoadPirep run at a
    /// time, whether it comes from the session/MapLoaded stream or from a session-started event.
    /// </summary>
    private static readonly SemaphoreSlim LoadingLock = new(1, 1);
    private static readonly ReaderWriterLock rwl = new();
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IGarmevexClient _garmevexClient;
    private readonly IAsyncSubscriber<SessionStateChangedEvent> _stateChangeSubscriber;
    private readonly IAsyncSubscriber<TelemetryEvent> _telemetrySubscriber;
    private readonly IUIStateService _uiStateService;
    /// <summary>
    /// Stays false until telemetry has centered the map once. ClearMarkers resets it, so the next
    /// flight gets one initial centering even when FollowFlight is off.
    /// </summary>
    private bool _centeredFirstTime;
    private WritableLayer? _hoverTextLayer;
    /// <summary>
    /// Starts at MinValue so the first telemetry event always passes the one-second throttle.
    /// </summary>
    private DateTime _lastMapUpdateTime = DateTime.MinValue;
    /// <summary>
    /// Starts at construction time, so the first remote fetch waits for the configured interval to
    /// pass rather than running on the first tick.
    /// </summary>
    private DateTime _remoteFlightUpdateTime = DateTime.UtcNow;
    private System.Timers.Timer? _remoteFlightUpdateTimer;
    /// <summary>
    /// The last known position. It starts at (0,0), not null, so SetMapControl centers there until
    /// ClearMarkers nulls it; after that, SetMapControl falls back to centering on the session's
    /// PIREP.
    /// </summary>
    private LatLonPoint? _whereToCenter = new(0, 0);

    public ViewModelActivator Activator { get; } = new();

    /// <summary>
    ///     Creates an instance of the live map view model.
    /// </summary>
    /// <param name="appConfig"></param>
    /// <param name="appManager"></param>
    /// <param name="uiStateService"></param>
    /// <param name="garmevexClient"></param>
    /// <param name="telemetrySubscriber">
    ///     To receive TelemetryPosition messages from the simClient subsystem
    /// </param>
    /// <param name="stateChangeSubscriber">Receives state change notifications</param>
    public LiveMapViewModel(
        IAppConfig appConfig,
        IAppManager appManager,
        IUIStateService uiStateService,
        IGarmevexClient garmevexClient,
        IAsyncSubscriber<TelemetryEvent> telemetrySubscriber,
        IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _uiStateService = uiStateService;
        _garmevexClient = garmevexClient;
        _telemetrySubscriber = telemetrySubscriber;
        _stateChangeSubscriber = stateChangeSubscriber;
        _appConfig = appConfig;
        _appManager = appManager;

        // Listener subscriptions wait for view activation and are disposed on deactivation. The
        // remote-flight timer below starts at once, whether or not the view is active.
        this.WhenActivated(RegisterListeners);
        RegisterTimers();
    }

    /// <summary>
    ///     Does the load
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private async Task<Unit> HandlePirepChangeLogic((Session? Session, bool MapLoaded) value)
    {
        var session = value.Session;
        var mapLoaded = value.MapLoaded;

        // Layers exist only after SetMapControl, so emissions before then are ignored. The later
        // MapLoaded=true emission re-runs this method with the current session.
        if (!mapLoaded)
        {
            return Unit.Default;
        }

        if (session is null || session.Pirep is null)
        {
            await ClearFlight();
            return Unit.Default;
        }

        // Waits here if a session-started event or an earlier emission is already loading.
        await LoadingLock.WaitAsync();
        try
        {
            await LoadPirep(session.Pirep);
        }
        finally
        {
            LoadingLock.Release();
        }

        return Unit.Default;
    }

    [ObservableProperty]
    public partial string FlightState { get; set; } = PirepState.NotRunning.ToStringFast();

    /// <summary>
    /// UpdateFlightProgress later replaces this with "HH:MM/nm" text, e.g. "01:05/123.46".
    /// </summary>
    [ObservableProperty]
    public partial string FlightTime { get; set; } = "0:00 / 0 nm";

    /// <summary>
    /// When true, the navigator's PanLock is set and every processed telemetry update recenters on
    /// the aircraft.
    /// </summary>
    [ObservableProperty]
    public partial bool FollowFlight { get; set; }

    [ObservableProperty]
    public partial IMapControl? MapControl { get; set; }

    /// <summary>
    /// The PIREP currently drawn. While it is null, telemetry events are logged and ignored.
    /// </summary>
    [ObservableProperty]
    private partial Pirep? Pirep { get; set; }

    /// <summary>
    /// Set to true only at the end of SetMapControl. It gates PIREP loading in both
    /// HandlePirepChangeLogic and OnSessionStateChangedAsync.
    /// </summary>
    [ObservableProperty]
    private partial bool MapLoaded { get; set; }

    /// <summary>
    ///     Various layer controllers
    /// </summary>
    public Acars.Map.PlayerLayers? _playerLayers { get; set; }

    public SceneryLayers? _sceneryLayers { get; set; }
    public RemoteMapLayers? _remoteMapLayers { get; set; }

    [ObservableProperty]
    public partial Mapsui.Map Map { get; set; }

    /// <summary>
    ///     Setup the timer that updates remote flights
    /// </summary>
    private void RegisterTimers()
    {
        _remoteFlightUpdateTimer = new System.Timers.Timer();
        // Ticks every 30 seconds, and the handler decides whether to fetch, so the real interval
        // rounds up to a multiple of 30. With AcarsUpdateTimer 45, the 30-second tick fails the
        // check and the 60-second tick fetches.
        _remoteFlightUpdateTimer.Interval = TimeSpan.FromSeconds(30).TotalMilliseconds;
        _remoteFlightUpdateTimer.Elapsed += HandleRemoteFlightUpdateTimer;
        _remoteFlightUpdateTimer.Start();
    }

    /// <summary>
    ///     Attaches to the map control used in the view xaml
    /// </summary>
    /// <param name="mapControl"></param>
    [MemberNotNull(nameof(Map))]
    public void SetMapControl(MapControl mapControl)
    {
        // Each call builds a new Map and new layer controllers, replacing those from any earlier
        // call.
        Map = MapConfig.ConfigureMap();
        mapControl.Map = Map;

        _hoverTextLayer = new WritableLayer
        {
            Name = "HoverTextLayer", Style = null
        };

        // Initialize layer controllers
        _sceneryLayers = new SceneryLayers(Map, Map.Navigator);
        _remoteMapLayers = new RemoteMapLayers(Map, Map.Navigator);
        _playerLayers = new PlayerLayers(Map, Map.Navigator);

        // Add hover layer with highest priority
        if (_hoverTextLayer is not null)
        {
            Map.Layers.Add(_hoverTextLayer, 0);
        }

        // Stores the controllers in MapConfig's static properties; a later SetMapControl call
        // overwrites them.
        MapConfig.PlayerLayers = _playerLayers;
        MapConfig.RemoteLayers = _remoteMapLayers;
        MapConfig.SceneryLayers = _sceneryLayers;

        mapControl.Map = Map;
        MapControl = mapControl;

        // Set initial extent
        Map.Navigator.PanLock = false;
        if (_whereToCenter is not null)
        {
            // PanLock is turned off above so this initial centering can move the view. The PanLock
            // line after this branch then re-applies the follow setting.
            _playerLayers?.CenterOn(_whereToCenter.Value.ToMPoint(), true, false);
        }
        else if (_appManager.Session?.Pirep is not null)
        {
            MoveToCenter(_appManager.Session.Pirep);
        }

        // Re-applies the follow setting after centering.
        Map.Navigator.PanLock = FollowFlight;
        // Changing this fires the session/MapLoaded stream in RegisterListeners, which loads the
        // current session's PIREP.
        MapLoaded = true;
    }

    /// <summary>
    ///     Registers all listeners
    /// </summary>
    /// <param name="disposable"></param>
    private void RegisterListeners(CompositeDisposable disposable)
    {
        _telemetrySubscriber.Subscribe(OnTelemetryEventHandler)
            .DisposeWith(disposable);
        _stateChangeSubscriber.Subscribe(OnSessionStateChangedAsync)
            .DisposeWith(disposable);

        // Emits the current pair on subscription and again whenever either value changes.
        // SelectMany can run several HandlePirepChangeLogic calls at once, which is why
        // LoadingLock exists.
        this.WhenAnyValue(x => x._appManager.Session, x => x.MapLoaded, (session, mapLoaded) => (session, mapLoaded))
            .SelectMany(value => HandlePirepChangeLogic(value))
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe()
            .DisposeWith(disposable);

        // Mirrors the loaded PIREP's state into the FlightState text.
        this.WhenAnyValue(x => x.Pirep!.State)
            .WhereNotNull()
            .SubscribeOnDispatcher()
            .Subscribe(state =>
            {
                FlightState = state.ToStringFast();
            })
            .DisposeWith(disposable);

        this.WhenAnyValue(x => x._appConfig.Settings.UserTheme)
            .WhereNotNull()
            .DistinctUntilChanged()
            .Do(theme =>
            {
                // Handle "Auto" theme by detecting system theme and updating settings
                if (theme == UserTheme.System)
                {
                    // System resolves to the current application theme: Light maps to Light and
                    // anything else to Dark. Only the local value changes; the stored setting
                    // keeps System.
                    theme = ThemeManagerProxy.Current.ApplicationTheme == Wpf.Ui.Appearance.ApplicationTheme.Light
                        ? UserTheme.Light
                        : UserTheme.Dark;
                }

                MapLayersBase.UserTheme = theme;
                // Pushes the resolved theme to the shared layer base and restyles the map's
                // layers.
                MapConfig.MapLayerUpdateLightDarkMode(Map, theme);
            })
            .Subscribe()
            .DisposeWith(disposable);

        this.WhenAnyValue(s => s.FollowFlight)
            .WhereNotNull()
            .SubscribeOnDispatcher()
            .Subscribe(follow =>
            {
                var map = Map;

                // FollowFlight can change before SetMapControl has created a map.
                if (map is null)
                {
                    return;
                }

                map.Navigator.PanLock = follow;
            })
            .DisposeWith(disposable);
    }

    private ValueTask OnTelemetryEventHandler(TelemetryEvent args, CancellationToken ct)
    {
        // Work is marshalled to the UI thread, and the handler returns at once without waiting for
        // it.
        DispatcherHelper.RunOnMainThread(() =>
        {
            if (Pirep is null)
            {
                Log.Warning("LiveMapViewModel: No PIREP set in telemetry callback");
                return;
            }

            var telemetryTime = DateTime.UtcNow;

            // Events at 0.0 s, 0.4 s and 1.1 s: the first and third are drawn and the second is
            // dropped.
            if (telemetryTime - _lastMapUpdateTime < TimeSpan.FromSeconds(1))
            {
                return;
            }

            _lastMapUpdateTime = telemetryTime;

            _playerLayers?.Telemetry_OnPositionUpdate(args);

            UpdateMapElements(Pirep);

            // Telemetry received
            // Lock the panning before doing an initial center
            if (FollowFlight || _centeredFirstTime is false)
            {
                var map = Map;

                if (map is null)
                {
                    return;
                }

                // Unlocks panning so the move can happen, centers without zooming, then restores
                // the lock to match FollowFlight.
                map.Navigator.PanLock = false;

                MoveToCenter(Pirep, args.Data.Location, false);

                map.Navigator.PanLock = FollowFlight;
                _centeredFirstTime = true;
            }
        });
        return ValueTask.CompletedTask;
    }

    private async ValueTask OnSessionStateChangedAsync(SessionStateChangedEvent args, CancellationToken ct)
    {
        // Only Started events load a PIREP here; every other change is left to the
        // session/MapLoaded stream.
        if (args.State != SessionStateChange.Started)
        {
            return;
        }

        if (!MapLoaded)
        {
            return;
        }

        var session = _appManager.Session;
        if (session?.Pirep is null)
        {
            return;
        }

        // The token cancels only the wait for the lock, not a load already under way.
        await LoadingLock.WaitAsync(ct);
        try
        {
            await LoadPirep(session.Pirep);
        }
        finally
        {
            LoadingLock.Release();
        }
    }

    #region Command Handlers

    [RelayCommand]
    private void OpenDebugWindow()
    {
        _uiStateService.OpenDataWindow();
    }

    [RelayCommand]
    private void OpenPirepInBrowser()
    {
        if (_appManager.Session?.Pirep is null)
        {
            return;
        }

        var url = _appConfig.Profile?.Url + "/pireps/" + _appManager.Session.Pirep.RemoteId;

        // Passing a URL to explorer hands it to the shell, which opens the default browser.
        Process.Start("explorer", url);
    }

    #endregion

    #region Lifecycle Methods

    /// <summary>
    ///     Loads things from the pirep.  Flight plan items and places aircraft at current location
    /// </summary>
    /// <param name="pirep"></param>
    private Task LoadPirep(Pirep? pirep)
    {
        // A null PIREP clears the current one, so later telemetry is ignored.
        if (pirep is null)
        {
            Log.Warning("LiveMapViewModel::LoadPirep: pirep is null");
            Pirep = null;
            return Task.CompletedTask;
        }

        // Assigned first, so the telemetry handler starts accepting events for this flight.
        Pirep = pirep;

        _playerLayers?.LoadPirep(Pirep);

        if (Pirep.DepartureAirport is not null)
        {
            // The null-forgiving operator relies on SetMapControl having run; both callers check
            // MapLoaded before loading.
            _sceneryLayers!.DrawAirportFeatures(Pirep.DepartureAirport);
        }

        if (Pirep.ArrivalAirport is not null)
        {
            _sceneryLayers!.DrawAirportFeatures(Pirep.ArrivalAirport);
        }

        if (pirep.FlightPlan is not null)
        {
            _playerLayers?.LoadFlightPlan(pirep.FlightPlan);
        }

        UpdateMapElements(Pirep);
        // No point is passed, so centering uses the PIREP's ACARS data or features.
        MoveToCenter(pirep);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Centering order: an explicit point wins. Otherwise, a Boarding PIREP with a flight-plan
    /// bounding box is fitted to that box. Failing that, the map centers on the last ACARS
    /// location, then the features location, then whatever _whereToCenter held before.
    /// </summary>
    private void MoveToCenter(
        Pirep pirep,
        LatLonPoint? whereToCenter = null,
        bool zoomTo = true)
    {
        // If we were told where to center, use that
        if (whereToCenter is not null)
        {
            _whereToCenter = whereToCenter.Value;
            _playerLayers?.CenterOn(whereToCenter.Value.ToMPoint(), true, zoomTo);
            return;
        }

        // No hints, try get from PIREP
        // Try to get the last point from Acars
        var lastAcarsEntry = pirep.Acars.Snapshot().AsValueEnumerable().LastOrDefault();

        if (lastAcarsEntry is not null)
        {
            Log.Verbose("Found entry in acars, location is {location}", lastAcarsEntry.AcarsData.Location);
            _whereToCenter = lastAcarsEntry.AcarsData.Location;
        }
        else if (pirep.Features is not null)
        {
            Log.Verbose("Found center location in features {location}", pirep.Features.Location);
            _whereToCenter = pirep.Features.Location;
        }
        else
        {
            Log.Verbose("No centering point found, features are empty");
        }

        // COnfiguration windows, etc could not have any trackpoints
        if (_playerLayers?.FlightPlanBoundingBox != null &&
            pirep.State == PirepState.Boarding)
        {
            Log.Verbose("Map: Calculated bounding box for flight plan");
            _playerLayers.CenterOnBoundingBox(_playerLayers.FlightPlanBoundingBox);
            return;
        }

        // If neither ACARS nor features gave a point, this is still the value from an earlier call
        // or from SetMapControl.
        if (_whereToCenter is not null)
        {
            Log.Verbose("Map: Found at least one point to center on, {point}", _whereToCenter);
            if (_playerLayers is null)
            {
                Log.Warning("Player layers not initialized");
                return;
            }

            _playerLayers.CenterOn(_whereToCenter.Value.ToMPoint(), true, true);
        }
        else
        {
            Log.Debug("No centering point");
        }
    }

    /// <summary>
    ///     Updates various display elements (time, progress bar, etc)
    /// </summary>
    /// <param name="pirep"></param>
    private void UpdateMapElements(Pirep? pirep)
    {
        if (pirep is null)
        {
            UpdateFlightProgress("0:00", Length.Zero, PirepState.NotRunning);
            return;
        }

        var elapsed = pirep.ElapsedTime;

        // Zero elapsed time leaves the previous text in place instead of showing 00:00.
        if (elapsed == TimeSpan.Zero)
        {
            return;
        }

        // Uses the Hours component, which runs 0–23, not total hours: 26 h 05 m gives "02:05".
        var hours = elapsed.Hours.ToString().PadLeft(2, '0');
        var minutes = elapsed.Minutes.ToString().PadLeft(2, '0');
        var flightTimeString = $"{hours}:{minutes}";

        var distance = pirep.Acars.GetDistance();

        UpdateFlightProgress(flightTimeString, distance, pirep.State);
    }

    private void UpdateFlightProgress(string flightTime, Length distance, PirepState state)
    {
        // Compares against the current value before the dispatched update below changes it.
        if (FlightState != state.ToStringFast())
        {
            Log.Information("Map: Flight state changed: {old} -> {new}", FlightState, state);
        }

        DispatcherHelper.RunOnMainThread(() =>
        {
            // Two decimals of nautical miles: "01:05" and 123.456 nm give "01:05/123.46".
            FlightTime = $"{flightTime}/{distance.NauticalMiles:F2}";
            FlightState = state.ToStringFast();
        });
    }

    private void UpdateFlightState(PirepState state)
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            FlightState = state.ToStringFast();
        });
    }

    private void HandleRemoteFlightUpdateTimer(object sender, ElapsedEventArgs e)
    {
        // Normalizes the interval: 0 becomes 300 seconds and anything below 10 becomes 30, so 5
        // turns into 30. With no AirlineConfig, the lifted comparisons are false and no fetch
        // starts.
        if (_appConfig.AirlineConfig?.AcarsUpdateTimer == 0)
        {
            _appConfig.AirlineConfig.AcarsUpdateTimer = 300;
        }

        if (_appConfig.AirlineConfig?.AcarsUpdateTimer < 10)
        {
            _appConfig.AirlineConfig.AcarsUpdateTimer = 30;
        }

        var timeSinceLastUpdate = DateTime.UtcNow - _remoteFlightUpdateTime;
        var secondsSinceLastUpdate = timeSinceLastUpdate.TotalSeconds;

        if (secondsSinceLastUpdate > _appConfig.AirlineConfig?.AcarsUpdateTimer)
        {
            _remoteFlightUpdateTime = DateTime.UtcNow;

            // Runs on the thread pool without awaiting. The timestamp is updated first, so the
            // next attempt waits a full interval even if this one fails.
            Task.Run(LoadRemoteFlights);
        }
    }

    /// <summary>
    ///     Loads all other flights
    /// </summary>
    /// <returns></returns>
    private async Task LoadRemoteFlights()
    {
        IApiResponse<DataContainer<List<RemotePirep>>> response;

        // Any exception from the call ends this run; the next attempt comes on a later tick.
        try
        {
            response = await _garmevexClient.GetRemoteFlights();

            if (response.IsSuccessful is false && Log.IsEnabled(LogEventLevel.Verbose))
            {
                Log.Error("Error loading remote flights: {error}", response.Error);
            }
        }
        catch (Exception)
        {
            return;
        }

        var remoteFlights = response.Content?.Data;

        if (remoteFlights is null)
        {
            return;
        }

        if (remoteFlights.Count == 0)
        {
            return;
        }

        // Filters the list in place before handing it to the remote layer.
        remoteFlights.RemoveAll(flight =>
        {
            // Remove our flight
            if (_appManager.Session is not null)
            {
                // Drops the entry matching the loaded PIREP, since the player layer already draws
                // it.
                if (flight.RemoteId == Pirep?.RemoteId)
                {
                    return true;
                }
            }

            // Remove sample entries with 0 lat/long which are bad
            if (flight.Position.Latitude == 0 || flight.Position.Longitude == 0)
            {
                return true;
            }

            if (_appManager.User is null)
            {
                return false;
            }

            // Hide own user if requested
            return _appManager.User.Ident == flight.User.Ident;
        });

        // Hands the filtered list to the remote layer for drawing.
        _remoteMapLayers?.UpdateRemoteFlights(remoteFlights);
    }

    #endregion

    #region Clear Methods

    private Task ClearFlight()
    {
        // Clearing touches layers bound to the map, so it is marshalled to the UI thread.
        DispatcherHelper.RunOnMainThread(ClearMarkers);
        return Task.CompletedTask;
    }

    private void ClearMarkers()
    {
        Pirep = null;
        _centeredFirstTime = false;

        // Null here makes a later SetMapControl center on the session's PIREP instead of a stale
        // point.
        _whereToCenter = null;

        if (_playerLayers is not null)
        {
            _playerLayers?.ClearAll();
        }

        _remoteMapLayers.ClearAll();
        _sceneryLayers!.ClearAll();
    }

    #endregion

    #region Dispose Resources

    /// <summary>
    /// Disposes the timer before the layers and map, so no new tick starts a remote load against
    /// disposed layers.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        _hoverTextLayer?.Dispose();

        _remoteFlightUpdateTimer.Dispose();

        _sceneryLayers?.Dispose();
        _remoteMapLayers?.Dispose();
        Map?.Dispose();
    }

    public void Dispose()
    {
        Dispose(true);
    }

    #endregion
}
