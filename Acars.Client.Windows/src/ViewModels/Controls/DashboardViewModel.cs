/*
 * Keeps the dashboard's user and latest news item in step with app state while the view is active.
 * On activation it copies each non-null user from the app manager into User. Each time the config
 * profile becomes non-null, it fetches news on the main thread. Both subscriptions are disposed on
 * deactivation.
 */
using Acars.ApiClient.Clients;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Models.Remote;
using Acars.Managers.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using Serilog;
using Acars.Client.Windows.Extensions;

namespace Acars.Client.Windows.ViewModels.Controls;


public partial class DashboardViewModel : ObservableRecipient, IActivatableViewModel
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IGarmevexClient _garmevexClient;

    public System.Windows.Media.Color WebViewBackgroundColor = System.Windows.Media.Colors.Transparent;


    public ViewModelActivator Activator { get; } = new();

    public DashboardViewModel(IAppConfig appConfig, IAppManager appManager, IGarmevexClient garmevexClient)
    {
        this._appConfig = appConfig;
        this._appManager = appManager;
        this._garmevexClient = garmevexClient;

        // The subscriptions exist only while activated, so nothing updates the properties while
        // the view is inactive.
        this.WhenActivated(RegisterEvents);
    }

    [ObservableProperty]
    public partial News? News { get; set; }

    [ObservableProperty]
    public partial string NewsBody { get; set; } = "-";

    [ObservableProperty]
    public partial User? User { get; set; }

    private void RegisterEvents(CompositeDisposable disposables)
    {
        // User stuff
        this.WhenAnyValue(static x => x._appManager.User)
            .WhereNotNull()
            .Subscribe(user => { User = user; })
            .DisposeWith(disposables);

        // Profile stuff
        this.WhenAnyValue(static x => x._appConfig.Profile)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async _ =>
            {
                await LoadNews();
                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposables);
    }


    public async Task LoadNews()
    {
        // A limit of 1 means at most one item comes back, and only that first item is used.
        var response = await _garmevexClient.GetNews(new PaginationParams { Limit = 1 }, null);
        if (!response.IsSuccessStatusCode)
        {
            // On failure the method returns early, so News keeps whatever it held before.
            Log.Error("Error loading news: {error}", response.Error);
            return;
        }

        var newsList = response.Content?.Data;
        // A null or empty list also leaves the previous News in place rather than clearing it.
        if (newsList is null or { Count: 0 })
        {
            return;
        }

        News = newsList.First();
    }
}
