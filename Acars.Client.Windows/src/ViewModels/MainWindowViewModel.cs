/*
 * Drives the main window's navigation shell. It builds the top and footer navigation items and
 * keeps the action button, unread-message badge, title, accent colour and always-on-top flag in
 * step with configuration, user, session and realtime state. On activation, RegisterListeners
 * attaches observers to the config, app manager, UI state service and realtime manager, and they
 * are disposed with the activation. Pirep state changes insert or remove the Summary and Cancel
 * items just above the action-button separator and set the UI state's current action button. Each
 * change of that button rewrites the ActionButton item, and pressing the button runs the start,
 * cancel, end or file step that matches it. Items are found by Name, so updates only find them
 * once BuildTopNav has run with a non-null profile.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Acars.Client.Windows.Utils;
using Acars.Configuration.Interfaces;
using Acars.Models.Client.Enums;
using Acars.Models.Enums;
using Acars.Models.Remote;
using Acars.Realtime.Events;
using Acars.Services.Interfaces;
using Acars.SimClient.Events;
using MessagePipe;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using Serilog;
using Wpf.Ui;
using Wpf.Ui.Controls;
using Acars.Client.Windows.Views.Components;
using Acars.Client.Windows.Views.Controls;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Microsoft.Extensions.Localization;
using InfoBadge = Wpf.Ui.Controls.InfoBadge;
using MenuItem = Wpf.Ui.Controls.MenuItem;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;
using Brush = System.Windows.Media.Brush;
using Control = System.Windows.Controls.Control;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using System.Diagnostics.CodeAnalysis;
using Acars.Configuration;
using Acars.Updates;
using Acars.Client.Windows.ViewComponents.Snackbar;
using ISnackbarService = Acars.Client.Windows.ViewComponents.Snackbar.ISnackbarService;

namespace Acars.Client.Windows.ViewModels;

public partial class MainWindowViewModel : ObservableRecipient, IActivatableViewModel
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IAudioService _audioService;
    private readonly IContentDialogService _dialogSvc;
    private readonly IStringLocalizer _localizer;
    private readonly INavigationService _navSvc;
    private readonly IRealtimeManager _realtimeManager;
    private readonly IServiceProvider _serviceProvider;
    private readonly ISessionManager _sessionManager;
    private readonly ISnackbarService _snackbarService;
    private readonly IAsyncSubscriber<SessionStateChangedEvent> _stateChangeSubscriber;
    public ViewModelActivator Activator { get; } = new();
    /// <summary>
    /// Time of the last accepted StartFlight press. It starts at MinValue so the very first press
    /// always passes the two-second double-click check in ActionButtonPressed.
    /// </summary>
    private DateTimeOffset _startFlightClickTime = DateTimeOffset.MinValue;

    public MainWindowViewModel(
        IAppConfig appConfig,
        IAppManager appManager,
        INavigationService navSvc,
        IContentDialogService dialogSvc,
        ISessionManager sessionManager,
        IUIStateService uiStateService,
        ISnackbarService snackbarService,
        IRealtimeManager realtimeManager,
        IAudioService audioService,
        IServiceProvider serviceProvider,
        IStringLocalizer localizer,
        IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _appConfig = appConfig;
        _appManager = appManager;
        _navSvc = navSvc;
        _dialogSvc = dialogSvc;
        _sessionManager = sessionManager;
        _snackbarService = snackbarService;
        _realtimeManager = realtimeManager;
        _audioService = audioService;
        _serviceProvider = serviceProvider;
        _localizer = localizer;
        _stateChangeSubscriber = stateChangeSubscriber;
        UiStateService = uiStateService;
        // RegisterListeners runs on every activation, and its subscriptions are disposed when the
        // view deactivates, so the bindings below live only while the window is active.
        this.WhenActivated(RegisterListeners);
    }

    #region UI Bound Properties

    public IUIStateService UiStateService { get; }

     /// <summary>
     /// Each [ObservableProperty] field makes the CommunityToolkit source generator emit a public
     /// property with change notification, and those properties are what the view binds to.
     /// </summary>
     [ObservableProperty]
     private Color? _appThemeColor;

     [ObservableProperty]
     private Brush _titleBarForegroundColor = new SolidColorBrush(Colors.White);

     [ObservableProperty]
     private bool _actionButtonEnabled = true;

     [ObservableProperty]
     private SymbolRegular _actionButtonIcon;

     [ObservableProperty]
     private bool _alwaysOnTop;

     /// <summary>
     /// The default title stays unless a premium licence supplies a non-empty airline name.
     /// </summary>
     [ObservableProperty]
     private string _applicationTitle = "vmsACARS";

     [ObservableProperty]
     private int _contentPadding;

     [ObservableProperty]
     private bool _cancelFlightButtonEnabled;

     [ObservableProperty]
     private InfoBadge? _messageBadge;

     [ObservableProperty]
     private SymbolIcon _messageIcon = new(SymbolRegular.Mail28);

     [ObservableProperty]
     private ObservableCollection<Control> _navigationFooter = new();

     /// <summary>
     /// This collection is sometimes replaced and sometimes changed in place. Rebuilds and item
     /// removals assign a new collection, while the Summary and Cancel items are inserted into the
     /// existing one, so bindings must react to both kinds of notification.
     /// </summary>
     [ObservableProperty]
     private ObservableCollection<Control> _navigationItems = new();

     [ObservableProperty]
     private string _tabTitle;

     [ObservableProperty]
     private ObservableCollection<MenuItem> _trayMenuItems = new();

     /// <summary>
     /// Recounted from the whole message list on every collection change, never adjusted
     /// incrementally.
     /// </summary>
     [ObservableProperty]
     private int _unreadMessagesCount;

     [ObservableProperty]
     private bool _validLicense = true;

     [ObservableProperty]
     private bool _navigationEnabled = true;
    
    #endregion
    #region Navigation Start

    /// <summary>
    /// WhenAnyValue emits the current value as soon as it subscribes, so every observer below also
    /// applies the initial state on activation. Each result that touches controls is marshalled to
    /// the main thread first.
    /// </summary>
    protected void RegisterListeners(CompositeDisposable disposable)
    {
        this.WhenAnyValue(x => x._appConfig.Profile)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Do(profile =>
            {
                // A null profile disables navigation, and BuildTopNav then returns early, leaving
                // NavigationItems as they were. BuildBottomNav still rebuilds the footer.
                NavigationEnabled = profile != null;
                BuildTopNav();
                BuildBottomNav();

                // BuildBottomNav creates the User item without content or icon, so it has to be
                // filled here after every rebuild.
                if (_appManager.User != null) AddUserToBottomBar(_appManager.User);
            })
            .Subscribe()
            .DisposeWith(disposable);

        this.WhenAnyValue(x => x._appConfig.Settings.AlwaysOnTop)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Do(value => AlwaysOnTop = value)
            .Subscribe()
            .DisposeWith(disposable);
        
        
        // The chained path resubscribes when Session or Pirep is replaced, so a new session's
        // state is picked up too. UpdateOnPirepStateChange edits controls, hence the main-thread
        // hop.
        this.WhenAnyValue(x => x._appManager.Session.Pirep.State)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(UpdateOnPirepStateChange)
            .DisposeWith(disposable);
        
        
        this.WhenAnyValue(x => x.UiStateService.CurrentActionButton)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(_ =>
            {
                // Do ui updates here
                TopNavUpdateActionButton();
                // Refreshes the user item's content, icon and command whenever the action button
                // changes.
                if (_appManager.User != null) AddUserToBottomBar(_appManager.User);
            })
            .DisposeWith(disposable);

        
        this.WhenAnyValue(x => x._appConfig.AirlineConfig)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(airlineConfig =>
            {
                // Without a premium licence the title is left untouched. With one, an empty
                // airline name falls back to the default title.
                if (_appConfig.License is not { Premium: true }) return;
                ApplicationTitle = string.IsNullOrEmpty(airlineConfig.AirlineName) ? "vmsACARS" : airlineConfig.AirlineName;
            })
            .DisposeWith(disposable);

         // WhereNotNull means a user becoming null does not remove or clear the footer item here.
         this.WhenAnyValue(x => x._appManager.User)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(AddUserToBottomBar)
            .DisposeWith(disposable);

        // Selecting the ActionButton tab behaves like pressing the button. Other tabs produce
        // Unit.Default and nothing else, and SelectMany awaits each press before completing its
        // item.
        this.WhenAnyValue(x => x.UiStateService.CurrentTab)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async tab =>
            {
                if (tab == SelectedTab.ActionButton)
                {
                    await ActionButtonPressed();
                }

                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);
        
        // Filed, Cancelled and Finish return the action button to StartFlight; other state changes
        // are left to the pirep state listener.
        _stateChangeSubscriber.Subscribe(async (args, ct) =>
            {
                switch (args.State)
                {
                    case SessionStateChange.Filed:
                    case SessionStateChange.Cancelled:
                    case SessionStateChange.Finish:
                        ClearFlight(); // reset starflightbtn to idle
                        break;
                }
            })
            .DisposeWith(disposable);

        // The previous collection is captured by the closure so its handler can be detached when
        // the realtime manager swaps in a new Messages collection. Without this, a replaced list
        // would keep updating the badge.
        ObservableCollection<MessageEvent>? previousMessages = null;
        this.WhenAnyValue(x => x._realtimeManager.Messages)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(messages =>
            {
                if (previousMessages != null)
                    previousMessages.CollectionChanged -= MessagesOnCollectionChanged;
                previousMessages = messages;
                if (messages != null)
                    messages.CollectionChanged += MessagesOnCollectionChanged;
            })
            .DisposeWith(disposable);
        
        
        // UpdateAppTheme is called without a hex colour, so each distinct theme change also sets
        // the accent to Constants.DefaultAccentColor.
        this.WhenAnyValue(x => x._appConfig.Settings.UserTheme)
            .WhereNotNull()
            .DistinctUntilChanged()
            .Do(theme => { UpdateAppTheme(theme); })
            .Subscribe()
            .DisposeWith(disposable);
        
        // When the airline supplies a primary colour, it becomes the accent, and the title-bar
        // text gets a contrasting colour. With no colour, the current theme is only re-applied.
        this.WhenAnyValue(x => x._appConfig.AirlineConfig)
            .WhereNotNull()
            .DistinctUntilChanged()
            .Do(value =>
            {
                if (!string.IsNullOrEmpty(value.PrimaryThemeColor))
                {
                    var themeHex = string.IsNullOrEmpty(value.PrimaryThemeColor)
                        ? Constants.DefaultAccentColor
                        : value.PrimaryThemeColor;
                    var color = ColorUtils.ConvertFromHex(themeHex);
                    // An unchanged accent returns early and skips Apply, so the theme is not
                    // re-applied for an identical colour.
                    if (ThemeManagerProxy.Current.AccentColor == color) return;
                    TitleBarForegroundColor = ColorUtils.GetContrastColor(color).ToBrush();
                    ThemeManagerProxy.Current.AccentColor = color;
                }
                
                ThemeManagerProxy.Current.Apply();
            })
            .Subscribe()
            .DisposeWith(disposable);
        
    }

    /// <summary>
    /// The realtime collection can raise changes off the UI thread, so the whole update runs
    /// through DispatcherHelper. For example, three unread messages give a badge of "3", the
    /// read-mail icon, and a chime if audio notifications are on. Any change that leaves at least
    /// one unread message plays the chime, removals included.
    /// </summary>
    private void MessagesOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            UnreadMessagesCount = (_realtimeManager.Messages ?? []).Count(x => x.Unread);
            if (UnreadMessagesCount == 0)
            {
                MessageIcon = new SymbolIcon(SymbolRegular.Mail28);
                MessageBadge = null;
            }
            else
            {
                MessageIcon = new SymbolIcon(SymbolRegular.MailRead28);
                MessageBadge = new InfoBadge
                {
                    Value = $"{UnreadMessagesCount}", Severity = InfoBadgeSeverity.Critical
                };

                if (_appConfig.Settings.AudioNotifications)
                    _audioService.PlayAppNotification(NotificationAudioFiles.Notification_Chime);
            }

            // The Messages item exists only for premium licences. It was built with the icon and
            // badge current at build time, so it must be patched here.
            var menuItem = (NavigationViewItem?)NavigationItems.FirstOrDefault(i => i != null && i.Name == "Messages");
            if (menuItem != null)
            {
                menuItem.Icon = MessageIcon;
                menuItem.InfoBadge = MessageBadge;
            }
        });
    }

    /// <summary>
    /// Builds the top items in a fixed order. The ActionButtonSeparator is the insertion anchor for
    /// flight-stage items, and Tag and Uid carry SelectedTab names used for lookups.
    /// </summary>
    private void BuildTopNav()
    {
        if (!NavigationEnabled) return;
        List<Control> items =
        [
            new NavigationViewItem
            {
                Content = _localizer["Menu_Dashboard"],
                Icon = new SymbolIcon
                {
                    Symbol = SymbolRegular.Home20
                },
                ToolTip = _localizer["Menu_Dashboard"],
                TargetPageType = typeof(Dashboard),
                Tag = SelectedTab.Dashboard.ToStringFast(),
                Uid = SelectedTab.Dashboard.ToStringFast()
            },

            new NavigationViewItem
            {
                Content = _localizer["Menu_FlightForm"],
                ToolTip = _localizer["Menu_FlightForm"],
                Icon = new SymbolIcon
                {
                    Symbol = SymbolRegular.ClipboardAirplaneBeta20
                },
                TargetPageType = typeof(AcarsForm),
                Tag = SelectedTab.FlightForm.ToStringFast(),
                Uid = SelectedTab.FlightForm.ToStringFast()
            },

            new NavigationViewItem
            {
                Content = _localizer["Menu_Search"],
                ToolTip = _localizer["Menu_Search"],
                Icon = new SymbolIcon
                {
                    Symbol = SymbolRegular.TravelAirportCheck24
                },
                TargetPageType = typeof(FlightSearch),
                Tag = SelectedTab.Search.ToStringFast(),
                Uid = SelectedTab.Search.ToStringFast()
            },
            new NavigationViewItemSeparator(),

            new NavigationViewItem
            {
                Content = _localizer["Menu_Briefing"],
                ToolTip = _localizer["Menu_Briefing"],
                Icon = new SymbolIcon
                {
                    Symbol = SymbolRegular.NewspaperClock20
                },
                TargetPageType = typeof(Briefing),
                Tag = SelectedTab.Briefing.ToStringFast(),
                Uid = SelectedTab.Briefing.ToStringFast()
            },

            new NavigationViewItem
            {
                Content = _localizer["Menu_Map"],
                ToolTip = _localizer["Menu_Map"],
                Icon = new SymbolIcon
                {
                    Symbol = SymbolRegular.MapArrowRight28
                },
                TargetPageType = typeof(LiveFlight),
                Tag = SelectedTab.Map.ToStringFast(),
                Uid = SelectedTab.Map.ToStringFast()
            }
        ];

        // Reuses the current MessageIcon and MessageBadge, so a rebuild keeps the unread state
        // that was already shown.
        if (_appConfig.License is { Premium: true })
            items.Add(new NavigationViewItem
            {
                Name = "Messages",
                Content = _localizer["Menu_Messages"],
                ToolTip = _localizer["Menu_Messages"],
                Icon = MessageIcon,
                InfoBadge = MessageBadge,
                TargetPageType = typeof(Views.Controls.Messages),
                Tag = SelectedTab.Messages.ToStringFast(),
                Uid = SelectedTab.Messages.ToStringFast()
            });

        // Starts disabled. TopNavUpdateActionButton enables it only while there is no action
        // button.
        items.Add(new NavigationViewItemSeparator { Name = "ActionButtonSeparator", IsEnabled = false });
        // This item has no TargetPageType. It runs ActionButtonPressedCommand, and its icon comes
        // from casting the UI state's ActionButtonIcon to SymbolRegular.
        items.Add(new NavigationViewItem
        {
            Name = "ActionButton",
            Content = UiStateService.ActionButtonText,
            ToolTip = UiStateService.ActionButtonText,
            Icon = new SymbolIcon
            {
                Symbol = (SymbolRegular)UiStateService.ActionButtonIcon
            },
            Command = ActionButtonPressedCommand,
            Tag = SelectedTab.ActionButton.ToStringFast(),
            Uid = SelectedTab.ActionButton.ToStringFast(),
            IsEnabled = true
        });


        // A rebuild assigns a fresh collection, so any Summary or Cancel items inserted for a
        // flight are dropped until the next pirep state change adds them again.
        NavigationItems = new ObservableCollection<Control>(items);
    }

    /// <summary>
    /// Returns null while navigation is disabled, and callers insert nothing in that case. The item
    /// shares the ActionButton Tag and Uid but is found by its Name, "Cancel".
    /// </summary>
    private NavigationViewItem? CreateCancelButton()
    {
        if (!NavigationEnabled) return null;

        return new NavigationViewItem
        {
            Name = "Cancel",
            Content = _localizer["Action_CancelFlight"],
            ToolTip = _localizer["Action_CancelFlight"],
            Icon = new SymbolIcon
            {
                Symbol = SymbolRegular.Stop20
            },
            Command = CancelFlightEventCommand,
            Tag = SelectedTab.ActionButton.ToStringFast(),
            Uid = SelectedTab.ActionButton.ToStringFast(),
            IsEnabled = true
        };
    }

    /// <summary>
    /// Navigates to the Summary page. Like the cancel item, it is null while navigation is disabled
    /// and is found by its Name, "Summary".
    /// </summary>
    private NavigationViewItem? CreateSummaryItem()
    {
        if (!NavigationEnabled) return null;
        return new NavigationViewItem
        {
            Name = "Summary",
            Content = _localizer["Menu_Summary"],
            ToolTip = _localizer["Menu_Summary"],
            Icon = new SymbolIcon
            {
                Symbol = SymbolRegular.BookNumber20
            },
            TargetPageType = typeof(Summary),
            Uid = SelectedTab.Summary.ToStringFast(),
            Tag = SelectedTab.Summary.ToStringFast(),
            IsEnabled = true
        };
    }

    /// <summary>
    /// The footer holds the User item first, present only when a user is already known, followed by
    /// Settings.
    /// </summary>
    private void BuildBottomNav()
    {
        var items = new List<Control>();
        if (_appManager.User != null)
            items.Add(new NavigationViewItem
            {
                Name = "User",
                Icon = new SymbolIcon(SymbolRegular.Person48),
                Uid = SelectedTab.User.ToStringFast(),
                Tag = SelectedTab.User.ToStringFast(),
                IsActive = false
            });

        items.Add(new NavigationViewItem
        {
            Content = _localizer["Menu_Settings"],
            ToolTip = _localizer["Menu_Settings"],
            Icon = new SymbolIcon
            {
                Symbol = SymbolRegular.Settings20
            },
            TargetPageType = typeof(Views.Controls.Settings),
            Uid = SelectedTab.Settings.ToStringFast(),
            Tag = SelectedTab.Settings.ToStringFast()
        });

        NavigationFooter = new ObservableCollection<Control>(items);
    }

    /// <summary>
    /// Looks the Settings item up by Uid and does nothing if the footer has no such item.
    /// </summary>
    private void SetSettingsNavEnabled(bool enabled)
    {
        var settingsSelection = NavigationFooter.OfType<NavigationViewItem>()
            .FirstOrDefault(i => i.Uid == SelectedTab.Settings.ToStringFast());

        if (settingsSelection != null) settingsSelection.IsEnabled = enabled;
    }

    /// <summary>
    /// When there is no action button, the separator is enabled and the button is hidden and
    /// disabled. Otherwise the separator is disabled and the button shows the UI state's text and
    /// icon.
    /// </summary>
    private void TopNavUpdateActionButton()
    {
        var separatorItem = NavigationItems.FirstOrDefault(i => i.Name == "ActionButtonSeparator");
        if (separatorItem != null)
            separatorItem.IsEnabled = UiStateService.CurrentActionButton == ActionButton.None;

        if (NavigationItems.FirstOrDefault(i => i.Name == "ActionButton") is not NavigationViewItem actionButton)
            return;
        actionButton.Content = UiStateService.ActionButtonText;
        actionButton.ToolTip = UiStateService.ActionButtonText;
        actionButton.Icon = new SymbolIcon
        {
            Symbol = (SymbolRegular)UiStateService.ActionButtonIcon
        };
        // Hidden, unlike Collapsed, keeps the item's layout space, so the items around it do not
        // shift.
        actionButton.Visibility = UiStateService.CurrentActionButton == ActionButton.None
            ? Visibility.Hidden
            : Visibility.Visible;
        actionButton.IsEnabled = UiStateService.CurrentActionButton != ActionButton.None;
    }

    /// <summary>
    /// An empty hexThemeColor selects Constants.DefaultAccentColor. Theme and accent are both set
    /// before the single Apply call, so they take effect together.
    /// </summary>
    public void UpdateAppTheme(UserTheme theme, string hexThemeColor = "")
    {
        ThemeManagerProxy.Current.CurrentTheme = theme;
        var themeHex = string.IsNullOrEmpty(hexThemeColor)
            ? Constants.DefaultAccentColor // default azure blue
            : hexThemeColor;
        var color = ColorUtils.ConvertFromHex(themeHex);
        ThemeManagerProxy.Current.AccentColor = color;
        ThemeManagerProxy.Current.Apply();
    }

    /// <summary>
    /// Any failure while building the image, such as a null or malformed Avatar URI, is logged and
    /// yields null. The caller then falls back to the person symbol.
    /// </summary>
    public static ImageSource? AvatarImageSource(User user)
    {
        try
        {
            var bitmapImage = new BitmapImage();
            // BitmapImage properties must be set between BeginInit and EndInit for UriSource to
            // take effect.
            bitmapImage.BeginInit();
            bitmapImage.UriSource = new Uri(user.Avatar);
            bitmapImage.EndInit();

            return bitmapImage;
        }
        catch (Exception e)
        {
            Log.Error("Error for profile image: {error}", e.Message);
        }

        return null;
    }

    private void AddUserToBottomBar(User user)
    {
        // Updates the User item; if the footer was built before the user was known, the item is
        // added at the top of the footer first.
        if (NavigationFooter.FirstOrDefault(i => i.Name == "User") is not NavigationViewItem userTab)
        {
            userTab = new NavigationViewItem
            {
                Name = "User",
                Uid = SelectedTab.User.ToStringFast(),
                Tag = SelectedTab.User.ToStringFast(),
                IsActive = false
            };
            NavigationFooter.Insert(0, userTab);
        }
        IconElement icon;
        var avatar = AvatarImageSource(user);
        // Without an avatar the generic person symbol is shown; otherwise the avatar is capped at
        // 20×20 to fit the footer.
        if (avatar == null)
            icon = new SymbolIcon(SymbolRegular.Person48);
        else
            icon = new ImageIcon
            {
                MaxHeight = 20,
                MaxWidth = 20,
                Source = avatar
            };

        userTab.Content = user.DisplayName;
        userTab.Icon = icon;
        // Clicking the user item opens the profile URL instead of navigating to a page.
        userTab.Command = OpenUserProfileCommand;
    }

    [RelayCommand]
    private void TabChanged(INavigationViewItem? _)
    {
        // Reads the navigation control's selected item, not the parameter, and maps its
        // TargetPageType to a SelectedTab. Page types not listed here throw
        // ArgumentOutOfRangeException.
        var item = _navSvc.GetNavigationControl().SelectedItem;
        if (item == null) return;
        SelectedTab newTab;
        if (item.TargetPageType == typeof(Dashboard))
        {
            newTab = SelectedTab.Dashboard;
        }
        else if (item.TargetPageType == typeof(Briefing))
        {
            newTab = SelectedTab.Briefing;
        }
        else if (item.TargetPageType == typeof(AcarsForm))
        {
            newTab = SelectedTab.FlightForm;
        }
        else if (item.TargetPageType == typeof(FlightSearch))
        {
            newTab = SelectedTab.Search;
        }
        else if (item.TargetPageType == typeof(Summary))
        {
            newTab = SelectedTab.Summary;
        }
        else if (item.TargetPageType == typeof(Views.Controls.Messages))
        {
            newTab = SelectedTab.Messages;
        }
        else if (item.TargetPageType == typeof(Views.Controls.Settings))
        {
            newTab = SelectedTab.Settings;
        }
        else if (item.TargetPageType == typeof(LiveFlight))
        {
            newTab = SelectedTab.Map;
        }
        else
        {
            throw new ArgumentOutOfRangeException(nameof(_), "TabChanged: Unknown tag");
        }

        // Skipping an unchanged tab avoids re-triggering the CurrentTab observer in
        // RegisterListeners.
        if (UiStateService.CurrentTab == newTab) return;
        UiStateService.NavigateToTab(newTab);
    }

    // ReSharper disable once FunctionComplexityOverflow, CognitiveComplexity
    private void UpdateOnPirepStateChange(PirepState phase)
    {
        // Filed is ignored here. The Filed session event resets the action button through
        // ClearFlight instead.
        if (phase == PirepState.Filed) return;

        // Settings can only be opened while no flight is running.
        SetSettingsNavEnabled(phase == PirepState.NotRunning);
        var summaryButton = (NavigationViewItem?)NavigationItems
            .FirstOrDefault(i => i != null && i.Name == "Summary");
        var cancelFlightButton = (NavigationViewItem?)NavigationItems
            .FirstOrDefault(i => i != null && i.Name == "Cancel");
        // The separator is absent when BuildTopNav has not built the navigation (no profile); the
        // flight-stage items are then not created either, so nothing is inserted.
        var actionButtonSeparator = NavigationItems
            .FirstOrDefault(i => i != null && i.Name == "ActionButtonSeparator");
        // Items inserted at this index land directly above the separator. Summary goes in first
        // and Cancel at the same index, so Cancel ends up on top. With a non-premium separator at
        // 6, the order becomes Cancel 6, Summary 7, separator 8.
        var index = NavigationItems.IndexOf(actionButtonSeparator); // Location to insert new items above
        switch (phase)
        {
            // Back to idle: both flight-stage items are filtered out into fresh collections and
            // the button offers StartFlight.
            case PirepState.NotRunning:
                CancelFlightButtonEnabled = false;
                UiStateService.CurrentActionButton = ActionButton.StartFlight;
                try
                {
                    if (summaryButton != null)
                        NavigationItems =
                            new ObservableCollection<Control>(NavigationItems.Where(
                                        x => x != summaryButton)!
                                    .ToList());
                    if (cancelFlightButton != null)
                        NavigationItems =
                            new ObservableCollection<Control>(NavigationItems.Where(
                                        x => x != cancelFlightButton)!
                                    .ToList());
                }
                catch (Exception e)
                {
                    if (Log.IsEnabled(Serilog.Events.LogEventLevel.Debug))
                        Log.Error("Summary button missing (1): {error}", e.Message);
                }

                
                break;

            // Early flight stages remove any leftover Summary or Cancel item, keep the cancel
            // button disabled, and turn the action button into CancelFlight.
            case PirepState.Initialized:
            case PirepState.Boarding:
            case PirepState.Pushback:
            case PirepState.TaxiOut:
            case PirepState.Takeoff:
            case PirepState.InitialClimb:
                if (summaryButton != null && NavigationItems.Contains(summaryButton))
                    try
                    {
                        NavigationItems = new ObservableCollection<Control>(NavigationItems
                            .Where(x => x != summaryButton)!.ToList());
                    }
                    catch (Exception e)
                    {
                        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Debug))
                            Log.Error("Summary button missing (2): {error}", e.Message);
                    }

                if (cancelFlightButton != null && NavigationItems.Contains(cancelFlightButton))
                    try
                    {
                        NavigationItems = new ObservableCollection<Control>(NavigationItems
                            .Where(x => x != cancelFlightButton)!.ToList());
                    }
                    catch (Exception e)
                    {
                        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Debug))
                            Log.Error("Cancellation button missing (2): {error}", e.Message);
                    }

                CancelFlightButtonEnabled = false;
                UiStateService.CurrentActionButton = ActionButton.CancelFlight;
                break;
            // In the air the flight can be ended or cancelled, so the missing Summary and Cancel
            // items are added above the separator.
            case PirepState.Enroute:
            case PirepState.Approach:
            case PirepState.Final:
                CancelFlightButtonEnabled = true;
                UiStateService.CurrentActionButton = ActionButton.EndFlight;
                if (summaryButton == null)
                {
                    NavigationViewItem? summaryItem = CreateSummaryItem();
                    if (summaryItem != null)
                        NavigationItems.Insert(index, summaryItem);
                }

                // If the cancel item already exists, the case ends here; the block below runs only
                // when it is missing.
                if (cancelFlightButton != null) break;
                {
                    NavigationViewItem? cancelFlightItem = CreateCancelButton();
                    if (cancelFlightItem != null)
                        NavigationItems.Insert(index, cancelFlightItem);
                }

                break;
            // On arrival the same two items are ensured, the Summary tab is opened, and the action
            // becomes filing the report.
            case PirepState.Arrived:
                CancelFlightButtonEnabled = true;
                if (summaryButton == null)
                {
                    NavigationViewItem? summaryItem = CreateSummaryItem();
                    if (summaryItem != null)
                        NavigationItems.Insert(index, summaryItem);
                }

                if (cancelFlightButton == null)
                {
                    NavigationViewItem? cancelFlightItem = CreateCancelButton();
                    if (cancelFlightItem != null)
                        NavigationItems.Insert(index, cancelFlightItem);
                }

                UiStateService.NavigateToTab(SelectedTab.Summary);
                UiStateService.CurrentActionButton = ActionButton.File;

                break;
        }
    }
    #endregion
    #region Action Buttons Start

    [RelayCommand]
    private async Task ActionButtonPressed()
    {
        // Dispatches on the button the UI state currently shows, so the same command starts,
        // cancels, ends or files the flight.
        switch (UiStateService.CurrentActionButton)
        {
            case ActionButton.StartFlight:
                // Only accepted presses update the timestamp. A press at t=0 is accepted, one at
                // t=1.5s is ignored, and one at t=2.5s is accepted because it is measured from
                // t=0.
                if (DateTimeOffset.UtcNow - _startFlightClickTime < TimeSpan.FromSeconds(2))
                {
                    Log.Debug("Canceling double click");
                    return;
                }

                _startFlightClickTime = DateTimeOffset.UtcNow;
                // The AcarsFormViewModel comes from the service container, and it starts the pirep
                // rather than this view model.
                var acarsFormVm = _serviceProvider.GetRequiredService<AcarsFormViewModel>();
                await acarsFormVm.StartPirep();
                break;
            case ActionButton.CancelFlight:
                await CancelFlightEvent();
                break;

            case ActionButton.EndFlight:
                // Ending needs telemetry, and unless OnGround is true the user sees an error
                // instead.
                if (_appManager.Session.Pirep?.AcarsData == null)
                    return;
                if (_appManager.Session.Pirep.AcarsData.OnGround != true)
                {
                    _snackbarService.ShowError(_localizer["Error"],
                        _localizer["Error_Must_Be_On_Ground_To_Stop"]);
                    return;
                }

                // Hands arrival to the session state machine; the UI is not changed directly here.
                _appManager.Session.StateMachine.Fire(Triggers.StartArrived);
                break;
            case ActionButton.File:
                // Filing needs telemetry on the current pirep; otherwise the press does nothing.
                if (_appManager.Session.Pirep.AcarsData == null) return;
                await _sessionManager.FileReport(_appManager.Session);
                break;
            default:
                // ActionButton.None and any unlisted value throw here. While the value is None,
                // the nav item is disabled.
                throw new ArgumentOutOfRangeException();
        }
    }

    [RelayCommand]
    private async Task CancelFlightEvent()
    {
        // Asks for confirmation first. Only the primary (Yes) result cancels the session; No or
        // dismissing the dialog returns without change.
        var dialog = new ContentDialog
        {
            Title = _localizer["Cancel_Dialog_Title"],
            Content = _localizer["Cancel_Dialog_Text"],
            PrimaryButtonText = "Yes",
            IsSecondaryButtonEnabled = false,
            CloseButtonText = "No",
            DefaultButton = ContentDialogButton.Primary
        };
        var dialogResult = await _dialogSvc.ShowAsync(dialog, CancellationToken.None);
        if (dialogResult != ContentDialogResult.Primary) return;
        await _sessionManager.CancelSession(_appManager.Session);
    }


    /// <summary>
    /// Resets only the action button. Removing the flight-stage nav items is left to the pirep
    /// state listener.
    /// </summary>
    private void ClearFlight()
    {
        UiStateService.CurrentActionButton = ActionButton.StartFlight;
    }

    #endregion
    #region UserProfile 
    
       [RelayCommand]
        private void OpenUserProfile()
        {
            // Does nothing without a profile. Starting explorer with the profile URL hands it to
            // the shell's default handler.
            if (_appConfig.Profile == null)
                return;
            Process.Start("explorer", _appConfig.Profile.ProfileUrl);
        }
        #endregion

}
