/*
 * Runs the flight search panel, where a pilot lists their bids or searches flights by departure
 * and arrival, pages through results and picks one to fly. On each activation it watches the
 * airline config, sets bids-only mode from it and loads a first list. Every search goes through
 * FindFlights, which shows a progress box, calls either the bids endpoint or the flight search
 * endpoint, and replaces Flights, Pagination and PageLabel. Query holds the last manual search so
 * the paging commands can send it again with a new page number. Picking a flight stores it on the
 * app manager and switches to the flight form tab.
 */
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Reactive;
using System.Reactive.Linq;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Enums;
using Acars.Models.Updater;
using Acars.Models.Vpilot;
using Acars.Services.Interfaces;
using Refit;
using Wpf.Ui;

namespace Acars.Client.Windows.ViewModels.Controls;

public partial class FlightSearchViewModel : ObservableRecipient, IActivatableViewModel
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;

    private readonly IGarmevexClient _garmevexClient;
    private readonly IUIStateService _uiStateService;
    private readonly INavigationService NavigationService;

    public FlightSearchViewModel(IAppConfig appConfig, IAppManager appManager,
        INavigationService navigationService, IGarmevexClient garmevexClient,
        IUIStateService uiStateService)
    {
        _appManager = appManager;
        NavigationService = navigationService;

        _garmevexClient = garmevexClient;
        _uiStateService = uiStateService;
        _appConfig = appConfig;
        
        Flights = new ObservableCollection<Flight>();

        // RegisterListeners runs on each activation, and the subscriptions it adds to the
        // CompositeDisposable end when the view deactivates.
        this.WhenActivated(RegisterListeners);
    }

    public ViewModelActivator Activator { get; } = new();
    [ObservableProperty] public partial string ArrivalIcao { get; set; }
    [ObservableProperty] public partial bool BidsOnly { get; set; }
    [ObservableProperty] public partial string DepartureIcao { get; set; }
    [ObservableProperty] public partial ObservableCollection<Flight> Flights { get; set; }
    [ObservableProperty] public partial string PageLabel { get; set; }

    [ObservableProperty] public partial MetaDto Pagination { get; set; }

    // The page we are currently on
    [ObservableProperty] public partial FlightQueryDto Query { get; set; }
    [ObservableProperty] public partial bool ShowFlightSearch { get; set; }

    private void RegisterListeners(CompositeDisposable disposable)
    {
        // WhenAnyValue emits the current AirlineConfig at once and again on each change, and
        // SelectMany starts a separate async load for each value. A null config is skipped.
        this.WhenAnyValue(o => o._appConfig.AirlineConfig)
            .SelectMany(async o =>
            {
                if (o == null) return Unit.Default;

                BidsOnly = o.BidsOnly;
                // ShowFlightSearch is always the inverse of BidsOnly, so the manual search form is
                // hidden while the airline runs bids-only.
                ShowFlightSearch = !o.BidsOnly;

                await FindFlights(new FlightQueryDto
                {
                    GetBids = BidsOnly
                });

                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);
    }


    [RelayCommand]
    private async Task LoadFlight(Flight flight)
    {
        Log.Information("Flight selected: {Flight}", flight.Ident);

        // For bids, subfleets are not returned in flight.
        // For manual flights, the subfleets may not be filled in
        // Fetch the extra
        if (flight.Subfleets == null || flight.Subfleets.Count == 0)
        {
            var flightResponse =
                await _garmevexClient.GetFlight(flight.RemoteId);
            // If the single-flight lookup fails, the selected flight is still loaded without
            // subfleets, so navigation to the form always happens.
            if (!flightResponse.IsSuccessful)
            {
                _appManager.LoadFlight = flight;
            }
            else
            {
                _appManager.LoadFlight = flightResponse.Content.Data;
            }
        }
        else
        {
            _appManager.LoadFlight = flight;
        }

        _uiStateService.NavigateToTab(SelectedTab.FlightForm);
    }


    [RelayCommand]
    private async Task SearchFlights()
    {
        // A new Query carries no page number, so a fresh search never inherits the page from an
        // earlier search.
        Query = new FlightQueryDto
        {
            DepartureIcao = DepartureIcao,
            ArrivalIcao = ArrivalIcao
        };

        // For operations with bids, sometimes only the bid route/time is filled in the API
        if (BidsOnly) Query.GetBids = true;

        await FindFlights(Query);
    }

    [RelayCommand]
    private async Task GetBids()
    {
        // The ICAO fields are ignored here, so bids are always listed in full.
        Query = new FlightQueryDto
        {
            GetBids = true
        };

        Log.Information("Retrieving bids");
        await FindFlights(Query);
    }

    [RelayCommand]
    private void ClearSearch()
    {
        DepartureIcao = "";
        ArrivalIcao = "";

        // With Query and Pagination null, PreviousPage and NextPage return at once until another
        // search runs.
        Query = null;
        Pagination = null;
        PageLabel = "";

        // This empties the existing collection in place, while FindFlights assigns a new one.
        Flights.Clear();
    }

    /// <summary>
    /// Callers must pass a non-null query. The bids branch changes the query it is given by setting
    /// its WithList.
    /// </summary>
    private async Task FindFlights(FlightQueryDto query)
    {
        _uiStateService.ShowProgressBox("Searching for flights...");

        // Handle bids vs flight search. 
        if (query.GetBids)
        {
            // Get bids
            query.WithList = ["subfleets"];

            // Bids carry no page data, so any paging state from an earlier search is dropped.
            Pagination = null;
            PageLabel = "";

            IApiResponse<UserBidsDto> response;
            try
            {
                response = await _garmevexClient.GetUserBids(query);
            }
            catch (SocketException e)
            {
                // On a socket failure the snackbar reports it and the method returns before
                // Flights is touched, so the previous list stays on screen.
                _uiStateService.ShowSnackbarError("Error searching",
                    $"Error searching: {e.Message}");
                _uiStateService.CloseProgressBox();
                return;
            }

            // An unsuccessful bids call shows an empty list rather than an error.
            if (!response.IsSuccessStatusCode || response.Content == null || response.Error != null)
            {
                //Cannot find bids, don't error, just return
                Flights = new ObservableCollection<Flight>();

                // A failed call may carry no Error, for example a non-success status code, in
                // which case nothing is logged.
                if (response.Error != null)
                {
                    Log.Error(response.Error, "API Error");
                    Log.Error("Response Content:\n{content}", response.Content);
                }

                _uiStateService.CloseProgressBox();
                return;
            }

            var dataContainer = response.Content;

            // Response with no bids.
            if (dataContainer == null)
            {
                Flights = new ObservableCollection<Flight>();
            }
            else
            {
                // Setup flights
                Flights = new ObservableCollection<Flight>(dataContainer.Flights);
            }
        }
        else
        {
            // Manual flight search
            var response = await _garmevexClient.GetFlightsFromAcarsApi(query);
            // Returned a bad response, eg an error in the query
            if (!response.IsSuccessStatusCode || response.Content == null)
            {
                // Don't close as this would mean we lose any previous search
                _uiStateService.CloseProgressBox();
                return;
            }

            // Create the pagination dto, so we can scroll through pages
            var dataContainer = response.Content;

            // Storing the query here is what lets the paging commands send the same filters again.
            // The bids branch never stores its query.
            Query = query;
            // A missing MetaDto is replaced with an empty one, so paging still has an object to
            // check. The label is then built from it: CurrentPage 2 of LastPage 5 gives "page
            // 2/5", and LastPage 1 gives an empty label.
            Pagination = dataContainer.MetaDto ?? new MetaDto();
            Flights = new ObservableCollection<Flight>(dataContainer.Data ?? []);
        }

        // Build the page number
        if (Pagination != null)
            PageLabel = Pagination.LastPage == 1 ? "" : $"page {Pagination.CurrentPage}/{Pagination.LastPage}";

        _uiStateService.CloseProgressBox();
    }

    [RelayCommand]
    private async Task PreviousPage()
    {
        // Short circuit, cannot keep going
        if (Query == null || Pagination == null) return;

        // Do pagination
        if (!Pagination.HasPreviousPage) return;

        // The stored Query is changed in place. From page 3 it is sent again as page 2 with the
        // same filters, and HasPreviousPage stops the count at the first page.
        Query.Page = Pagination.CurrentPage - 1;

        await FindFlights(Query);
    }

    [RelayCommand]
    private async Task NextPage()
    {
        // Short circuit, cannot keep going
        if (Query == null || Pagination == null) return;

        // Do pagination
        if (!Pagination.HasNextPage) return;

        // The stored Query is changed in place. From page 3 of 5 it becomes page 4, and
        // HasNextPage stops paging past the last page.
        Query.Page = Pagination.CurrentPage + 1;

        await FindFlights(Query);
    }
}
