/*
 * Hosts the main WPF window: it hands its controls to the navigation, snackbar, dialog and theme
 * services, then decides where the user lands once content has rendered. Bootstrap receives the
 * startup pipeline's result before rendering and parks any failure in _startupResult and
 * _errorMessageOnRender. WindowRendered reads those fields, reports the failure and clears them.
 * WindowRendered first acts on URI-style command line arguments (login, load bid, load flight),
 * then loads the pilot, offers to resume an in-progress PIREP and checks for Velopack updates
 * driven by a Replane "updates" setting. Closing the window asks for confirmation when a flight
 * session is active, then stops side services and disposes the container.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Extensions;
using Acars.Background;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Configuration.Release;
using Acars.Configuration.Replane;
using Acars.Configuration.Resources;
using Acars.Database.Interfaces;
using Acars.Domain.Updater;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Enums;
using Acars.Models.Remote;
using Acars.Models.Remote.Enums;
using Acars.Services.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Startup;
using Acars.Client.Windows.ViewComponents.Snackbar;
using Acars.Client.Windows.Views.Controls;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Localization;
using ReactiveUI;
using Replane;
using Serilog;
using BRILEVIO.Utilities;
using Wpf.Ui;
using Wpf.Ui.Abstractions;
using Wpf.Ui.Controls;
using ContentDialog = Wpf.Ui.Controls.ContentDialog;
using ContentDialogResult = Wpf.Ui.Controls.ContentDialogResult;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxResult = System.Windows.Forms.DialogResult;
using SemaphoreSlim = System.Threading.SemaphoreSlim;
using Acars.Client.Windows.Views.Components;
using Acars.Client.Windows.ViewModels;
using Velopack;
using Velopack.Logging;

namespace Acars.Client.Windows.Views;

/// <summary>
///     Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : INavigationWindow, IDisposable
{
    /// <summary>
    /// Static, so it is shared by every MainWindow instance. With a count of 1 it lets only one
    /// resume-PIREP prompt be on screen at a time; PromptForResumePirep waits on it and releases it
    /// in a finally block.
    /// </summary>
    private static readonly SemaphoreSlim SemaphoreSlim = new(1, 1);
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IAudioService _audioService;
    private readonly IConfigService _configService;
    private readonly IContentDialogService _dialogSvc;
    private readonly IStringLocalizer _localizer;
    private readonly IGarmevexClient _garmevexClient;
    private readonly IPirepRepository _pirepRepository;
    private readonly IPirepService _pirepService;
    private readonly IRealtimeManager _realtimeManager;
    private readonly IReplaneClient _replane;
    private readonly IReplaneContext _replaneContext;
    private readonly ISessionManager _sessionManager;
    private readonly ISnackbarService _snackbarService;
    private readonly IStartupPipeline _startupPipeline;
    private readonly IUIStateService _uiStateService;
    private readonly MainWindowViewModel _viewModel;
    /// <summary>
    /// Bootstrap sets this when startup failed for a reason other than a missing profile.
    /// WindowRendered shows it once and resets it to empty, the "no error" value tested with
    /// IsNullOrEmpty.
    /// </summary>
    private string _errorMessageOnRender = "";
    /// <summary>
    /// Carries a failed startup result from Bootstrap to the first render so its recovery hint can
    /// be acted on. It is set to null after handling so it is reported only once.
    /// </summary>
    private OperationResult<StartupError>? _startupResult;

    public MainWindow(IAppConfig appConfig, MainWindowViewModel viewModel, IAppManager appManager,
        IConfigService configService, IStartupPipeline startupPipeline,
        IPirepService pirepService,
        ISnackbarService snackbarService, INavigationService navigationService, IUIStateService uiStateService,
        ISessionManager sessionManager, IRealtimeManager realtimeManager, IContentDialogService contentDialogService,
        IAudioService audioService, IGarmevexClient garmevexClient, IStringLocalizer localizer,
        IPirepRepository pirepRepository, IReplaneClient replane, IReplaneContext replaneContext)
    {
        // Must run before the named XAML elements (SnackbarPresenter, AppNavigation,
        // ContentPresenter) are handed to the services below.
        InitializeComponent();

        _appConfig = appConfig;
        _configService = configService;
        _startupPipeline = startupPipeline;
        _appManager = appManager;
        _pirepService = pirepService;
        _snackbarService = snackbarService;
        _uiStateService = uiStateService;
        _sessionManager = sessionManager;
        _realtimeManager = realtimeManager;
        _audioService = audioService;

        _viewModel = viewModel;

        _garmevexClient = garmevexClient;
        _localizer = localizer;
        _pirepRepository = pirepRepository;
        _replane = replane;
        _replaneContext = replaneContext;

        // After these calls, snackbars, page navigation, theming and content dialogs requested
        // from anywhere in the app render inside this window.
        _snackbarService.SetSnackbarPresenter(SnackbarPresenter);
        navigationService.SetNavigationControl(AppNavigation);
        ThemeManagerProxy.Current.SetWindow(this);
        contentDialogService.SetDialogHost(ContentPresenter);
        // Only the concrete UIStateService receives the presenter; any other IUIStateService
        // implementation is left without it.
        if (uiStateService is Services.UIStateService uiState) uiState.ContentPresenter = ContentPresenter;
        _dialogSvc = contentDialogService;

        DataContext = viewModel;
    }

    public INavigationView GetNavigation()
    {
        return AppNavigation;
    }

    public bool Navigate(Type pageType)
    {
        return AppNavigation.Navigate(pageType, null);
    }

    public void SetServiceProvider(IServiceProvider serviceProvider)
    {
        AppNavigation.SetServiceProvider(serviceProvider);
    }

    public void SetPageService(INavigationViewPageProvider pageService)
    {
        //Ignore - depreciated
    }

    public void ShowWindow()
    {
        Show();
    }

    public void CloseWindow()
    {
        Close();
    }

    /// <summary>
    /// Activate alone does not restore a minimized or hidden window, so the window is shown and set
    /// to Normal first.
    /// </summary>
    public void BringToForeground()
    {
        if (WindowState == WindowState.Minimized || Visibility == Visibility.Hidden)
        {
            Show();
            WindowState = WindowState.Normal;
        }

        Activate();
        // Switching Topmost on and straight off raises the window above others without leaving it
        // pinned on top.
        Topmost = true;
        Topmost = false;
        Focus();
    }

    public void Dispose()
    {
        Dispose(true);
    }

    /// <summary>
    /// An async void event handler has no caller to receive exceptions, so everything thrown by
    /// WindowRendered is caught and logged here. This includes the HTTP error LoadBid throws.
    /// </summary>
    private async void WindowContentRendered(object? sender, EventArgs e)
    {
        try
        {
            await WindowRendered();
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Error while loading window content");
        }
    }

    /// <summary>
    /// The steps run in a fixed order. Arguments are handled first because their result decides
    /// whether the running-PIREP check runs. Stored startup failures come next, then the profile
    /// check, pilot loading, the render error and finally the resume check.
    /// </summary>
    private async Task WindowRendered()
    {
        //Handle command line arguments first
        var hadArguments = await ParseArguments(Environment.GetCommandLineArgs());

        //Handle any errors that need showing
        if (_startupResult is OperationResult<StartupError>.Fail f)
        {
            var error = f.Error;
            _uiStateService.ShowSnackbarError("Error loading", error.Message);

            // Every recovery kind listed sends the user to Settings. Only NavigateToSettings also
            // forces an update check, which runs even when updates are disabled remotely. Recovery
            // values not listed here get only the snackbar.
            switch (error.Recovery)
            {
                case StartupRecovery.NavigateToSettings:
                    _uiStateService.NavigateToTab(SelectedTab.Settings);
                    await CheckForUpdate(true);
                    break;
                case StartupRecovery.ContactAdmin:
                case StartupRecovery.CheckForUpdate:
                case StartupRecovery.RetryStartup:
                    _uiStateService.NavigateToTab(SelectedTab.Settings);
                    break;
            }

            _startupResult = null;
        }

        //Proceed with post-load checks
        if (_appConfig.Profile == null)
        {
            _uiStateService.NavigateToTab(SelectedTab.Settings);
            CheckForUpdate();
            return;
        }

        // The pilot is fetched only when an airline config exists and free flights are enabled. A
        // failed or empty response leaves _appManager.User unchanged. Setting User is what the
        // listener in RegisterListeners observes to subscribe to presence.
        if (_appConfig.AirlineConfig != null && !_appConfig.AirlineConfig.DisableFreeFlights)
            try
            {
                var userResponse = await _garmevexClient.GetUserWithSubfleets(_appConfig.Profile);
                if (userResponse.IsSuccessStatusCode && userResponse.Content?.Data is { } user)
                {
                    _appManager.AddDisplayLog(LogType.Info, $"Loaded pilot {user.Name}");
                    _appManager.User = user;
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Error loading user with subfleets");
            }

        // A stored startup error is shown once and cleared, and the progress box is closed. An
        // unforced update check is then awaited. Every later step, including the script download,
        // is skipped.
        if (!string.IsNullOrEmpty(_errorMessageOnRender))
        {
            _snackbarService.ShowError("Error Loading", _errorMessageOnRender);
            _uiStateService.NavigateToTab(SelectedTab.Settings);
            _errorMessageOnRender = "";
            _uiStateService.CloseProgressBox();
            await CheckForUpdate();
            return;
        }

        if (!hadArguments)
        {
            //We can only have a single session, so disable the check for running pirep when we're already in a session
            if (!await CheckForRunningPirep())
            {
                CheckForUpdate();
                _uiStateService.NavigateToTab(SelectedTab.Dashboard);
            }
        }

        // Only this fall-through path closes the progress box and starts the background
        // airline-script download; the early returns above skip both.
        _uiStateService.CloseProgressBox();
        //There is no need to delay this to user startup
        new BackgroundDownloadAirlineScripts(_appConfig, _configService).Start();
    }

    /// <summary>
    ///     If the arguments are in the URI format, parse them and act on them
    /// </summary>
    /// <returns>bool, if arguments were passed in</returns>
    public async Task<bool> ParseArguments(string[] args)
    {
        // Arguments are ignored entirely while a session is active. Returning false makes
        // WindowRendered treat the start as one without arguments.
        if (_appManager.Session != null)
        {
            Log.Information("Flight already in session, aborting loading {@args}", args);
            return false;
        }

        var appArgs = AppArgs.ParseUriArgs(args);

        // Only the three recognised actions return true; None and any other value return false.
        switch (appArgs.Action)
        {
            case AppArgs.AppAction.LogIn:
            {
                Log.Information("Got login arg, logging in");
                // The profile is built from the URI's domain and API key, saved, and then the
                // startup pipeline runs again. Success goes to the Dashboard. Failure goes to
                // Settings, with the snackbar suppressed for NoProfile. Either way the method
                // reports that arguments were handled.
                var profile = new Profile { Url = appArgs.Domain, ApiKey = appArgs.ApiKey };
                await _appConfig.SaveProfile(profile, true);
                var result = await _startupPipeline.RunAsync(profile);
                result.Match(
                    onSuccess: _ => { _uiStateService.NavigateToTab(SelectedTab.Dashboard); },
                    onFail: fail =>
                    {
                        if (fail.Error.Kind != StartupErrorKind.NoProfile)
                            _uiStateService.ShowSnackbarError("Error loading", fail.Error.Message);

                        _uiStateService.NavigateToTab(SelectedTab.Settings);
                    });
                return true;
            }
            case AppArgs.AppAction.LoadBid:
            {
                Log.Information("Got bid id arg {bidId}, loading bid", appArgs.BidId);
                // A bid that is not found still leads to the FlightForm tab. A non-success HTTP
                // status throws from LoadBid and skips the navigation.
                await LoadBid(appArgs.BidId, true);
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                return true;
            }
            case AppArgs.AppAction.LoadFlight:
            {
                Log.Information("Got flight id arg of {flightId}, loading flight", appArgs.FlightId);
                await LoadFlight(appArgs.FlightId, true);
                _uiStateService.NavigateToTab(SelectedTab.FlightForm);
                return true;
            }
            case AppArgs.AppAction.None:
            default:
                return false;
        }
    }

    /// <summary>
    /// Forwards the selected navigation item to the view model's tab-changed command.
    /// </summary>
    private void AppNavigation_OnSelectionChanged(NavigationView sender, RoutedEventArgs args) =>
        _viewModel.TabChangedCommand.Execute(sender.SelectedItem);

    private void WindowLoadedEvent(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Must be called before content renders for the stored error to be shown. Success only
    /// registers the presence listener. NoProfile just makes Settings the startup tab and records
    /// no error message. Any other failure is kept for WindowRendered.
    /// </summary>
    public void Bootstrap(OperationResult<StartupError> startupResult)
    {
        startupResult.Match(
            onSuccess: _ => { RegisterListeners(); },
            onFail: fail =>
            {
                if (fail.Error.Kind == StartupErrorKind.NoProfile)
                {
                    _appManager.StartupTab = SelectedTab.Settings;
                    return;
                }

                _errorMessageOnRender = fail.Error.Message;
                _startupResult = startupResult;
            });
    }

    //Register and run once to init any handlers
    private void RegisterListeners()
    {
        // WhenAnyValue emits the current User on subscription and again on each change. Each
        // emission starts SubscribeToPresence, and Select returns that Task without awaiting it.
        this.WhenAnyValue(x => x._appManager.User)
            .Select(async _ => { await SubscribeToPresence(); })
            .Subscribe();
    }

    /// <summary>
    /// Runs once the window handle exists, before the window is shown. If either Settings or
    /// AirlineConfig is missing, the System theme with an empty primary colour is used.
    /// </summary>
    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        if (_appConfig is { Settings: not null, AirlineConfig: not null })
            _viewModel.UpdateAppTheme(_appConfig.Settings.UserTheme, _appConfig.AirlineConfig.PrimaryThemeColor);
        else
            _viewModel.UpdateAppTheme(UserTheme.System, "");
    }

    /// <summary>
    /// Needs both a profile and a loaded user, so an emission made before the user is loaded does
    /// nothing.
    /// </summary>
    private async Task SubscribeToPresence()
    {
        if (_appConfig.Profile == null) return;
        if (_appManager.User is { } user) await _realtimeManager.Subscribe(user, _appConfig.Profile);
    }

    /// <summary>
    /// A non-success status throws the response's error. A success without data shows a "Bid not
    /// found" snackbar and returns. Otherwise the bid's flight becomes _appManager.LoadFlight, and
    /// the AcarsForm page opens when changeToForm is set.
    /// </summary>
    private async Task LoadBid(string bidId, bool changeToForm = false)
    {
        var bidResponse = await _garmevexClient.GetBid(bidId);
        if (!bidResponse.IsSuccessStatusCode) throw bidResponse.Error;

        var bid = bidResponse.Content?.Data;
        if (bid == null)
        {
            Log.Information("Could not find data for bid, id={BidId}", bidId);
            _uiStateService.ShowSnackbarError("Bid not found", $"Bid {bidId} could not be found");
            return;
        }

        Log.Information("Flight found for bid, loading {FlightRemoteId}", bid.Flight.RemoteId);

        _appManager.LoadFlight = bid.Flight;

        if (changeToForm)
            Navigate(typeof(AcarsForm));
    }

    /// <summary>
    /// Unlike LoadBid, a failed response is not thrown: the API error message is only logged, and
    /// the user sees a "Flight not found" snackbar. Empty data gets the same snackbar.
    /// </summary>
    private async Task LoadFlight(string flightId, bool changeToForm = false)
    {
        var flightResponse = await _garmevexClient.GetFlight(flightId);
        if (!flightResponse.IsSuccessful)
        {
            var msg = flightResponse.Error.GetApiError();
            Log.Information("Could not find flight, id={flightId}, err={error}", flightId, msg.Message);
            _uiStateService.ShowSnackbarError(LanguageStrings.Flight_not_found,
                $"Flight {flightId} could not be found");
            return;
        }

        var flight = flightResponse.Content.Data;
        if (flight == null)
        {
            _uiStateService.ShowSnackbarError(LanguageStrings.Flight_not_found,
                $"Flight {flightId} could not be found");
            return;
        }

        Log.Information("Flight found for id, loading {id}", flight.RemoteId);
        _appManager.LoadFlight = flight;

        if (changeToForm)
            Navigate(typeof(AcarsForm));
    }

    /// <summary>
    /// Returns true only when the user resumes. With no local PIREP it returns false. If the remote
    /// PIREP is missing, or its status is neither InProgress nor Paused (for example Completed),
    /// the local copy is deleted and false is returned. Otherwise a local PIREP that is not
    /// Cancelled or Filed triggers the resume prompt.
    /// </summary>
    private async Task<bool> CheckForRunningPirep()
    {
        var lastPirep = await _pirepService.LoadLastPirep();

        if (lastPirep == null)
            return false;

        Log.Information("Checking PIREP status, id={id}, state={state}", lastPirep.Id, lastPirep.State.ToStringFast());

        var remotePirep = await _pirepService.GetPirepFromApi(lastPirep.RemoteId);

        if (remotePirep == null)
        {
            Log.Information("{0}", LanguageStrings.Remote_PIREP_Not_Found);
            _uiStateService.ShowSnackbarError(LanguageStrings.PIREP_Invalid,
                $"{LanguageStrings.Remote_PIREP_Not_Found}");
            await _pirepService.Delete(lastPirep);
            _uiStateService.NavigateToTab(SelectedTab.Dashboard);
            return false;
        }

        if (remotePirep.PirepStatus is not PirepStatus.InProgress and not PirepStatus.Paused)
        {
            Log.Information("Remote PIREP state={state}, removing locally", remotePirep.PirepStatus);
            await _pirepService.Delete(lastPirep);
            _uiStateService.NavigateToTab(SelectedTab.Dashboard);
            return false;
        }

        if (lastPirep.State is not PirepState.Cancelled and not PirepState.Filed)
        {
            Log.Information("PIREP not marked as cancelled, prompting resume");
            // Before prompting, the app switches to the Dashboard, plays a chime if audio
            // notifications are on and brings the window forward so the dialog is seen.
            _uiStateService.NavigateToTab(SelectedTab.Dashboard);
            if (_appConfig.Settings.AudioNotifications)
                _audioService.PlayAppNotification(NotificationAudioFiles.Notification_HiLowChime);
            BringToForeground();

            if (await PromptForResumePirep(lastPirep))
            {
                await _sessionManager.ResumePirep(lastPirep);
                return true;
            }
        }
        else
        {
            Log.Information("Last PIREP was marked as CANCELLED or FILED already");
        }
        // Reached when the user declines, or when the local PIREP is already Cancelled or Filed
        // while the remote one is still active. A Session is built around the local PIREP to pass
        // to CancelSession, then the app's session is cleared.
        await _sessionManager.CancelSession(new Session(_pirepRepository, lastPirep));
        _appManager.Session = null;

        _uiStateService.NavigateToTab(SelectedTab.Dashboard);
        return false;
    }

    /// <summary>
    /// Reads the "updates" config from Replane for the current context and falls back to
    /// UpdatesConfig.Default when it returns null. force bypasses the Enabled flag and changes the
    /// dialog title and closing rules. promptForDowngrade becomes AllowVersionDowngrade.
    /// </summary>
    public async Task CheckForUpdate(bool force = false, bool promptForDowngrade = false)
    {
        var updatesConfig = _replane.Get<UpdatesConfig>(
            "updates", _replaneContext.BuildContext(), UpdatesConfig.Default) ?? UpdatesConfig.Default;

        if (!updatesConfig.Enabled && !force)
        {
            Log.Information("Update check disabled, skipping");
            return;
        }

        Log.Information("Checking for new version");

        // The locator needs the running executable's path and process id. Its install log is
        // written to install.log in the logs directory.
        var process = Process.GetCurrentProcess();
        var exeName = process.MainModule?.FileName ?? throw new InvalidOperationException(
            "Could not determine process path, please construct IVelopackLocator manually.");
        var pid = (uint)process.Id;
        var logger = new FileVelopackLogger(Files.LogsDirectory / "install.log", pid);

        var locator = new CustomVelopackLocator(exeName, pid, logger);

        // Alpha and Beta builds always use their built-in channel; any other build follows the
        // user's ReleaseChannel setting. Example: a non-prerelease build with the setting Beta
        // checks Beta, while an Alpha build with any setting checks Alpha.
        var channel = AppVersions.Channel is not (ReleaseChannel.Alpha or ReleaseChannel.Beta)
            ? _appConfig.Settings.ReleaseChannel
            : AppVersions.Channel;

        var mgr = new UpdateManager(updatesConfig.OriginUrl, new UpdateOptions
        {
            ExplicitChannel = channel.ToStringFast(),
            AllowVersionDowngrade = promptForDowngrade
        }, locator);

        UpdateInfo? newVersion = null;

        // A failed check is logged and leaves newVersion null, so the method returns at the next
        // check without showing anything.
        try
        {
            newVersion = await mgr.CheckForUpdatesAsync();
            if (newVersion == null)
            {
                Log.Information("No new version available");
                return;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error with updating: {Message}", ex.Message);
        }

        if (newVersion == null) return;

        // A forced check shows the plain "Update" title; otherwise the Update_Available text is
        // formatted with the target version. The target release's markdown notes are the dialog
        // content.
        var dialog = new ContentDialog
        {
            Title = force ? _localizer["Update"] : string.Format(_localizer["Update_Available"]!, newVersion.TargetFullRelease.Version),
            Content = newVersion.TargetFullRelease.NotesMarkdown,
            PrimaryButtonText = _localizer["Update"],
            CloseButtonText = _localizer["Dialog_Not_Now"],
            IsSecondaryButtonEnabled = false,
            DefaultButton = ContentDialogButton.Primary,
            DialogHostEx = ContentPresenter
        };

        // When forced, a close attempt that would end with ContentDialogResult.None is cancelled,
        // so the dialog stays open until the user gives another result.
        dialog.Closing += (_, args) =>
        {
            if (force && args.Result == ContentDialogResult.None)
                args.Cancel = true;
        };

        var dialogResult = await dialog.ShowAsync();

        if (dialogResult != ContentDialogResult.Primary)
            return;

        // The progress box text is replaced on each callback with the percentage, for example
        // "42%". The current command line arguments are passed to the restart. The finally block
        // closes the box whether the download or apply succeeds or throws.
        _uiStateService.ShowProgressBox(LanguageStrings.Downloading_updates);
        try
        {
            await mgr.DownloadUpdatesAsync(newVersion, progress => { _uiStateService.ShowProgressBox($"{progress}%"); });
            mgr.ApplyUpdatesAndRestart(newVersion, Environment.GetCommandLineArgs());
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Error updating");
        }
        finally
        {
            _uiStateService.CloseProgressBox();
        }
    }

    /// <summary>
    /// Asks only when the ConfirmExit setting is on and a session exists; only Yes quits. The
    /// WinForms MessageBox blocks until answered, so the Closing handler can use the answer
    /// synchronously.
    /// </summary>
    public bool ConfirmExit()
    {
        bool shouldQuit;

        if (_appConfig.AppSettings.App.ConfirmExit && _appManager.Session != null)
        {
            var result = MessageBox.Show($"{_localizer["ConfirmExit_You_have_an_active_flight"]}",
                $"{_localizer["ConfirmExit_Cancel_Flight_and_Exit_"]}",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            shouldQuit = result == MessageBoxResult.Yes;
        }
        else
        {
            shouldQuit = true;
        }

        return shouldQuit;
    }

    /// <summary>
    /// Window state is saved first, even if the exit is then cancelled. If the confirmation throws,
    /// shouldQuit stays true and closing goes ahead. Each shutdown step has its own try, so a
    /// failure stopping Discord or the data window does not stop container disposal.
    /// </summary>
    private void MainWindow_WindowClosing(object sender, CancelEventArgs e)
    {
        WindowStatePersistence.Tracker.PersistAll();

        var shouldQuit = true;

        try
        {
            shouldQuit = ConfirmExit();
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Error confirming exit dialog");
        }

        if (!shouldQuit)
        {
            e.Cancel = true;
            return;
        }

        try
        {
            _uiStateService.CloseDataWindow();
            _appManager.DiscordClient?.Stop();
        }
        catch
        {
            // ignored
        }

        try
        {
            ContainerLocator.Container.Dispose();
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// The dialog text is formatted with the PIREP's departure and arrival ICAO codes. Only the
    /// primary (Yes) button returns true. Releasing in finally keeps later prompts from blocking
    /// even if the dialog throws.
    /// </summary>
    private async Task<bool> PromptForResumePirep(Pirep pirep)
    {
        await SemaphoreSlim.WaitAsync();
        try
        {
            var content = string.Format(_localizer["Resume_Flight_Description"]!, pirep.DepartureIcao,
                pirep.ArrivalIcao);
            var dialog = new ContentDialog
            {
                Title = _localizer["Resume_Flight_Title"],
                Content = content,
                PrimaryButtonText = _localizer["Dialog_Yes"],
                IsSecondaryButtonEnabled = false,
                CloseButtonText = _localizer["Dialog_No"],
                DefaultButton = ContentDialogButton.Primary
            };

            if (await _dialogSvc.ShowAsync(dialog, CancellationToken.None) == ContentDialogResult.Primary)
            {
                Log.Information("Selected resume for PIREP");
                return true;
            }

            Log.Information("Selected cancel for PIREP");
            return false;
        }
        finally
        {
            SemaphoreSlim.Release();
        }
    }

    private void WindowVisibiltyChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
    }

    private void Dispose(bool disposing)
    {
    }
}
