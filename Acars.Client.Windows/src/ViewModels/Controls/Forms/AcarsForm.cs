/*
 * Holds the editable fields of a flight report form as observable properties, several of which
 * carry validation attributes that are checked whenever the property is set. The constructor sets
 * up two reactive pipelines, one for the departure ICAO text and one for the arrival ICAO text.
 * Each pipeline waits for typing to pause, looks the code up through the airport service, and
 * writes the airport it finds and its name back into the form. A failed lookup stores the
 * service's message under the ICAO property name through CheckHasInvalidFlag, and a successful one
 * clears it. Each pipeline then re-validates its ICAO property so the attributes see the new flag
 * state.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Reactive;
using System.Reactive.Linq;
using Acars.Client.Windows.ViewModels.Controls.Validators;
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.SimObjects;
using Acars.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using OneOf;
using ReactiveUI;
using Serilog;

namespace Acars.Client.Windows.ViewModels.Controls.Forms;

public partial class AcarsForm : Form
{
    /// <summary>
    /// Airport lookup service, used only by the two ICAO pipelines built in RegisterListeners.
    /// </summary>
    readonly IAirportService _airportSvc;
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessage = "You must select an aircraft")]
    public partial Aircraft? Aircraft { get; set; }

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessage = "You must select an airline")]
    public partial Airline? Airline { get; set; }

    [ObservableProperty]
    public partial List<Airline> Airlines { get; set; } = [];

    [ObservableProperty]
    public partial string AltIcao { get; set; } = "";

    [ObservableProperty]
    public partial string ArrIcaoName { get; set; } = "";

    [ObservableProperty]
    public partial Airport? ArrivalAirport { get; set; }

    /// <summary>
    /// Validated on each set, but the CheckHasInvalidFlag outcome depends on the flag the arrival
    /// pipeline records, so it lags the typed text by the 500 ms throttle plus the lookup time.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessage = "An ICAO must be entered")]
    [ValidateAirport]
    [CheckHasInvalidFlag]
    public partial string ArrivalIcao { get; set; } = "";

    [ObservableProperty]
    public partial Airport? DepartureAirport { get; set; }

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessage = "An ICAO must be entered")]
    [ValidateAirport]
    [CheckHasInvalidFlag]
    public partial string DepartureIcao { get; set; } = "";

    [ObservableProperty] public partial string DepIcaoName { get; set; } = "";

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [ValidateFares]
    public partial ObservableCollection<Fare> Fares { get; set; } = [];

    [ObservableProperty]
    public partial Flight? Flight { get; set; }

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required(ErrorMessage = "A flight number is required")]
    public partial int? FlightNumber { get; set; }

    [ObservableProperty]
    public partial FlightPlan? FlightPlan { get; set; }

    /// <summary>
    /// Required together with MinLength and MaxLength of 1 means exactly one character is valid:
    /// the default "J" passes, an empty value fails Required, and "JC" fails MaxLength with
    /// "Invalid flight type".
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [Required]
    [MinLength(1, ErrorMessage = "Invalid flight type")]
    [MaxLength(1, ErrorMessage = "Invalid flight type")]
    public partial string FlightType { get; set; } = "J";

    [ObservableProperty]
    public partial bool IgnoreLightsRules { get; set; } = false;

    [ObservableProperty]
    public partial string Notes { get; set; } = "";

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [ValidateFields]
    public partial ObservableCollection<PirepField> PirepFields { get; set; } = [];

    [ObservableProperty]
    public partial bool ReadOnly { get; set; } = false;

    [ObservableProperty]
    public partial string RemoteFlightId { get; set; } = "";

    [ObservableProperty]
    public partial string Route { get; set; } = "";

    [ObservableProperty]
    public partial string RouteCode { get; set; } = "";

    [ObservableProperty]
    public partial string RouteLeg { get; set; } = "";

    [ObservableProperty]
    public partial int TodPauseDistance { get; set; } = 0;

    [ObservableProperty]
    public partial bool TodPauseOn { get; set; } = false;

    /// <summary>
    /// WhenAnyValue emits the current ICAO values as soon as the listeners are registered, so a
    /// non-empty initial code is also looked up after the throttle delay.
    /// </summary>
    public AcarsForm(IAirportService airportSvc)
    {
        _airportSvc = airportSvc;
        RegisterListeners();
    }

    void RegisterListeners()
    {
        // Throttle passes a code on only after 500 ms without a change, so typing K, KJ, KJF, KJFK
        // in quick succession produces a single lookup, for KJFK. Empty text is filtered out, so
        // clearing the field starts no lookup and the last loaded airport stays in place.
        Observable.Switch(this.WhenAnyValue(t => t.DepartureIcao)
            .Throttle(TimeSpan.FromMilliseconds(500))
            .Where(v => !string.IsNullOrEmpty(v))
            .Select(icao => Observable.FromAsync(async () => await _airportSvc.GetAirportFromApi(IcaoCode.From(icao)))))
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(result =>
            {
                // Switch drops an earlier lookup once a newer code arrives, so a slow response for
                // an older code cannot overwrite DepartureAirport or the error flag.
                
                result.Switch(
                    airport =>
                    {
                        DepartureAirport = airport;
                        DepIcaoName = airport.Name;
                        // Cleared before ValidateProperty below, so the re-run CheckHasInvalidFlag
                        // no longer reports the earlier failed lookup.
                        CheckHasInvalidFlag.ClearError(nameof(DepartureIcao));
                        Log.Debug("Departure airport loaded: {airport}", airport);
                    },
                    apiError =>
                    {
                        Log.Error("Departure airport not found: {error}", apiError.Message);
                        // Only the error message is recorded here; DepartureAirport and
                        // DepIcaoName keep whatever values they had before.
                        CheckHasInvalidFlag.SetError(nameof(DepartureIcao), apiError.Message);
                    });
                
                // Runs after the flag update in both branches. Without it, the error list would
                // keep the result computed when the text was set, which was before the lookup
                // finished.
                ValidateProperty(DepartureIcao, nameof(DepartureIcao));
            });
        
        // Same pipeline as for departure, but it writes ArrivalAirport and ArrIcaoName and keys
        // its flag by ArrivalIcao.
        Observable.Switch(this.WhenAnyValue(t => t.ArrivalIcao)
            .Throttle(TimeSpan.FromMilliseconds(500))
            .Where(v => !string.IsNullOrEmpty(v))
            .Select(icao => Observable.FromAsync(async () => await _airportSvc.GetAirportFromApi(IcaoCode.From(icao)))))
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(result =>
            {
                
                result.Switch(
                    airport =>
                    {
                        ArrivalAirport = airport;
                        ArrIcaoName = airport.Name;
                        Log.Debug("Arrival airport loaded: {airport}", airport);
                        CheckHasInvalidFlag.ClearError(nameof(ArrivalIcao));
                    },
                    apiError =>
                    {
                        Log.Error("Arrival airport not found: {error}", apiError.Message);
                        CheckHasInvalidFlag.SetError(nameof(ArrivalIcao), apiError.Message);
                    });
                
                // Re-validates against the flag that was just set or cleared, in the same order as
                // for departure.
                ValidateProperty(ArrivalIcao, nameof(ArrivalIcao));
            });
    }
}
