/*
 * Holds the main window's shared UI state as observable properties and turns requests from other
 * services into snackbars, dialogs, the progress overlay, tab navigation and the data window.
 * Setting CurrentActionButton or CurrentTab triggers SetActionButton or NavigateToTab through the
 * reactive listeners wired in the constructor. Navigation, action button, culture, progress and
 * dialog changes are marshalled onto the main thread through DispatcherHelper, so callers may
 * invoke them from background threads.
 */
using Acars.Client.Windows.ViewComponents.Snackbar;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Client.Windows.Views;
using Acars.Client.Windows.Views.Controls;
using Acars.Models.Enums;
using Acars.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using DryIoc;
using Microsoft.Extensions.Localization;
using ReactiveUI;
using Serilog;
using System;
using System.Reactive.Linq;
using System.Windows.Media;
using BRILEVIO.Utilities;
using Wpf.Ui;
using Wpf.Ui.Controls;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;

namespace Acars.Client.Windows.Services;

public partial class UIStateService : ObservableObject, IUIStateService
{
    private readonly IStringLocalizer _localizer;
    private readonly INavigationService _navigationService;

    private readonly ISnackbarService _snackbarSvc;
    /// <summary>
    /// Single live instance of the data window; cleared when the window closes so the next
    /// OpenDataWindow creates a new one.
    /// </summary>
    private DataWindow _dataWindow;

    [ObservableProperty] private Color? _appThemeColor;
    [ObservableProperty] private ContentDialogHost _contentPresenter;
    [ObservableProperty] private string _actionButtonText;
    [ObservableProperty] private Brush _titleBarForegroundColor;

    [ObservableProperty] private bool _bottomBarVisible = false;
    [ObservableProperty] private bool _cancelButtonVisible = false;
    [ObservableProperty] private int _actionButtonIcon;

    [ObservableProperty] private ActionButton _currentActionButton = ActionButton.StartFlight;

    [ObservableProperty] private SelectedTab _currentTab;
    [ObservableProperty] private string _progressBarText = "";
    [ObservableProperty] private bool _progressBarVisible = false;

    public UIStateService(INavigationService navigationService, ISnackbarService snackbarService,
        IStringLocalizer localizer)
    {
        _navigationService = navigationService;
        _snackbarSvc = snackbarService;
        _localizer = localizer;
        TitleBarForegroundColor = new SolidColorBrush(Colors.White);

        RegisterListeners();
    }

    public void SetCurrentCulture(string culture)
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            // A null or empty culture falls back to en-US.
            if (string.IsNullOrEmpty(culture))
                culture = "en-US";
            Locales.ChangeLocale(culture);
        });
    }

    public void ShowSnackbarError(string title, string error, string details = "")
    {
        // Errors and successes close the progress overlay first; warnings leave it showing.
        CloseProgressBox();

        _snackbarSvc.ShowError(title, error, details);
    }

    public void ShowSnackbarWarning(string title, string message)
    {
        _snackbarSvc.ShowWarning(title, message);
    }

    public void ShowSnackbarSuccess(string title, string message)
    {
        CloseProgressBox();
        _snackbarSvc.ShowSuccess(title, message);
    }

    public void OpenDataWindow()
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            if (_dataWindow == null)
            {
                // The view model comes from the DryIoc container only when a new window is built.
                var dataWindowViewModel = ContainerLocator.Container.Resolve<DataWindowViewModel>();
                _dataWindow = new DataWindow(dataWindowViewModel);
                _dataWindow.Closed += (_, _) => { _dataWindow = null; };
                _dataWindow?.Show();
            }
            else
            {
                // An already open window is shown and brought to the front instead of creating
                // another.
                _dataWindow?.Show();
                _dataWindow?.Activate();
            }
        });
    }

    public void CloseDataWindow()
    {
        // Calls Close directly, not through the dispatcher, so it must run on the window's thread.
        _dataWindow?.Close();
    }

    public void NavigateToTab(SelectedTab tab)
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            // None leaves the current page and bottom bar as they are.
            if (tab == SelectedTab.None)
                return;

            INavigationView instance;

            try
            {
                instance = _navigationService.GetNavigationControl();
            }
            catch (ArgumentNullException)
            {
                // An ArgumentNullException from GetNavigationControl is taken as no navigation
                // control yet and only logged at verbose level.
                Log.Verbose("Unknown navigateTo state: {state}", tab);
                return;
            }

            // Tabs outside these eight, apart from None, throw ArgumentOutOfRangeException inside
            // the dispatched action.
            instance.Navigate(
                tab switch
                {
                    SelectedTab.FlightForm => typeof(AcarsForm),
                    SelectedTab.Map => typeof(LiveFlight),
                    SelectedTab.Search => typeof(FlightSearch),
                    SelectedTab.Briefing => typeof(Briefing),
                    SelectedTab.Summary => typeof(Summary),
                    SelectedTab.Settings => typeof(Settings),
                    SelectedTab.Dashboard => typeof(Dashboard),
                    SelectedTab.Messages => typeof(Messages),
                    _ => throw new ArgumentOutOfRangeException(nameof(tab), tab, null)
                }
            );

            // Only the form, briefing and summary pages show the bottom bar; Messages keeps
            // whatever visibility was set before.
            BottomBarVisible = tab switch
            {
                SelectedTab.FlightForm => true,
                SelectedTab.Map => false,
                SelectedTab.Search => false,
                SelectedTab.Briefing => true,
                SelectedTab.Summary => true,
                SelectedTab.Settings => false,
                SelectedTab.Dashboard => false,
                _ => BottomBarVisible
            };
        });
    }

    public void SetActionButton(ActionButton action)
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            // Unknown actions get the start-flight caption here, unlike ActionButtonText, which
            // returns an empty string.
            ActionButtonText = action switch
            {
                ActionButton.StartFlight => Locales.GetLocalizedString("Action_StartFlight"),
                ActionButton.EndFlight => Locales.GetLocalizedString("Action_EndFlight"),
                ActionButton.CancelFlight => Locales.GetLocalizedString("Action_CancelFlight"),
                ActionButton.File => Locales.GetLocalizedString("Action_FileFlight"),
                _ => Locales.GetLocalizedString("Action_StartFlight")
            };

            // Icon values are numeric codes; unmapped actions get 0.
            ActionButtonIcon = action switch
            {
                ActionButton.StartFlight => 61715,
                ActionButton.EndFlight => 57583,
                ActionButton.CancelFlight => 58173,
                ActionButton.File => 63131,
                _ => 0
            };

            // Reads CurrentActionButton, not the action argument: the cancel button shows for
            // EndFlight or File and is hidden otherwise.
            CancelButtonVisible = CurrentActionButton switch
            {
                ActionButton.EndFlight or ActionButton.File => true,
                _ => false
            };
        });
    }

    private void RegisterListeners()
    {
        // Do invokes SetActionButton for each emitted value; the handler itself moves the work to
        // the main thread.
        this.WhenAnyValueUnsafe(x => x.CurrentActionButton)
            .Do(SetActionButton)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe();

        // Null values are filtered out before NavigateToTab, which also ignores SelectedTab.None.
        this.WhenAnyValueUnsafe(x => x.CurrentTab)
            .WhereNotNull()
            .Do(NavigateToTab)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe();
    }

    public void CloseAllOverlays()
    {
        CloseProgressBox();
        _snackbarSvc.Close();
    }

    public void ShowProgressBox(string message = "")
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            // Clears the snackbar and any previous progress state before showing the new message;
            // a null message becomes empty.
            CloseAllOverlays();
            ProgressBarVisible = true;
            ProgressBarText = message ?? "";
        });
    }

    public void CloseProgressBox()
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            // Hides the overlay and resets its text so a later ShowProgressBox starts from empty.
            ProgressBarVisible = false;
            ProgressBarText = "";
        });
    }

    public System.Threading.Tasks.Task ShowErrorMessage(string message)
    {
        Log.Error("Error: {message}", message);
        DispatcherHelper.RunOnMainThread(() =>
        {
            CloseProgressBox();
            // The dialog is placed in whatever host ContentPresenter holds at the time it is
            // built.
            var dialog = new ContentDialog
            {
                Title = "Error",
                Content = message,
                CloseButtonText = "Close",
                CloseButtonAppearance = ControlAppearance.Secondary,
                DialogHostEx = ContentPresenter
            };

            // ShowAsync is not awaited, so the dispatched action and this method return before the
            // user closes the dialog.
            dialog.ShowAsync();
        });

        // Returns an already completed task; callers awaiting it do not wait for the dialog to
        // appear or close.
        return System.Threading.Tasks.Task.CompletedTask;
    }

    public void Notify(string title, string message, ControlAppearance? appearance = null, IconElement icon = null)
    {
        Log.Information("UI Notify: {title} - {message}", title, message);
        // Defaults to Primary appearance and a three-second display.
        _snackbarSvc.Show(title, message, appearance ?? ControlAppearance.Primary, icon,
            TimeSpan.FromSeconds(3), "");
    }
}
