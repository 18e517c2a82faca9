/*
 * Manages the form a pilot fills in before a flight and turns it into a Pirep that the session
 * manager starts. On activation it subscribes to app-manager and config properties (airlines,
 * user, airline config, a flight picked from search, the active session's PIREP) and to form
 * properties, and refills the form, aircraft list, fares and custom fields on the main thread. A
 * form can be filled from a searched flight, a flight-plan file, SimBrief, or a resumed session
 * PIREP. StartPirep validates the form, copies it into a Pirep or reuses the session's, and starts
 * the session. Filed, cancelled or disconnected sessions reset everything and rerun the startup
 * pipeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Acars.Client.Windows.ViewComponents.Snackbar;
using Acars.Client.Windows.ViewModels.Controls.Forms;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.ApiClient.Dto;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.Services.Interfaces;
using OneOf;
using Acars.SimClient.Events;
using Acars.Startup;
using Acars.Models.Client.Sim;
using Acars.Configuration.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using DynamicData.Binding;
using Acars.Managers.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ReactiveUI;
using Acars.Models;
using MessagePipe;
using Serilog;
using BRILEVIO.Utilities;
using Wpf.Ui.Controls;
using static Acars.Client.Windows.Locales;

namespace Acars.Client.Windows.ViewModels.Controls;

/// <summary>
///     Represents a view model for the ACARS form, managing aircraft and airline data.
/// </summary>
public sealed partial class AcarsFormViewModel : ObservableValidator, IActivatableViewModel
{
    private readonly IAirportService _airportSvc;
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IFlightService _flightService;
    private readonly ISessionManager _sessionManager;
    private readonly ISnackbarService _snackbarService;
    private readonly IStartupPipeline _startupPipeline;
    private readonly MessagePipe.IAsyncSubscriber<SessionStateChangedEvent> _stateChangeSubscriber;
    /// <summary>
    /// True only while this class assigns AcarsForm.Aircraft itself, when restoring a session PIREP
    /// or auto-selecting a lone aircraft. The Aircraft observer then skips
    /// LoadAircraftFaresFromFlight, so fares are not regenerated over restored ones. Each place
    /// that sets it resets it in a finally block, so an exception cannot leave fare loading
    /// switched off.
    /// </summary>
    private bool _settingAircraftFromFlight;

    /// <summary>
    ///     Represents the ACARS form being used for aircraft management.
    /// </summary>
    [ObservableProperty] private AcarsForm? _acarsForm;

    /// <summary>
    ///     Gets or sets the text to be displayed on the action button.
    /// </summary>
    [ObservableProperty] private string _actionButtonText = Locales.GetLocalizedString("Action_StartFlight");

    /// <summary>
    /// Wraps AircraftList, groups the items by SubfleetName and filters them with
    /// AircraftCollectionFilter. The filter is only re-evaluated when Refresh is called.
    /// </summary>
    [ObservableProperty] private ListCollectionView? _aircraftCollectionView;

    /// <summary>
    ///     Represents a collection of aircraft that can be observed for changes.
    /// </summary>
    /// <remarks>
    ///     The <see cref="AircraftList" /> property uses an <see cref="ObservableCollection{T}" /> to provide
    ///     notifications whenever items are added, removed, or changed within the collection. This allows
    ///     for seamless data binding in user interfaces.
    /// </remarks>
    [ObservableProperty] private ObservableCollection<Aircraft>? _aircraftList = [];

    /// <summary>
    ///     Gets or sets the list of airlines associated with the AcarsFormViewModel.
    /// </summary>
    [ObservableProperty] private List<Airline>? _airlines;

    /// <summary>
    ///     Indicates whether free flights are allowed.
    /// </summary>
    [ObservableProperty] private bool _allowFreeFlights;

    /// <summary>
    ///     Represents an alternative airport identifier for ACARS (Aircraft Communications Addressing and
    ///     Reporting System).
    /// </summary>
    [ObservableProperty] private string? _altIcao;

    /// <summary>
    ///     Gets or sets a value indicating whether the arrival arrow is visible in the UI.
    /// </summary>
    [ObservableProperty] private bool _arrArrowVisible;

    /// <summary>
    ///     Gets or sets a value indicating whether free flights are disabled.
    /// </summary>
    [ObservableProperty] private bool _disableFreeFlights;

    /// <summary>
    ///     Gets or sets the distance to the destination airport in nautical miles or any other unit as specified.
    /// </summary>
    [ObservableProperty] private string? _distance;

    /// <summary>
    ///     Gets or sets a value indicating whether the departure arrow is visible in the UI.
    /// </summary>
    [ObservableProperty] private bool _dptArrowVisible;

    /// <summary>
    ///     Represents the current phase of the flight (e.g., boarding, departure, cruise, approach, landing).
    /// </summary>
    [ObservableProperty] private string? _flightPhase;

    /// <summary>
    ///     Determines whether the free flights feature is disabled.
    /// </summary>
    [ObservableProperty] private bool _freeFlightsDisabled;

    /// <summary>
    ///     Represents the visibility state of the FreeFlightsLabel.
    /// </summary>
    [ObservableProperty] private Visibility _freeFlightsLabel = Visibility.Hidden;

    /// <summary>
    ///     Represents a Pilot Report (PIREP) within the ACARS (Aircraft Communications Addressing and
    ///     Reporting System) application. A PIREP contains detailed reports on flight conditions
    ///     and aircraft performance, which can be critical for flight planning and safety.
    /// </summary>
    [ObservableProperty] private Pirep? _pirep = new();

    /// <summary>
    ///     Gets or sets the visibility of the PIREP fields in the UI.
    /// </summary>
    [ObservableProperty] private Visibility _pirepFieldsVisibility;

    /// <summary>
    ///     Gets or sets a value indicating whether the form inputs are read-only.
    /// </summary>
    [ObservableProperty] private bool _readOnly;

    /// <summary>
    ///     Gets or sets a value indicating whether the aircraft information is read-only.
    /// </summary>
    [ObservableProperty] private bool _aircraftReadOnly;

    /// <summary>
    ///     Gets or sets a value indicating whether to show aircraft fields such as fares.
    /// </summary>
    [ObservableProperty] private bool _showAircraftFields;

    /// <summary>
    ///     Gets or sets a value indicating whether the flight path controls are visible.
    /// </summary>
    [ObservableProperty] private bool _showFlightPath;

    /// <summary>
    ///     Determines whether the TOD (Top of Descent) pause control should be displayed to the user.
    /// </summary>
    [ObservableProperty] private Visibility _showPauseAtTod;

    /// <summary>
    ///     Controls the visibility of the PIREP fields.
    /// </summary>
    [ObservableProperty] private bool _showPirepFields;

    /// <summary>
    ///     Represents the elapsed time in the format of "HH:mm" for a flight.
    /// </summary>
    [ObservableProperty] private string? _timeElapsed;

    /// <summary>
    ///     Represents the user currently using the application.
    /// </summary>
    [ObservableProperty] private User? _user;

    /// <summary>
    ///     Gets or sets the text used to filter the aircraft collection.
    /// </summary>
    [ObservableProperty] private string? _aircraftFilterText;

    /// <summary>
    ///     Initializes a new instance of the <see cref="AcarsFormViewModel" /> class.
    /// </summary>
    public AcarsFormViewModel(
        IAppManager appManager,
        IFlightService flightService,
        ISessionManager sessionManager,
        IStartupPipeline startupPipeline,
        ISnackbarService snackbarService,
        IUIStateService uiStateService,
        IAirportService airportSvc,
        IAppConfig appConfig,
        MessagePipe.IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        // Dependencies are stored first because AcarsForm needs _airportSvc, and ConfigLoaded
        // below reads _appConfig.
        _airportSvc = airportSvc;
        _appConfig = appConfig;
        _stateChangeSubscriber = stateChangeSubscriber;
        _appManager = appManager;
        _startupPipeline = startupPipeline;
        _flightService = flightService;
        _sessionManager = sessionManager;
        _snackbarService = snackbarService;
        UiStateService = uiStateService;

        // The list is created before the view so the view wraps this exact instance. Afterwards
        // AircraftList is only cleared and refilled, never reassigned, so the view stays bound to
        // it.
        AcarsForm = new AcarsForm(_airportSvc);
        AircraftList = [];
        Pirep = new Pirep();

        AircraftCollectionView = new ListCollectionView(AircraftList);
        // Groups by the aircraft's SubfleetName property, given by name as a string, so the
        // dropdown shows aircraft under subfleet headers.
        AircraftCollectionView.GroupDescriptions?.Add(new PropertyGroupDescription("SubfleetName"));
        AircraftCollectionView.Filter = AircraftCollectionFilter;

        // RegisterEvents runs on each activation. Its subscriptions are added to the
        // CompositeDisposable that ReactiveUI disposes on deactivation.
        Activator = new ViewModelActivator();
        this.WhenActivated(RegisterEvents);

        // Applies an airline config that was already loaded before construction. The AirlineConfig
        // observer in RegisterEvents also receives the current value when it subscribes, so
        // ConfigLoaded runs again on activation.
        if (_appConfig.AirlineConfig is not null)
            ConfigLoaded(_appConfig.AirlineConfig);
    }

    /// <summary>
    ///     Gets the UI state service which notifies the UI for visibility changes.
    /// </summary>
    public IUIStateService UiStateService { get; }

    /// <summary>
    ///     Gets the activator for the AcarsFormViewModel, which manages the activation and
    ///     deactivation of the view model.
    /// </summary>
    public ViewModelActivator Activator { get; }

    private void RegisterEvents(CompositeDisposable disposables)
    {
        // Routes session state changes to SessionStateChangedHandler, which resets the form when a
        // flight ends.
        _stateChangeSubscriber.Subscribe(SessionStateChangedHandler).DisposeWith(disposables);

        // Fires when AcarsForm is replaced or its Aircraft changes, and reloads the fares for the
        // new aircraft. The Where on the flag comes before ObserveOn, so the flag is read
        // synchronously at the moment of assignment. If it were read after the hop to the main
        // thread, the finally block could already have reset it.
        this.WhenAnyValueUnsafe(t => t.AcarsForm!.Aircraft)
            .WhereNotNull()
            .Where(_ => !_settingAircraftFromFlight)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(_ => { LoadAircraftFaresFromFlight(); })
            .DisposeWith(disposables);

        // Emits true only when both airports are set. Changing either airport while both are
        // present then recomputes the displayed distance through DisplayFlightPathCommand.
        this.WhenAnyValueUnsafe(
                d => d.AcarsForm!.DepartureAirport,
                a => a.AcarsForm!.ArrivalAirport,
                (d, a) => d is not null && a is not null
            ).Where(x => x)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .InvokeCommand(DisplayFlightPathCommand)
            .DisposeWith(disposables);

        // Re-runs AircraftCollectionFilter for every item when the search text changes.
        // DistinctUntilChanged skips refreshes for repeated identical text.
        this.WhenAnyValueUnsafe(x => x.AircraftFilterText)
            .DistinctUntilChanged()   
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Do(searchTerm => { AircraftCollectionView?.Refresh(); })
            .Subscribe()
            .DisposeWith(disposables);

        // Sorts airlines by name and picks the default airline: the loaded flight's airline if it
        // has one, otherwise the user's. For example, with user airline 3 and a flight of airline
        // 7, airline 7 is selected. A missing User.Airline throws NullReferenceException and falls
        // back to the first airline. A missing match makes First throw InvalidOperationException,
        // which is ignored.
        this.WhenAnyValue(x => x._appManager.Airlines)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(airlines =>
            {
                Airlines = airlines.OrderBy(a => a.Name).ToList();
                if (User is null) return;
                try
                {
                    AcarsForm!.Airlines = Airlines;
                    var defaultAirlineId = User.Airline!.RemoteId;
                    if (AcarsForm.Flight is not null)
                        defaultAirlineId = AcarsForm.Flight.Airline?.RemoteId ?? defaultAirlineId;

                    AcarsForm.Airline = Airlines.First(a => a.RemoteId == defaultAirlineId);
                }
                catch (NullReferenceException)
                {
                    Log.Error("User is missing airline, was it deleted?");
                    AcarsForm!.Airline = Airlines.First();
                }
                catch (InvalidOperationException)
                {
                    // Do nothing, assume it is refreshing the list and will get called again
                }
            })
            .DisposeWith(disposables);

        // Replaces the aircraft list with the user's own aircraft only when no flight is loaded. A
        // loaded flight supplies its own aircraft list in LoadFlightFromSearch.
        this.WhenAnyValue(x => x._appManager.User)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(user =>
            {
                // WhereNotNull has already dropped null users, so this return is not reached
                // through the pipeline.
                if (user is null) return;
                DispatcherHelper.RunOnMainThread(() =>
                {
                    User = user;
                    if (AcarsForm!.Flight is null)
                    {
                        AircraftList!.Clear();
                        user.Aircraft.ForEach(AircraftList.Add);
                    }
                });
            })
            .DisposeWith(disposables);

        // Reapplies free-flight, TOD-pause and field settings whenever a new airline config is
        // published.
        this.WhenAnyValue(i => i._appConfig.AirlineConfig)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(ConfigLoaded)
            .DisposeWith(disposables);

        // A flight chosen in search or bids arrives through LoadFlight. SelectMany awaits each
        // load. LoadFlightFromSearch sets LoadFlight back to null, which WhereNotNull filters out.
        this.WhenAnyValue(x => x._appManager.LoadFlight)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async flight =>
            {
                await LoadFlightFromSearch(flight);
                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposables);

        // Rebuilds the form from the active session's PIREP so a resumed flight shows its saved
        // values. Airline and aircraft are matched by RemoteId against the loaded lists and become
        // null when absent. The flag stays set over the whole construction, because replacing
        // AcarsForm also triggers the Aircraft observer.
        this.WhenAnyValue(x => x._appManager.Session!.Pirep)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(pirep =>
            {
                _settingAircraftFromFlight = true;
                try
                {
                    AcarsForm = new AcarsForm(_airportSvc)
                    {
                        Airline = Airlines?.FirstOrDefault(x => x.RemoteId == pirep.Airline?.RemoteId),
                        Aircraft = AircraftList!.FirstOrDefault(x => x.RemoteId == pirep.Aircraft?.RemoteId),
                        DepartureIcao = pirep.DepartureIcao,
                        DepartureAirport = pirep.DepartureAirport,
                        ArrivalIcao = pirep.ArrivalIcao,
                        ArrivalAirport = pirep.ArrivalAirport,
                        AltIcao = pirep.AltIcao,
                        Notes = pirep.Notes,
                        IgnoreLightsRules = pirep.IgnoreLightsRules,
                        RemoteFlightId = pirep.RemoteFlightId ?? "",
                        Flight = pirep.Flight,
                        FlightNumber = pirep.FlightNumber,
                        FlightType = pirep.FlightType,
                        Route = pirep.Route ?? "",
                        RouteLeg = pirep.RouteLeg,
                        RouteCode = pirep.RouteCode ?? "",
                        TodPauseOn = pirep.TodPauseOn,
                        TodPauseDistance = pirep.TodPauseDistance
                    };
                }
                finally
                {
                    _settingAircraftFromFlight = false;
                }

                // Fields and fares are copied from the PIREP after the form exists, replacing
                // anything the form constructor set up.
                LoadFieldsFromPirep(pirep);
                LoadFaresFromPirep(pirep);
            })
            .DisposeWith(disposables);

        new SerialDisposable().DisposeWith(disposables);
        // Writes TOD-pause changes straight into the active session's PIREP so they apply
        // mid-flight. Without a session the change stays on the form and reaches the PIREP through
        // PopulateToPirep.
        this.WhenAnyValueUnsafe(x => x.AcarsForm!.TodPauseOn)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(value =>
            {
                if (_appManager.Session?.Pirep is null) return;

                Log.Information("TOD Pause set to {v}", value ? "on" : "off");
                _appManager.Session.Pirep.TodPauseOn = value;
            })
            .DisposeWith(disposables);

        // Distance changes are passed through unchanged here, while PopulateToPirep stores the
        // absolute value.
        this.WhenAnyValueUnsafe(x => x.AcarsForm!.TodPauseDistance)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(value =>
            {
                if (_appManager.Session?.Pirep is null) return;
                Log.Information("Changing TOD pause distance to {d}", value);
                _appManager.Session.Pirep.TodPauseDistance = value;
            })
            .DisposeWith(disposables);
    }

    /// <summary>
    /// Invoked through the MessagePipe subscription registered in RegisterEvents.
    /// </summary>
    private async ValueTask SessionStateChangedHandler(SessionStateChangedEvent args, CancellationToken ct)
    {
        // Filed, Cancelled and Disconnected reset the form; other state changes leave it as it is.
        if (args.State is SessionStateChange.Filed or SessionStateChange.Cancelled or SessionStateChange.Disconnected)
        {
            await ResetForm();
        }
    }



    /// <summary>
    ///     Command to display the flight path on a map, using the current departure and arrival airports.
    /// </summary>
    [RelayCommand]
    private void DisplayFlightPath()
    {
        // Prefers the loaded flight plan's distance. Otherwise it uses the distance between the
        // two airport locations, formatted to two decimals, e.g. 1234.5 becomes "1234.50nm".
        ShowFlightPath = true;
        if (AcarsForm!.FlightPlan != null)
        {
            Distance = $"{AcarsForm.FlightPlan.Distance.NauticalMiles:F2}nm";
            return;
        }

        // Assumes both airports and their locations are set, which the observer that invokes this
        // command checks for the airports.
        var distance = AcarsForm.DepartureAirport!.Location!.DistanceFrom(AcarsForm.ArrivalAirport!.Location)
            .NauticalMiles;
        Distance = $"{distance:F2}nm";
    }

    /// <summary>
    /// Returns true to keep an item in the dropdown. Every item is kept when the list is empty, the
    /// item is not an Aircraft, or an aircraft is already selected.
    /// </summary>
    private bool AircraftCollectionFilter(object? ac)
    {
        if (ac == null || AircraftList!.Count == 0)
            return true;

        if (ac is not Aircraft aircraft || AcarsForm!.Aircraft != null)
        {
            return true;
        }

        var search = true;
        // When the config limits free flights to the airline's own aircraft and no flight is
        // loaded, only aircraft whose AirlineId equals the selected airline's RemoteId pass.
        if (_appConfig.AirlineConfig is
            {
                FreeFlightsAirlineAircraftOnly: true
            } && AcarsForm!.Flight == null && AcarsForm.Airline != null)
        {
            search = AcarsForm.Airline.RemoteId == aircraft.AirlineId;
        }

        if (string.IsNullOrEmpty(AircraftFilterText))
            return search;

        // Case-insensitive substring match on DropdownAircraftName, so "a32" matches a name
        // containing "A320".
        return search && aircraft.DropdownAircraftName.Contains(AircraftFilterText,
            StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Only ever switches the restrictions on. A config without DisableFreeFlights or
    /// DisableTodPause leaves earlier values as they were.
    /// </summary>
    private void ConfigLoaded(AirlineConfig? config)
    {
        if (config is null) return;
        if (config.DisableFreeFlights)
        {
            FreeFlightsDisabled = true;
            FreeFlightsLabel = Visibility.Visible;
            ReadOnly = true;
        }

        if (config.DisableTodPause)
        {
            // Forces TOD pause off on the current form and hides its control.
            AcarsForm!.TodPauseOn = false;
            ShowPauseAtTod = Visibility.Hidden;
        }

        // Rebuilds the custom PIREP fields from the config.
        LoadFieldsFromConfig();
    }

    /// <summary>
    ///     Initiates the process to start a simulated flight asynchronously.
    /// </summary>
    public async Task StartPirep()
    {
        // Checks run in order and each failure returns after one snackbar. With free flights
        // disabled, the form must hold a flight that has a RemoteId, meaning it came from search
        // or bids.
        if (FreeFlightsDisabled && (AcarsForm?.Flight is null || string.IsNullOrEmpty(AcarsForm.Flight.RemoteId)))
        {
            _snackbarService.ShowError(Locales.GetLocalizedString("Error"),
                Locales.GetLocalizedString("Error_Flight_From_Search_Or_Bids"),
                "");
            return;
        }

        // Stops with an info snackbar when the profile has no simulator selected. A null profile
        // passes this check.
        if (_appConfig.Profile?.SimType == SimType.None)
        {
            _snackbarService.Show(
                Locales.GetLocalizedString("StartPirep_No_Sim_Selected"),
                Locales.GetLocalizedString("Error_You_need_to_specify_a_simulator_in_the_settings"),
                ControlAppearance.Info,
                new SymbolIcon(SymbolRegular.AlertOn24, 14),
                TimeSpan.FromSeconds(5));
            return;
        }

        // Runs every validation attribute on the form. The resulting errors highlight fields in
        // the UI and block the start.
        AcarsForm!.ValidateAllProperties();

        if (AcarsForm.GetErrors().Any())
        {
            _snackbarService.ShowError(Locales.GetLocalizedString("Error"),
                Locales.GetLocalizedString("Error_Correct_Highlighted"),
                "");
            return;
        }

        Log.Information("Validation passed, starting new session");

        var resumingFlight = false;

        try
        {
            // A session PIREP means a flight is being resumed. That PIREP is reused as-is and the
            // form is not copied into it. Otherwise the form is copied into this view model's
            // Pirep.
            if (_appManager.Session?.Pirep is not null)
            {
                Pirep = _appManager.Session.Pirep;
                resumingFlight = true;
            }
            else
            {
                await PopulateToPirep(AcarsForm, Pirep!);
            }

            // Starts the session on a thread-pool task without awaiting it. Exceptions thrown
            // inside the task do not reach the catch blocks below, which cover PopulateToPirep and
            // the steps before it.
            _ = Task.Run(async () => await _sessionManager.StartPirep(Pirep!, resumingFlight));
        }
        catch (ArgumentException e)
        {
            Log.Error(e, "Error creating PIREP instance");
            _snackbarService.ShowError(LanguageStrings.Error, e.Message, "");
        }
        catch (Acars.ApiClient.Errors.APIErrorException e)
        {
            Log.Error(e, "Error creating PIREP instance");
            _snackbarService.ShowError(LanguageStrings.Error, e.Message, "");
        }
        catch (Exception e)
        {
            Log.Error(e, "Error creating PIREP instance");
            throw;
        }
    }

    /// <summary>
    ///     Populates the specified PIREP with data from the ACARS form.
    /// </summary>
    public async Task PopulateToPirep(AcarsForm acarsForm, Pirep pirep)
    {
        // Copies every form value into the PIREP. Order matters only at the end: the flight plan
        // must exist before Route is set.
        pirep.Airline = acarsForm.Airline;
        pirep.Aircraft = acarsForm.Aircraft;
        pirep.DepartureIcao = acarsForm.DepartureIcao;
        pirep.DepartureAirport = acarsForm.DepartureAirport;
        pirep.ArrivalIcao = acarsForm.ArrivalIcao;
        pirep.ArrivalAirport = acarsForm.ArrivalAirport;
        pirep.AltIcao = acarsForm.AltIcao;
        pirep.Notes = acarsForm.Notes;
        pirep.IgnoreLightsRules = acarsForm.IgnoreLightsRules;
        pirep.RemoteFlightId = acarsForm.RemoteFlightId;
        pirep.Flight = acarsForm.Flight;
        // A missing flight number becomes 0.
        pirep.FlightNumber = acarsForm.FlightNumber ?? 0;
        pirep.FlightType = acarsForm.FlightType;
        pirep.RouteCode = acarsForm.RouteCode;
        pirep.RouteLeg = acarsForm.RouteLeg;
        pirep.TodPauseOn = acarsForm.TodPauseOn;
        // Stores the distance as a positive number, e.g. -50 becomes 50.
        pirep.TodPauseDistance = Math.Abs(acarsForm.TodPauseDistance);

        SaveAircraftFaresToPirep(acarsForm, pirep);
        SaveFieldsToPirep(acarsForm, pirep);

        // The pirep will already have the flightplan if loaded from SimBrief
        if (acarsForm.FlightPlan != null)
        {
            Log.Information("Found loaded flight plan, adding to PIREP");
            pirep.FlightPlan = acarsForm.FlightPlan;
        }
        else
        {
            Log.Information("No flight plan found, adding in generic");
            // Without a loaded plan, a generic plan is built by looking up both airports. It is
            // null if either lookup fails, and the check below then throws ArgumentException.
            pirep.FlightPlan = await CreateFlightPlanFromICAO(acarsForm.DepartureIcao, acarsForm.ArrivalIcao);
        }

        if (pirep.FlightPlan is null) throw new ArgumentException("There was an error loading the airports");

        pirep.Route = acarsForm.Route;
    }

    /// <summary>
    /// Copies each named fare's entered Value into Count and merges it into the PIREP by RemoteId.
    /// A fare whose indexer lookup yields null is added. An existing one only gets its Count
    /// updated.
    /// </summary>
    private static void SaveAircraftFaresToPirep(AcarsForm acarsForm, Pirep pirep)
    {
        foreach (var fare in acarsForm.Fares)
        {
            // Fares without a name, or whose Value equals int.MinValue, are skipped and not saved.
            if (string.IsNullOrEmpty(fare.Name) || fare.Value == int.MinValue)
            {
                continue;
            }

            try
            {
                fare.Count = fare.Value;
            }
            catch
            {
                // Any failure setting Count becomes an ArgumentException naming the fare, which
                // StartPirep shows to the user.
                throw new ArgumentException("Fare for " + fare.Name + " is not a number");
            }

            Log.Information("Saving fare to PIREP, name={FareName}, count={FareCount}", fare.Name, fare.Count);
            if (pirep.Fares[fare.RemoteId] is null)
                pirep.Fares.Add(fare);
            else
                pirep.Fares[fare.RemoteId]!.Count = fare.Count;
        }
    }

    /// <summary>
    /// A null PIREP makes this a no-op.
    /// </summary>
    private static void SaveFieldsToPirep(AcarsForm acarsForm, Pirep? pirep = null)
    {
        // The PIREP's fields are replaced by the form's current fields on each call.
        pirep?.PirepFields.Clear();
        pirep?.PirepFields.AddRange(acarsForm.PirepFields);
    }

    [RelayCommand]
    private void FareEdited()
    {
        // Aircraft become read-only when a SimBrief flight supplied its own subfleet, so fare
        // edits are not saved then.
        if (AircraftReadOnly)
        {
            Log.Information("Fare edit ignored because aircraft is readonly (simbrief ofp)");
            return;
        }

        // Edits are pushed into the active session's PIREP immediately. Before a flight starts,
        // PopulateToPirep copies the fares instead.
        if (_appManager.Session?.Pirep is null) return;

        Log.Information("PIREP fares edited, saving to active PIREP");
        SaveAircraftFaresToPirep(AcarsForm!, _appManager.Session.Pirep);
    }

    [RelayCommand]
    private void PirepFieldEdited()
    {
        // Replaces the session PIREP's fields with the form's current fields after each edit.
        if (_appManager.Session?.Pirep is null) return;

        Log.Information("PIREP fields edited, saving to active PIREP");
        SaveFieldsToPirep(AcarsForm!, _appManager.Session.Pirep);
    }

    /// <summary>
    /// Rebuilds the form's fares from the selected aircraft. The aircraft's fare objects themselves
    /// get Value and Count set before being added. ShowAircraftFields is updated only when at least
    /// one fare is present.
    /// </summary>
    private void LoadAircraftFaresFromFlight()
    {
        // Clear any existing fares
        AcarsForm!.Fares.Clear();

        if (AcarsForm.Aircraft?.Fares == null || AcarsForm.Aircraft.Fares.Count == 0)
        {
            return;
        }

        foreach (var fare in AcarsForm.Aircraft.Fares)
        {
            Log.Information("Loading fares, name={FareName}", fare.Name);
            if (string.IsNullOrEmpty(fare.Name) || string.IsNullOrWhiteSpace(fare.Name))
            {
                Log.Debug("Fare with blank/empty name, skipping");
                continue;
            }

            var count = fare.Count;
            // A positive flight load factor fills fares that have no preset count with a random
            // load and caps every count at the fare's capacity. Without a load factor, counts are
            // used as they are.
            if (AcarsForm.Flight is { LoadFactor: > 0 })
            {
                Log.Verbose("Using fare with a load factor, {FlightLoadFactor}, variance={FlightLoadFactorVariance}",
                    AcarsForm.Flight.LoadFactor,
                    AcarsForm.Flight.LoadFactorVariance);
                if (count == 0)
                {
                    var random = new Random();
                    var minLoad = (int)(AcarsForm.Flight.LoadFactor - AcarsForm.Flight.LoadFactorVariance);
                    // The +1 is needed because Random.Next excludes its upper bound. Example: load
                    // factor 80 and variance 10 give minLoad 70 and maxLoad 91, so the load lies
                    // in 70 to 90 percent.
                    var maxLoad = (int)(AcarsForm.Flight.LoadFactor + AcarsForm.Flight.LoadFactorVariance + 1);
                    // Happens when the variance is negative enough, e.g. factor 80 and variance
                    // -10 give 90 and 71. The range then falls back to 50 to 99 percent.
                    if (minLoad > maxLoad)
                    {
                        minLoad = 50;
                        maxLoad = 100;
                    }

                    var randomLoad = random.Next(minLoad, maxLoad);
                    if (randomLoad > 100) randomLoad = 100;

                    var percentage = randomLoad / 100.0;
                    // Example: 85 percent of capacity 150 is 127.5, which Math.Round's default
                    // to-even rounding turns into 128.
                    count = (int)Math.Round(fare.Capacity * percentage);
                }

                if (count > fare.Capacity) count = fare.Capacity;
            }

            fare.Value = count;
            fare.Count = count;
            Log.Verbose("Setting fare {FareName}, count={FareCount}", fare.Name, fare.Count);
            AcarsForm.Fares.Add(fare);
        }

        ShowAircraftFields = AcarsForm.Fares.Count > 0;
    }
    
    private void LoadFieldsFromPirep(Pirep pirep)
    {
        // Replaces the form's custom fields with the PIREP's saved ones.
        AcarsForm!.PirepFields.Clear();
        AcarsForm.PirepFields.AddRange(pirep.PirepFields);
    }
    
    private void LoadFaresFromPirep(Pirep pirep)
    {
        // Replaces the form's fares with the PIREP's saved fares, used when resuming a session.
        AcarsForm!.Fares.Clear();
        Log.Verbose("Resuming pirep {PirepRemoteId}, adding fares", pirep.RemoteId);
        foreach (var pirepFare in pirep.Fares)
        {
            Log.Verbose("Adding fare {FareName}={FareCount}", pirepFare.Name, pirepFare.Count);
            AcarsForm.Fares.Add(pirepFare);
        }
    }

    /// <summary>
    /// Fills the form's custom fields. They come from the PIREP when one is passed; otherwise they
    /// are the config fields with PirepSource above 0. A loaded config without any fields hides the
    /// section and returns early, leaving ShowPirepFields unchanged.
    /// </summary>
    private void LoadFieldsFromConfig(Pirep? pirep = null)
    {
        AcarsForm!.PirepFields.Clear();
        if (_appConfig.AirlineConfig is not null)
        {
            if (_appConfig.AirlineConfig.Fields is null || _appConfig.AirlineConfig.Fields.Count == 0)
            {
                PirepFieldsVisibility = Visibility.Hidden;
                return;
            }
        }

        var fields = new PirepFieldCollection();
        if (pirep is null)
        {
            if (_appConfig.AirlineConfig?.Fields is not null)
            {
                fields = new PirepFieldCollection(
                    _appConfig.AirlineConfig.Fields
                        .Where(x => x.PirepSource > 0)
                        .ToList());
            }
        }
        else
        {
            fields = pirep.PirepFields;
        }


        // No usable fields means the section is hidden through ShowPirepFields.
        // PirepFieldsVisibility is left as it was.
        if (fields.Count == 0)
        {
            ShowPirepFields = false;
            return;
        }

        PirepFieldsVisibility = Visibility.Visible;
        AcarsForm.PirepFields.Clear();
        foreach (var field in fields)
        {
            AcarsForm.PirepFields.Add(field);
        }

        ShowPirepFields = AcarsForm.PirepFields.Count > 0;
    }

    [RelayCommand]
    private async Task LoadFlightFromFile()
    {
        // Uses a Windows Forms file dialog limited to .pln, .fms and .xml flight-plan files.
        var dialog = new System.Windows.Forms.OpenFileDialog
        {
            Filter = Configuration.Resources.LanguageStrings.Open_Dialog__Flight_Plan_Files +
                     @" (*.pln, *.fms, *.xml)|*.pln;*.fms;*.xml"
        };
        try
        {
            var result = dialog.ShowDialog();
            if (result != System.Windows.Forms.DialogResult.OK) return;

            // A null result means the file could not be parsed, which is reported without changing
            // the other form values.
            AcarsForm!.FlightPlan = await _flightService.LoadFlightPlanFromFile(dialog.FileName);
            if (AcarsForm.FlightPlan == null)
            {
                _snackbarService.ShowError( Locales.GetLocalizedString("Error"), Locales.GetLocalizedString("Error_Could_Not_Load_Flightplan"), "");
                return;
            }
            
            PopulateFormFromFlightPlan();
            // Shares the plan with the app manager and records a metrics event tagged with the
            // plan type in lower case. Any exception in these steps is only logged.
            _appManager.FlightPlan = AcarsForm.FlightPlan;
            BRILEVIO.Utilities.SentryMetrics.Event("flight.plan.loaded", new() { ["flightplan_type"] = AcarsForm.FlightPlan.FlightPlanType.ToStringFast().ToLower() });
        }
        catch (Exception e)
        {
            Log.Error(e, "Load Flight Error");
        }
        finally
        {
            // Disposes the dialog on every path, including the early returns.
            dialog.Dispose();
        }
    }

    [RelayCommand]
    private async Task LoadFlightFromSimBrief()
    {
        Log.Information("Loading flight from SimBrief");
        var simBriefUsername = _appConfig.Settings?.SimBriefUsername;
        // A SimBrief username from settings is required, and its absence is reported before any
        // request.
        if (string.IsNullOrWhiteSpace(simBriefUsername))
        {
            _snackbarService.ShowError(Locales.GetLocalizedString("Error"), Locales.GetLocalizedString("Error_Simbrief_Username_Not_Set"), "");
            return;
        }

        try
        {
            AcarsForm!.FlightPlan = await _flightService.LoadFromSimbrief(simBriefUsername);
        }
        catch (Exception e)
        {
            // Load failures are shown with the exception's own message and leave the form
            // untouched.
            _snackbarService.ShowError(LanguageStrings.Error, e.Message, "");
            return;
        }

        if (AcarsForm.FlightPlan is not null)
        {
            PopulateFormFromFlightPlan();
            _appManager.FlightPlan = AcarsForm.FlightPlan;
        }
        else
        {
            _snackbarService.ShowError(LanguageStrings.Error, Locales.GetLocalizedString("Error_Loading_Simbrief_See_Logs"), "");
            return;
        }

        _snackbarService.Show("Latest flight plan from SimBrief loaded", "");
    }

    /// <summary>
    /// Copies airports, alternate and route from the loaded plan. The flight number changes only
    /// when the plan's FlightId parses as an integer: "1234" gives 1234, while "ABC123" leaves the
    /// number as it was.
    /// </summary>
    private void PopulateFormFromFlightPlan()
    {
        if (AcarsForm!.FlightPlan is null)
            return;
        AcarsForm.DepartureIcao = AcarsForm.FlightPlan.DepartureAirportICAO;
        AcarsForm.ArrivalIcao = AcarsForm.FlightPlan.ArrivalAirportICAO;
        AcarsForm.AltIcao = AcarsForm.FlightPlan.AltICAO ?? "";
        AcarsForm.Route = AcarsForm.FlightPlan.Route;
        if (int.TryParse(AcarsForm.FlightPlan.FlightId, out var flightId))
        {
            AcarsForm.FlightNumber = flightId;
        }

        // Matches the plan's airline ICAO against the loaded airlines ignoring case. Without
        // airlines, without an ICAO, or with no match, the airline stays as it was.
        if (Airlines is null || string.IsNullOrEmpty(AcarsForm.FlightPlan.AirlineICAO))
            return;

        // match with the correct airline
        var airline =
            Airlines.FirstOrDefault(a =>
                a.ICAO.Equals(AcarsForm.FlightPlan.AirlineICAO, StringComparison.OrdinalIgnoreCase));
        if (airline is not null)
        {
            AcarsForm.Airline = airline;
        }
    }

    private async Task LoadFlightFromSearch(Flight flight)
    {
        Log.Information("Loading flight, ID={FlightRemoteId}", flight.RemoteId);
        // Resets LoadFlight so a later assignment, even of the same flight, changes the property
        // again and reaches this method.
        _appManager.LoadFlight = null;
        if (Airlines is null || Airlines.Count == 0)
        {
            // Without a loaded airline list, the flight's own airline becomes the only choice so
            // the form can still select it.
            Airlines = new List<Airline> { flight.Airline };
        }

        // A fresh form replaces the old one. The Aircraft observer ignores it because its Aircraft
        // is still null.
        AcarsForm = new AcarsForm(_airportSvc)
        {
            Flight = flight,
            Airlines = Airlines,
            Airline = Airlines.FirstOrDefault(al => al.RemoteId == flight.Airline.RemoteId),
            FlightNumber = flight.FlightNumber,
            RemoteFlightId = flight.RemoteId,
            FlightType = flight.FlightType,
            RouteCode = flight.RouteCode,
            RouteLeg = flight.RouteLeg,
            DepartureIcao = flight.DepartureICAO,
            ArrivalIcao = flight.ArrivalICAO,
            AltIcao = flight.AltICAO ?? "",
            Route = flight.Route ?? ""
        };

        // check if loaded from simbrief
        if (flight.SimBrief is not null)
        {
            Log.Information("Loading flight plan from Simbrief, SimBrief.ID={SimBriefId}", flight.SimBrief.Id);
            try
            {
                // On failure the method returns here. The form then keeps the flight, but the
                // aircraft list, fields and fares are not filled.
                AcarsForm.FlightPlan = await _flightService.LoadFromGarmeVex(flight.SimBrief);
            }
            catch (Exception e)
            {
                _snackbarService.ShowError(LanguageStrings.Error, e.Message, "");
                return;
            }

            if (AcarsForm.FlightPlan is not null)
            {
                // The SimBrief plan overrides the flight's airports, alternate and route.
                AcarsForm.DepartureIcao = AcarsForm.FlightPlan.DepartureAirportICAO;
                AcarsForm.ArrivalIcao = AcarsForm.FlightPlan.ArrivalAirportICAO;
                AcarsForm.AltIcao = AcarsForm.FlightPlan.AltICAO ?? "";
                AcarsForm.Route = AcarsForm.FlightPlan.Route;
                _appManager.FlightPlan = AcarsForm.FlightPlan;
            }
            else
            {
                _snackbarService.ShowError(LanguageStrings.Error, "Error loading SimBrief flightplan, see logs", "");
            }

            // Each aircraft in the SimBrief subfleet is given that subfleet's fares. The flight's
            // subfleets are replaced with this one, and the aircraft and its fares become
            // read-only.
            if (flight.SimBrief.Subfleet is not null && flight.SimBrief.Subfleet.Aircraft is not null)
            {
                // Temp fix for SimBrief not populating the fares
                flight.SimBrief.Subfleet.Aircraft.ForEach(a =>
                {
                    a.Fares = flight.SimBrief.Subfleet.Fares;
                });
                flight.Subfleets = [flight.SimBrief.Subfleet];
                AircraftReadOnly = true;
            }
            else
            {
                AircraftReadOnly = false;
                Log.Information("Simbrief {SimBriefId} missing subfleet information, skipping", flight.SimBrief.Id);
            }
        }
        else
        {
            AircraftReadOnly = false;
            Log.Information("No flight plan found, adding in generic");
            // Flights without SimBrief data get a generic plan built from their airport lookups.
            // The flight's route is kept.
            AcarsForm.FlightPlan = await CreateFlightPlanFromICAO(flight.DepartureICAO, flight.ArrivalICAO);
            AcarsForm.Route = flight.Route ?? "";
        }

        // Populate the aircraft list
        if (flight.AircraftList.Count == 0)
        {
            _snackbarService.ShowError(LanguageStrings.Warning, "There are no aircraft available for this flight", "");
        }
        else
        {
            AircraftList!.Clear();
            flight.AircraftList.ForEach(AircraftList.Add);

            // Automatically select if there's only one aircraft
            if (AircraftList.Count == 1)
            {
                // Selecting the only aircraft under the flag stops the Aircraft observer from
                // loading fares. They are loaded once below, after the fields are in place.
                _settingAircraftFromFlight = true;
                try
                {
                    AcarsForm.Aircraft = AircraftList[0];
                }
                finally
                {
                    _settingAircraftFromFlight = false;
                }
            }
        }


        // Config fields are loaded first. The flight's own key/value fields are then appended and
        // marked FromFlight.
        LoadFieldsFromConfig();
        if (flight.Fields is not null && flight.Fields.Count > 0)
            // Add the flight fields
            foreach (var (key, value) in flight.Fields)
            {
                Log.Information("Flight field, {name}={value}", key, value);
                var pirepField = new PirepField
                {
                    Name = key,
                    Value = value,
                    FromFlight = true
                };
                AcarsForm.PirepFields.Add(pirepField);
            }

        ShowPirepFields = AcarsForm.PirepFields.Count > 0;

        // Called explicitly because the flag suppressed the observer when the aircraft was
        // auto-selected.
        LoadAircraftFaresFromFlight();

        _snackbarService.Show("Flight " + flight.Ident + " Loaded", "");
    }

    /// <summary>
    /// Looks up both airports even if the first fails, and shows one snackbar per failed lookup. It
    /// returns a plan only when both succeed; for example, a good departure with a failed arrival
    /// gives one error and null.
    /// </summary>
    private async Task<FlightPlan?> CreateFlightPlanFromICAO(string departureIcao, string arrivalIcao)
    {

        Airport? dep = null;
        Airport? arr = null;
        var resp = await _airportSvc.GetAirportFromApi(IcaoCode.From(departureIcao));
        resp.Switch(
            airport => { dep = airport; },
            error =>
            {
                Log.Error("Error loading departure airport {icao}", departureIcao);
                _snackbarService.ShowError(LanguageStrings.Error, error.Message, "");
            }
        );
        resp = await _airportSvc.GetAirportFromApi(IcaoCode.From(arrivalIcao));
        resp.Switch(
            airport => { arr = airport; },
            error =>
            {
                Log.Error("Error loading arrival airport {icao}", arrivalIcao);
                _snackbarService.ShowError(LanguageStrings.Error, error.Message, "");
            }
        );

        if (dep is not null && arr is not null) return new FlightPlan(dep, arr);

        // errors were handled above
        return null;
    }

    private async Task ResetForm()
    {
        // The session is cleared and a fresh form and PIREP are created after a flight is filed,
        // cancelled or disconnects, and the startup pipeline runs again.
        _appManager.Session = null;
        ClearForm();

        // A failed pipeline result is shown as an error; a successful one needs no action.
        var result = await _startupPipeline.RunAsync(_appConfig.Profile);
        result.Match(
            success => { },
            fail => { _snackbarService.ShowError(LanguageStrings.Error, fail.Error.Message, ""); });

        // Rebuilds the fields once more after the pipeline runs.
        LoadFieldsFromConfig();
    }

    /// <summary>
    ///     A fresh form and PIREP, without touching the session (the form's Clear button).
    /// </summary>
    [RelayCommand]
    private void ClearForm()
    {
        // The old form's Flight and FlightPlan are cleared before it is replaced. The new form
        // starts with flight type "J" and empty route code and leg.
        Pirep = new Pirep();
        AcarsForm!.Flight = null;
        AcarsForm!.FlightPlan = null;
        AcarsForm = new AcarsForm(_airportSvc)
        {
            FlightType = "J",
            RouteCode = "",
            RouteLeg = ""
        };

        // Restores the user's own aircraft in place of any list a loaded flight supplied. Without
        // user aircraft the list stays as it was.
        if (_appManager.User?.Aircraft is not null)
        {
            AircraftList!.Clear();
            _appManager.User.Aircraft.ForEach(AircraftList.Add);
        }

        LoadFieldsFromConfig();
    }
}
