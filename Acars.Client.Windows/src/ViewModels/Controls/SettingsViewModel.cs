/*
 * Backs the settings page by mirroring the app config's settings into bindable properties, writing
 * changed bindings back to storage, and managing the list of connection profiles. When the view
 * activates, RegisterListeners wires reactive pipelines. One copies each new settings instance
 * from the app config into the bindings, and the others persist single bindings as the user
 * changes them. The shared _profileSwitching flag holds those save pipelines back while
 * ChangeProfile and LoadProfiles assign values in code, so loading a profile is not treated as a
 * user edit. Profile commands create, edit, delete or switch profiles, then re-run the startup
 * pipeline and rebuild the list. SyncScenery scans X-Plane scenery into the airport repository.
 */
namespace Acars.Client.Windows.ViewModels.Controls;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Acars.Client.Windows.ViewModels.Controls.Validators;
using Acars.Client.Windows.ViewComponents.Snackbar;
using Acars.Client.Windows.Views.Controls;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Database.Interfaces;
using Acars.Handlers.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimClient.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.IO;
using Microsoft.Extensions.Localization;
using Serilog;
using NAudio.Wave;
using Nuke.Common.IO;
using ReactiveUI;
using Velopack;
using Wpf.Ui;
using Wpf.Ui.Controls;
using BRILEVIO.Scenery;
using BRILEVIO.Scenery.Errors;
using BRILEVIO.Scenery.Sources;
using BRILEVIO.Utilities.Extensions;
using Acars.Services.Interfaces;
using Acars.Models.Enums;
using Acars.Startup;
using MessageBox = System.Windows.Forms.MessageBox;
using Scenery = BRILEVIO.Scenery.Scenery;
using Settings = Acars.Configuration.Settings;

/// <summary>
/// Represents the view model for the settings page
/// </summary>
public sealed partial class SettingsViewModel : ObservableRecipientWithValidation, IActivatableViewModel, IDisposable
{
    private readonly IAirportRepository _airportRepository;
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IConfigService _configSvc;
    private readonly IContentDialogService _dialogSvc;
    private readonly IStringLocalizer _localizer;
    private readonly MainWindowViewModel _mainWindowViewModel;
    private readonly IMediatorBackground _mediator;
    private readonly ISnackbarService _snackbarService;
    private readonly IStartupPipeline _startupPipeline;
    private readonly IUIStateService _uiStateService;
    
    /// <summary>
    /// Set while profiles are being loaded or applied. Every per-field save pipeline filters on it,
    /// and CanSwitchProfile returns false while it is set. ChangeProfile and LoadProfiles reset it
    /// on each exit path, including their early returns, because a flag left set would stop every
    /// binding from saving.
    /// </summary>
    private bool _profileSwitching;
    
    #region Window Bindings

    /// <summary>
    /// Each [ObservableProperty] field gets a generated public property that raises change
    /// notification only when the value actually changes; the listeners in RegisterListeners save
    /// most of them.
    /// </summary>
    [ObservableProperty] private bool _alwaysOnTop;

    [ObservableProperty] private bool _audioNotifications;
    [ObservableProperty] private string _copyrightString;
    [ObservableProperty] private string _currentCulture;
    [ObservableProperty] private bool _discordStatusUpdate;

    /// <summary>
    /// NotifyDataErrorInfo makes the generated setter validate the value against SimPathValidation
    /// for FS9, and SaveProfileAndSettings refuses to save while any such error stands.
    /// </summary>
    [NotifyDataErrorInfo]
    [SimPathValidation(SimType.Fs9)]
    [ObservableProperty]
    private string _fs9Path;

    [NotifyDataErrorInfo]
    [SimPathValidation(SimType.Fsx)]
    [ObservableProperty]
    private string _fsxPath;

    /// <summary>
    /// Cleared while a flight session exists, and IsDisabled is re-raised with it for bindings that
    /// need the inverse.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDisabled))]
    private bool _isEnabled;

    [ObservableProperty] private bool _isReadOnly;

    [ObservableProperty] private bool _loadingScenery;
    [ObservableProperty] private string _selectedAudioDevice;
    [ObservableProperty] private Scenery.MsFsScanMode _msFsScanMode;

    [NotifyDataErrorInfo]
    [SimPathValidation(SimType.Prepar3D)]
    [ObservableProperty]
    private string _prepar3dPath;

    /// <summary>
    /// Selecting an item triggers a listener that loads the full profile by id into Profile;
    /// LoadProfiles sets this to the active profile's item.
    /// </summary>
    [ObservableProperty] private ProfileListItem? _selectedProfile;
    /// <summary>
    /// Holds the settings instance last published by the app config; the save pipelines change
    /// fields on it and pass it to SaveSettings, while SaveProfileAndSettings replaces it with a
    /// freshly built instance.
    /// </summary>
    [ObservableProperty] private Settings _settings;

    [ObservableProperty] private string _simBriefUsername;

    /// <summary>
    /// A change made by the user saves the value onto the profile and loads that simulator's
    /// scenery database; ChangeProfile and LoadProfiles set it under _profileSwitching so that step
    /// is skipped.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SimRequiresSceneryScan))]
    private SimType _simType;

    [ObservableProperty] private bool _updateCheckBeta;
    [ObservableProperty] private UserTheme _userTheme;

    /// <summary>
    /// Filled with an empty string when the stored address is null, and saved on every change.
    /// </summary>
    [ObservableProperty] private string _xPlaneConnectionAddress;

    [NotifyDataErrorInfo]
    [SimPathValidation(SimType.Xplane)]
    [ObservableProperty]
    private string _xPlanePath;

    /// <summary>
    /// Kept in step by the Profile setter: true whenever a profile object is assigned, false for
    /// null.
    /// </summary>
    [ObservableProperty] private bool _editButtonVisible;
    #endregion

    /// <summary>
    ///     To be used by devs to manipulate
    /// </summary>
    public bool SimRequiresSceneryScan => false;
    
    /// <summary>
    ///     The profile, including the URL etc.
    /// </summary>
    public Profile Profile
    {
        get;
        set
        {
            // Uses the compiler-provided backing field; assigning raises change notification for
            // Profile and refreshes EditButtonVisible in the same step.
            field = value;
            OnPropertyChanged();
            EditButtonVisible = Profile != null;
        }
    }

    /// <summary>
    ///     List of profiles in the database
    /// </summary>
    public ObservableCollection<ProfileListItem> ProfileList { get; set; }

    /// <summary>
    /// Re-raised whenever IsEnabled changes, through NotifyPropertyChangedFor on that field.
    /// </summary>
    public bool IsDisabled => !IsEnabled;

    /// <summary>
    ///     Returns a friendly string value of the last time the profile was synced with the sim
    /// </summary>
    public string LastSyncDateTimeFriendly
    {
        get
        {
            // Returns "never" until both a profile and settings are loaded.
            if (Profile == null || Settings == null)
                return "never";

            // LastSynced is keyed by simulator, so each simulator keeps its own sync time; a
            // simulator that has not been synced also shows "never".
            if (!Settings.LastSynced.TryGetValue(Profile.SimType, out var dt))
                return "never";

            // SyncScenery raises change notification for this property after recording a new time,
            // because the value is computed and nothing else signals it.
            return dt.AsTimeAgo();
        }
    }

    /// <summary>
    ///     A key value pair of simulator names and their SimType enum values, for use with drop down box
    /// </summary>
    public Dictionary<string, SimType> Simulators { get; }

    /// <summary>
    ///     A key value pair of themes and their UserTheme enum values, for use with drop down box
    /// </summary>
    public Dictionary<string, UserTheme> UserThemes { get; }

    /// <summary>
    ///     A key value pair of CultureInfo and their name, for use with drop down box
    /// </summary>
    [ObservableProperty]
    private Dictionary<string, string> _cultures;

    /// <summary>
    ///     A key value pair of MSFS scan mode names and their values, for use with drop down box
    /// </summary>
    public Dictionary<string, Scenery.MsFsScanMode> MsFsScanModes { get; }

    /// <summary>
    ///     A key value pair of audio devices and their GUID/tag
    /// </summary>
    public Dictionary<string, string> AudioDevices { get; init; }

    /// <summary>
    ///     The application version
    /// </summary>
    public static string Version => AppVersions.Version.ToFullString();

    /// <summary>
    /// Used to switch the output device when the selection changes and to play the test chime.
    /// </summary>
    public IAudioService _audioService
    {
        get;
        set;
    }

    /// <summary>
    /// Stores the services, builds the drop-down dictionaries once, and defers all reactive wiring
    /// to activation, so no listener runs before the view activates.
    /// </summary>
    public SettingsViewModel(IAirportRepository airportRepository, IAppConfig appConfig, IAppManager appManager,
        IConfigService configSvc, IContentDialogService dialogSvc, IStringLocalizer localizer,
        MainWindowViewModel mainWindowViewModel, IMediatorBackground mediator, ISnackbarService snackbarService,
        IStartupPipeline startupPipeline, IUIStateService uiStateService, IAudioService audioService)
    {
        _airportRepository = airportRepository;
        _appConfig = appConfig;
        _appManager = appManager;
        _configSvc = configSvc;
        _dialogSvc = dialogSvc;
        _localizer = localizer;
        _mainWindowViewModel = mainWindowViewModel;
        _mediator = mediator;
        _snackbarService = snackbarService;
        _startupPipeline = startupPipeline;
        _uiStateService = uiStateService;
        _audioService = audioService;

        Activator = new ViewModelActivator();
        ProfileList = [];
        // FlightSimulator is the older name of FlightSimulator2020; it is listed once.
        Simulators = Enum.GetValues<SimType>().Where(s => s != SimType.FlightSimulator).ToDictionary(s => s.ToStringFast(), s => s);
        // For themes and MSFS scan modes the display text is the enum name itself.
        UserThemes = Enum.GetValues<UserTheme>().ToDictionary(t => t.ToString(), t => t);
        MsFsScanModes = Enum.GetValues<Scenery.MsFsScanMode>().ToDictionary(m => m.ToString(), m => m);
        // Starts empty and is filled from the DirectSound device list before the page activates.
        AudioDevices = [];
        Cultures = Locales.Cultures;

        LoadAudioDevices();
        // ReactiveUI runs RegisterListeners on each activation with a CompositeDisposable that it
        // disposes on deactivation, so each subscription below ends with the view.
        this.WhenActivated(RegisterListeners);
    }

    public ViewModelActivator Activator { get; }

    /// <summary>
    /// Disposing the activator releases the activation state that drives the subscriptions.
    /// </summary>
    public void Dispose()
    {
        Activator.Dispose();
    }

    /// <summary>
    /// Builds each subscription of the page and ties it to the activation's disposable; the
    /// per-field pipelines share the same shape: filter on _profileSwitching and a loaded Settings,
    /// hop to the UI thread, update the field, then save.
    /// </summary>
    private void RegisterListeners(System.Reactive.Disposables.CompositeDisposable disposable)
    {
        // List items carry only an id and name, so the full profile is loaded by id. The switch
        // command is re-queried because CanSwitchProfile compares this loaded Profile with the
        // active one.
        this
            .WhenAnyValueUnsafe(x => x.SelectedProfile)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async profileListItem =>
            {
                Profile = await _appConfig.LoadProfile(profileListItem.Id);
                SwitchProfileCommand.NotifyCanExecuteChanged();
                return Profile;
            })
            .Subscribe()
            .DisposeWith(disposable);

        // The expression reaches through _appManager, so updates arrive through the app manager's
        // property-change notifications for Session.
        this
            .WhenAnyValue(x => x._appManager.Session)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(session =>
            {
                // Read-only while a flight session runs.
                IsEnabled = session == null;
            })
            .DisposeWith(disposable);

        // UpdateSettings window and database from validated view model bindings //

        this
            .WhenAnyValue(x => x._appConfig.Settings)
            .WhereNotNull().Subscribe(settings =>
            {
                // Settings is assigned before the bindings so any listener reacting to them
                // already sees this instance.
                Settings = settings;
                AlwaysOnTop = settings.AlwaysOnTop;
                AudioNotifications = settings.AudioNotifications;
                DiscordStatusUpdate = settings.DiscordStatusUpdate;
                Fs9Path = settings.Fs9Path;
                FsxPath = settings.FsxPath;
                SimBriefUsername = settings.SimBriefUsername;
                CurrentCulture = settings.CurrentCulture;
                Prepar3dPath = settings.Prepar3dPath;
                UpdateCheckBeta = settings.UpdateCheckBeta;
                UserTheme = settings.UserTheme;
                XPlanePath = settings.XPlanePath;
                // A null stored address is shown as an empty string.
                XPlaneConnectionAddress = settings.XPlaneConnectionAddress ?? "";
                SelectedAudioDevice = settings.AudioDevice;
            })
            .DisposeWith(disposable);

        // Persists AlwaysOnTop with a success popup whenever the binding changes and settings are
        // loaded.
        this
            .WhenAnyValueUnsafe(x => x.AlwaysOnTop)
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async value =>
            {
                Log.Debug("Saving AlwaysOnTop, value={value}", value);
                Settings.AlwaysOnTop = value;
                // SaveSettings reports its own failures through the snackbar and returns false, so
                // a failed save does not end this subscription.
                return await SaveSettings(Settings, true);
            })
            .Subscribe().DisposeWith(disposable);

        // ObservableForProperty emits only later changes of the property, and Value() unwraps each
        // change to its new value.
        this
            .ObservableForProperty(x => x.AudioNotifications)
            .Value()
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async audioNotif =>
            {
                Log.Debug("Saving AudioNotifications, value={value}", audioNotif);
                Settings.AudioNotifications = audioNotif;
                return await SaveSettings(Settings, true);
            })
            .Subscribe()
            .DisposeWith(disposable);

        this
            .ObservableForProperty(x => x.SelectedAudioDevice)
            .Value()
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async value =>
            {
                Log.Debug("Saving AudioDevice, value={value}", value);
                // A null selection is stored and applied as an empty string.
                Settings.AudioDevice = value ?? "";
                // The output device is switched before the save is awaited, so the new device is
                // used even if storing the setting fails.
                _audioService.InitOutputDevice(value ?? "");
                return await SaveSettings(Settings, true);
            })
            .Subscribe()
            .DisposeWith(disposable);

        // changing language settings

        this
            .WhenAnyValueUnsafe(x => x.CurrentCulture)
            .Where(value => !_profileSwitching && Settings != null && value != Settings.CurrentCulture)
            .DistinctUntilChanged()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async value =>
            {
                // The filter above drops values equal to the stored culture, which includes the
                // value the settings listener copies in, and DistinctUntilChanged then drops
                // repeats.
                Log.Debug("Saving CurrentCulture, value={value}", value);
                Settings.CurrentCulture = value;
                // The new culture is handed to the UI state service before the settings are saved.
                _uiStateService.SetCurrentCulture(value);
                await SaveSettings(Settings, true);
                // Blocks until the user acknowledges the restart notice.
                MessageBox.Show(_localizer["Notice_Restart_Required"]);

                //restart the app...
                var processPath = Process.GetCurrentProcess().MainModule?.FileName;
                // If the executable path cannot be read, the app keeps running and the pipeline
                // simply returns true.
                if (!string.IsNullOrEmpty(processPath))
                {
                    // Settings were awaited above, so they are stored before a new instance is
                    // started and this one exits with code 0.
                    Process.Start(processPath);
                    Environment.Exit(0);
                }

                return true;
            })
            .Subscribe()
            .DisposeWith(disposable);

        this
            .ObservableForProperty(x => x.DiscordStatusUpdate)
            .Value()
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async updateDiscord =>
            {
                // Persists the Discord status option with a success popup.
                Log.Debug("Saving DiscordStatusUpdate, value={value}", updateDiscord);
                Settings.DiscordStatusUpdate = updateDiscord;
                return await SaveSettings(Settings, true);
            })
            .Subscribe()
            .DisposeWith(disposable);

        this
            .ObservableForProperty(x => x.UpdateCheckBeta)
            .Value()
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async checkBeta =>
            {
                //first time they set a profile this variable will not be initialised, and we'll get an NRE, so save entire profile
                if (_appConfig.Settings == null)
                {
                    await SaveProfileAndSettings();
                    return Unit.Default;
                }

                Log.Debug("Saving UpdateCheckBeta, value={value}", checkBeta);

                // Only saves when the value differs from the one the app config holds, so
                // re-emitting the stored value writes nothing.
                if (_appConfig.Settings.UpdateCheckBeta != checkBeta)
                {
                    Settings.UpdateCheckBeta = checkBeta;

                    await SaveSettings(Settings, true);
                }

                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);

        this
            .ObservableForProperty(x => x.UserTheme)
            .Value()
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async theme =>
            {
                // The theme is saved before it is applied, and it is applied with the airline's
                // primary colour when an airline config is loaded, otherwise with null.
                Log.Debug("Saving user theme, value={value}", theme);
                Settings.UserTheme = theme;
                await SaveSettings(Settings, true);
                _mainWindowViewModel.UpdateAppTheme(Settings.UserTheme, _appConfig.AirlineConfig?.PrimaryThemeColor);
                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);

        // Throttle passes a value only after 400 ms without further changes, so typing saves once
        // per pause; the filter is checked on that last value after the throttle.
        this
            .ObservableForProperty(x => x.SimBriefUsername)
            .Throttle(TimeSpan.FromMilliseconds(400))
            .Where(_ => !_profileSwitching && Settings != null)
            .Value()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async username =>
            {
                Log.Debug("Saving SimBriefUsername, value={value}", username);
                Settings.SimBriefUsername = username;
                await SaveSettings(Settings, true);
                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);

        // SimType.None is filtered out; ChangeProfile sets it when the profile is cleared.
        this
            .ObservableForProperty(x => x.SimType)
            .Value()
            .Where(simType => !_profileSwitching && Profile != null && simType != SimType.None)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async simType =>
            {
                Log.Debug("Saving SimType, value={value}", simType);
                // Profile is checked again because it can change between the filter and this point
                // after the hop to the UI thread.
                if (Profile == null)
                    return Unit.Default;

                // The simulator is stored on the profile rather than in Settings, then the scenery
                // database for the new simulator is loaded and a success message names it.
                Profile.SimType = simType;
                await SaveProfile(Profile);
                await _appManager.LoadSceneryDb(simType);
                _snackbarService.ShowSuccess("Saved!", "Active simulator changed to " + simType.ToStringFast());
                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);


        // Throttled like the SimBrief username, so the path is saved once the user stops typing
        // for 400 ms.
        this
            .ObservableForProperty(x => x.XPlanePath)
            .Throttle(TimeSpan.FromMilliseconds(400))
            .Value()
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler) //dispatcher, so that we can auto-save settings after scenery sync
            .SelectMany(async path =>
            {
                //first time they set a profile this variable will not be initialised, and we'll get an NRE, so save entire profile
                if (_appConfig.Settings == null)
                {
                    await SaveProfileAndSettings();
                    return Unit.Default;
                }

                // With settings already loaded, only the X-Plane path is updated and saved.
                Log.Debug("Saving X-Plane Path, value={value}", path);
                Settings.XPlanePath = path;
                await SaveSettings(Settings, true);
                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);

        // Unlike the path and username, this has no throttle, so each change of the text saves at
        // once.
        this
            .WhenAnyValueUnsafe(x => x.XPlaneConnectionAddress)
            .Where(_ => !_profileSwitching && Settings != null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async value =>
            {
                Log.Debug("Saving XPlaneConnectionAddress, value={value}", value);
                Settings.XPlaneConnectionAddress = value;
                return await SaveSettings(Settings, true);
            })
            .Subscribe()
            .DisposeWith(disposable);

        // The saved profiles are listed, with the active one selected, when the page activates.
        Observable.FromAsync(LoadProfiles).Subscribe().DisposeWith(disposable);
    }

    /// <summary>
    /// Lists DirectSound output devices keyed by their description, which is also the value stored
    /// in Settings.AudioDevice and passed to InitOutputDevice; a repeated description keeps only
    /// the first entry.
    /// </summary>
    private void LoadAudioDevices()
    {
        foreach (var device in DirectSoundOut.Devices)
        {
            if (!AudioDevices.ContainsKey(device.Description))
                AudioDevices.Add(device.Description, device.Description);
        }
    }

    /// <summary>
    ///     Applies the given profile: runs the startup pipeline and stores it as the active profile
    /// </summary>
    private async Task ChangeProfile(Profile? profile)
    {
        // Set first so that assigning SimType below does not run the SimType save pipeline.
        _profileSwitching = true;
        Log.Information("Profile changed to \"{profile}\"", profile?.Id);

        // A null profile clears the active profile instead of applying one.
        if (profile == null)
        {
            // Refuse to clear the profile while a flight session is active, and bail out
            // before any UI state changes.
            if (_appManager.Session != null)
            {
                Log.Warning("Ignoring profile clear while a flight is in progress");
                _profileSwitching = false;
                return;
            }

            // SimType.None is ignored by the SimType pipeline, and the app config's profile is
            // cleared.
            SimType = SimType.None;
            _appConfig.Profile = null;
            _profileSwitching = false;
            return;
        }

        // SimType follows the profile before the pipeline runs; the progress box opened next is
        // closed in the finally block.
        SimType = profile.SimType;

        _uiStateService.ShowProgressBox("Loading profile...");

        try
        {
            // On success the verification hashes are regenerated when the profile's manifest names
            // a rules path. On failure the error is shown (NoProfile is only logged), and the
            // method stops before the profile becomes active.
            var result = await _startupPipeline.RunAsync(profile);

            // Match takes lambdas that cannot return from this method, so this flag carries the
            // failure out and the return happens after matching.
            var shouldReturn = false;
            result.Match(
                _ =>
                {
                    if (profile.Manifest?.RulesPath != null)
                    {
                        _appManager.GenerateVerificationHashes(profile.Manifest.RulesPath);
                    }
                },
                fail =>
                {
                    if (fail.Error.Kind == StartupErrorKind.NoProfile)
                        Log.Warning("ChangeProfile called but pipeline returned NoProfile");
                    else
                        _snackbarService.ShowError("Error", fail.Error.Message, "");

                    shouldReturn = true;
                });
            if (shouldReturn)
            {
                return;
            }

            // The active profile id is written to settings only when it changed, which avoids a
            // save on re-selecting the same profile.
            if (Settings != null && Settings.Profile != profile.Id)
            {
                Settings.Profile = profile.Id;
                await _appConfig.SaveSettings(Settings);
            }

            // Set last, so the app config only holds the profile once the pipeline has succeeded.
            _appConfig.Profile = profile;
        }
        finally
        {
            // Runs on the early return after a failed pipeline too, so the flag is reset and the
            // progress box closed either way.
            _profileSwitching = false;
            _uiStateService.CloseProgressBox();
        }
    }

    /// <summary>
    /// Rebuilds the profile list from the config service and reselects the profile the app config
    /// holds as active.
    /// </summary>
    private async Task LoadProfiles()
    {
        _profileSwitching = true;

        var profiles = await _configSvc.GetProfiles();

        // With no profiles found, the existing list and selection are left unchanged.
        if (profiles.Count == 0)
        {
            Log.Error("No profiles found");
            _profileSwitching = false;
            return;
        }

        var items = new List<ProfileListItem>();

        foreach (var profile in profiles)
        {
            items.Add(new ProfileListItem(profile.Id, profile.Name));

            // Profile and SimType are set while _profileSwitching is true, so the SimType save
            // pipeline ignores this assignment.
            if (_appConfig.Profile != null && _appConfig.Profile.Id == profile.Id)
            {
                Log.Verbose("Selecting profile {id}", profile.Id);
                Profile = profile;
                SimType = profile.SimType;
            }
        }

        // The list update, selection and flag reset run on the UI thread because ProfileList is
        // bound to the view, and the flag stays set until this callback runs.
        DispatcherHelper.RunOnMainThread(() =>
        {
            ProfileListReconciler.Reconcile(ProfileList, items);

            // Selecting the active item fires the SelectedProfile listener, which loads that
            // profile again by id. When Profile is null or not listed, the selection becomes null.
            SelectedProfile = ProfileList.FirstOrDefault(x => x.Id == Profile?.Id);

            _profileSwitching = false;
        });
    }

    /// <summary>
    ///     Allows the user to test run the notification audio file
    /// </summary>
    /// <returns></returns>
    [RelayCommand]
    private Task TestAudio()
    {
        // Plays the chime through the currently selected output device.
        _audioService.PlayAppNotification(NotificationAudioFiles.Notification_Chime);
        return Task.CompletedTask;
    }

    /// <summary>
    ///     Allows the user to browse a folder for a given simulator
    /// </summary>
    /// <returns></returns>
    [RelayCommand]
    private Task BrowseFolderPath(SimType simType)
    {
        // Only X-Plane, Prepar3D, FSX and FS9 have path fields; None and any other simulator throw
        // below.
        var browser = new FolderBrowserDialog();
        var response = browser.ShowDialog();
        // Cancelling the dialog leaves every path unchanged.
        if (response != DialogResult.OK)
            return Task.CompletedTask;

        var selectedPath = browser.SelectedPath;

        switch (simType)
        {
            case SimType.Xplane:
                // Assigning the binding runs its path validation. For X-Plane it also starts the
                // throttled save pipeline.
                XPlanePath = selectedPath;
                if (Settings != null)
                    Settings.XPlanePath = XPlanePath;
                break;
            case SimType.Prepar3D:
                // Prepar3D, FSX and FS9 have no save listener, so their paths are only written to
                // the in-memory Settings here and are stored by the next settings save.
                Prepar3dPath = selectedPath;
                if (Settings != null)
                    Settings.Prepar3dPath = Prepar3dPath;
                break;
            case SimType.Fsx:
                FsxPath = selectedPath;
                if (Settings != null)
                    Settings.FsxPath = FsxPath;
                break;
            case SimType.Fs9:
                Fs9Path = selectedPath;
                if (Settings != null)
                    Settings.Fs9Path = Fs9Path;
                break;
            case SimType.None:
                throw new ArgumentOutOfRangeException(nameof(simType), "No simulator selected");
            default:
                throw new ArgumentOutOfRangeException(nameof(simType), "Invalid simulator selected!", null);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    ///     Allows the user to copy the bundled X-Plane plugin to their X-Plane installation, overwriting files as required
    /// </summary>
    /// <returns></returns>
    [RelayCommand]
    private Task CopyXPlanePlugin()
    {
        // Each failed check shows an error and stops before anything is copied.
        if (string.IsNullOrEmpty(XPlanePath))
        {
            _snackbarService.ShowError("X-Plane Path Error", "X-Plane path is not set");
            return Task.CompletedTask;
        }

        var pluginSourcePath = Files.XPlanePluginDirectory;
        if (!Directory.Exists(pluginSourcePath))
        {
            _snackbarService.ShowError("X-Plane Path Error",
                "Could not find the X-Plane/AcarsConnect directory locally");
            return Task.CompletedTask;
        }

        // The plugins folder is built with a forward slash, which Windows path APIs accept
        // alongside backslashes.
        var xpluginPath = XPlanePath + "/Resources/plugins";
        Log.Information("Copying plugin " + xpluginPath);
        if (!Directory.Exists(xpluginPath))
        {
            _snackbarService.ShowError("X-Plane Path Error",
                "Could not find Resources/plugins, correct the X-Plane path");
            return Task.CompletedTask;
        }

        try
        {
            // Copies the bundled plugin into an AcarsConnect folder under the plugins directory; a
            // failure is logged and shown with its message, asking the user to copy it by hand.
            Files.CopyDirectory(pluginSourcePath, Path.Combine(xpluginPath, "AcarsConnect"), true);
        }
        catch (Exception e)
        {
            Log.Error("Error copying X-Plane plugin: " + e.Message);
            _snackbarService.ShowError("Plugin Copy Error",
                "Error copying plugin, please do it manually (" + e.Message + ")");
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// On first run, with no profiles listed, the new-profile dialog is opened with allowClose
    /// false.
    /// </summary>
    [RelayCommand]
    public async Task SettingsView_Loaded()
    {
        if (ProfileList.Count == 0)
            await NewProfile(false); //first run
    }

    /// <summary>
    /// Always allows NewProfile to run.
    /// </summary>
    public bool CanExecute()
    {
        return true;
    }

    /// <summary>
    ///     Whether the selected profile can be switched to, i.e. it differs from the active profile
    /// </summary>
    /// <returns></returns>
    public bool CanSwitchProfile()
    {
        // Returns false while a switch is under way, so the button stays disabled during
        // ChangeProfile.
        if (Profile == null || _profileSwitching)
            return false;

        // Enabled only when the loaded profile differs from the active one, for example after
        // picking another list item; with no active profile, the loaded one compares against null.
        return Profile.Id != _appConfig.Profile?.Id;
    }

    /// <summary>
    /// AllowConcurrentExecutions false keeps a second click from starting another switch while one
    /// is awaited.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = false, CanExecute = nameof(CanSwitchProfile))]
    public async Task SwitchProfile()
    {
        if (Profile == null)
            return;

        Log.Information("Profile changing to {profile}", Profile.Id);

        await ChangeProfile(Profile);

        // Refresh CanExecute after ChangeProfile awaited: the synchronous re-query at the
        // end ran while _profileSwitching was still true, leaving the button disabled.
        SwitchProfileCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    ///     Prompts the user to create a new profile via the <see cref="ProfileDialog"/>.
    ///     Requires both URL and API key to be non-empty, then persists the profile and applies it.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = false, CanExecute = nameof(CanExecute))]
    public async Task NewProfile(bool allowClose = true)
    {
        // The profile is passed by ref so the dialog can fill in the fields the user enters.
        var newProfile = new Profile();

        var dialog = new ProfileDialog(_dialogSvc.GetDialogHostEx(), _mediator, ref newProfile, allowClose)
        {
            Title = "New Profile"
        };

        var response = await dialog.ShowAsync();
        // Only the primary button continues; closing or cancelling discards the new profile.
        if (response != ContentDialogResult.Primary)
            return;

        // Defensive: dialog could complete OK while leaving a field blank if validation regresses.
        if (string.IsNullOrEmpty(newProfile.Url) || string.IsNullOrEmpty(newProfile.ApiKey))
        {
            await _uiStateService.ShowErrorMessage("A URL and API key are required");
            return;
        }

        // The profile is saved with a popup, made the loaded profile and applied. LoadProfiles
        // then lists it and selects it if ChangeProfile made it active.
        await SaveProfile(newProfile, true);
        Profile = newProfile;

        await ChangeProfile(newProfile);
        await LoadProfiles();
    }

    /// <summary>
    ///     Updates the URL and API key of the current profile, to a new value entered by the user
    ///     via the <see cref="ProfileDialog"/>.
    /// </summary>
    [RelayCommand]
    private async Task EditProfile()
    {
        if (Profile == null)
            return;

        // The dialog edits a copy holding only the URL and API key, so cancelling leaves the
        // loaded profile untouched.
        var profile = new Profile
        {
            Url = Profile.Url,
            ApiKey = Profile.ApiKey,
        };

        var dialog = new ProfileDialog(_dialogSvc.GetDialogHostEx(), _mediator, ref profile, true)
        {
            Title = "Edit Profile",
        };

        var response = await dialog.ShowAsync();
        if (response != ContentDialogResult.Primary)
            return;

        // Only the URL and API key are copied back; the other profile fields keep their values.
        Profile.Url = profile.Url;
        Profile.ApiKey = profile.ApiKey;

        await SaveProfile(Profile, true);
        await LoadProfiles();
    }

    [RelayCommand]
    private Task CopyVersionInformation()
    {
        // Copies the version and update channel as one line of text.
        Clipboard.SetText($"Version: {AppVersions.Version}; {AppVersions.Channel}");
        return Task.CompletedTask;
    }

    /// <summary>
    ///     Saves the current user profile and settings to the database
    /// </summary>
    [RelayCommand]
    private async Task SaveProfileAndSettings()
    {
        // Runs every attribute validation, including the simulator path checks, and shows the
        // errors instead of saving when any fail.
        ValidateAllProperties();
        if (HasErrors)
        {
            _snackbarService.ShowValidationError("Error Saving", GetErrors());
            return;
        }

        if (Profile == null)
        {
            await _uiStateService.ShowErrorMessage("No profile loaded");
            return;
        }

        // The progress box is opened only after the validation and profile checks, and the finally
        // block below closes it.
        _uiStateService.ShowProgressBox("Saving profile");

        // A fresh Settings object is built from the bindings. The fields the page doesn't bind are
        // carried over from the current settings.
        var newSettings = new Settings
        {
            AlwaysOnTop = AlwaysOnTop,
            AudioNotifications = AudioNotifications,
            DiscordStatusUpdate = DiscordStatusUpdate,
            Fs9Path = Fs9Path,
            FsxPath = FsxPath,
            Prepar3dPath = Prepar3dPath,
            UpdateCheckBeta = UpdateCheckBeta,
            UserTheme = UserTheme,
            XPlanePath = XPlanePath,
            SimBriefUsername = SimBriefUsername,
            XPlaneConnectionAddress = XPlaneConnectionAddress,
            CurrentCulture = Settings?.CurrentCulture ?? "",
            AudioDevice = Settings?.AudioDevice ?? "",
            UpdateRingKey = Settings?.UpdateRingKey ?? "",
            CheckSceneryUpdate = Settings?.CheckSceneryUpdate ?? false,
            LastSynced = Settings?.LastSynced ?? []
        };

        // Ties the saved settings to the loaded profile's id.
        newSettings.Profile = Profile.Id;

        try
        {
            // Settings are saved before the profile. If either save fails, the method returns
            // without replacing Settings or re-running the pipeline, while the finally block still
            // closes the progress box.
            var settingsSaved = await SaveSettings(newSettings);
            if (!settingsSaved)
                return;

            var profileSaved = await SaveProfile(Profile);
            if (!profileSaved)
                return;

            // Settings is replaced only after both saves succeeded.
            Settings = newSettings;

            Log.Information("Profile: {name}/{url}", Profile.Name, Profile.Url);
            Log.Information("Beta: {enabled}", Settings.UpdateCheckBeta);

            // Re-runs the startup pipeline with the saved profile. Success reapplies the theme
            // with the airline colour; a NoProfile failure is only logged, and other failures are
            // shown.
            var result = await _startupPipeline.RunAsync(Profile);
            result.Match(
                _ =>
                {
                    _mainWindowViewModel.UpdateAppTheme(Settings.UserTheme, _appConfig.AirlineConfig?.PrimaryThemeColor);
                },
                f =>
                {
                    if (f.Error.Kind == StartupErrorKind.NoProfile)
                    {
                        Log.Warning("SaveProfileAndSettings: pipeline returned NoProfile");
                        return;
                    }

                    _snackbarService.ShowError("Error", f.Error.Message, "");
                });
            // Rebuilds the list so a renamed or new profile shows up and the active one is
            // selected.
            await LoadProfiles();
        }
        catch (Exception error)
        {
            // Any exception from the saves, the pipeline or the reload is logged and shown with
            // its message.
            Log.Error("Error in API client; " + error.Message);
            _snackbarService.ShowError("Error", error.Message, "");
        }
        finally
        {
            _uiStateService.CloseProgressBox();
        }
    }

    /// <summary>
    ///     Saves the profile to the database
    /// </summary>
    /// <returns></returns>
    private async Task<bool> SaveProfile(Profile? profile, bool showSuccessPopup = false)
    {
        // URL and API key are both required. A missing one is logged and reported as false without
        // a snackbar.
        if (string.IsNullOrEmpty(profile.Url))
        {
            Log.Warning("Profile URL is empty, can't save");
            return false;
        }

        if (string.IsNullOrEmpty(profile.ApiKey))
        {
            Log.Warning("Profile API key is empty, can't save");
            return false;
        }

        try
        {
            await _appConfig.SaveProfile(profile, true);
        }
        catch (Exception error)
        {
            // Storage errors are shown with their message and reported as false rather than
            // thrown.
            _snackbarService.ShowError("Error Saving", error.Message, "");
            return false;
        }

        // The success popup is optional, so background saves can stay quiet.
        if (showSuccessPopup)
            _snackbarService.ShowSuccess("Saved!", "Profile saved");

        return true;
    }

    /// <summary>
    /// Returns false after showing the exception message instead of throwing, so a failed save does
    /// not propagate into the reactive pipelines that call it.
    /// </summary>
    private async Task<bool> SaveSettings(Settings? settings, bool showSuccessPopup = false)
    {
        try
        {
            await _appConfig.SaveSettings(settings);
        }
        catch (Exception error)
        {
            _snackbarService.ShowError("Error Saving", error.Message, "");
            return false;
        }

        if (showSuccessPopup)
            _snackbarService.ShowSuccess("Saved!", "Settings saved");

        return true;
    }

    /// <summary>
    ///     Deletes the currently loaded profile
    /// </summary>
    /// <returns></returns>
    [RelayCommand]
    private async Task DeleteProfile()
    {
        if (Profile == null)
        {
            Log.Warning("No profile to delete");
            return;
        }

        // Only a Yes answer, the primary button, leads to deletion.
        var dialog = new ContentDialog
        {
            Title = "Delete Profile",
            Content = "Are you sure you want to delete the " + Profile.Name +
                      " profile?",
            PrimaryButtonText = "Yes",
            CloseButtonText = "No",
            IsSecondaryButtonEnabled = false,
            DefaultButton = ContentDialogButton.Secondary
        };

        // Waits for the user's answer with no cancellation.
        var response = await _dialogSvc.ShowAsync(dialog, System.Threading.CancellationToken.None);

        if (response != ContentDialogResult.Primary)
            return;

        // After deletion Profile becomes a new empty profile, not null, so the edit button stays
        // visible. The list is then reloaded, which selects the active profile if it remains.
        await _configSvc.DeleteProfile(Profile);
        // After deletion the empty profile leaves Profile non-null, and the list reload reselects
        // the active profile if it remains.
        Profile = new Profile();
        await LoadProfiles();
    }


    /// <summary>
    ///     Opens the data window (AKA the Zombie Button)
    /// </summary>
    /// <returns></returns>
    [RelayCommand]
    private Task OpenDebugWindow()
    {
        // Opens the data window through the UI state service.
        _uiStateService.OpenDataWindow();
        return Task.CompletedTask;
    }

    /// <summary>
    ///     Opens the explorer.exe window in the current application directory
    /// </summary>
    /// <returns></returns>
    [RelayCommand]
    private void OpenInstallDirectory()
    {
        // Opens Explorer at the installation directory.
        Process.Start("explorer.exe", Files.InstalledDirectory);
    }

    /// <summary>
    /// Scans scenery for the loaded profile's simulator into the airport repository on a worker
    /// thread, then records the sync time for that simulator.
    /// </summary>
    [RelayCommand]
    private async Task SyncScenery()
    {
        // Both the active profile in the app config and the loaded profile on this page must
        // exist.
        if (_appConfig.Profile == null || Profile == null)
        {
            Log.Warning("No profile loaded to sync");
            return;
        }

        if (Settings == null)
        {
            Log.Warning("No settings loaded to sync");
            return;
        }

        // A profile whose simulator is still None cannot be synced, so the user is asked to save
        // their changes.
        if (Profile.SimType == SimType.None)
        {
            _snackbarService.ShowError("Error syncing", "Save your profile changes");
            return;
        }

        _uiStateService.ShowProgressBox("Syncing scenery");

        // Runs on the thread pool so the scan does not block the UI; any failure is turned into an
        // error text and shown after the try block.
        await Task.Run(async () =>
        {
            var error = "";

            try
            {
                // Only X-Plane simulators are scanned. For others the progress box is closed and
                // the method returns without recording a sync time.
                if (Profile.SimType.IsXPlane())
                {
                    // A missing X-Plane path becomes an ArgumentException, which the general
                    // handler below turns into an error message.
                    var simBasePath = this.Settings.GetSimBasePath(Profile.SimType);
                    if (simBasePath == null)
                        throw new ArgumentException("No path set for X-Plane");

                    Log.Information("Starting scan of {sim}, path: {path}", Profile.SimType.ToStringFast(), simBasePath);

                    var xplaneReader = new XPlaneDbReader { RootPath = simBasePath };
                    // Excluded airports from the app settings are applied to the repository before
                    // the scan, so the scan skips them.
                    _airportRepository.SetExcludedAirports(_appConfig.AppSettings.Scenery.ExcludedAirports);

                    await _airportRepository.ScanAndSave(xplaneReader);
                }
                else
                {
                    _uiStateService.CloseProgressBox();
                    return;
                }

                // The sync time is stored in UTC under the simulator; the property notification is
                // raised by hand because LastSyncDateTimeFriendly is computed from it.
                Settings.LastSynced[Profile.SimType] = DateTimeOffset.UtcNow;
                OnPropertyChanged(nameof(LastSyncDateTimeFriendly));
                // Saved without a popup, since the scan result is only reported on error.
                await SaveSettings(Settings);
            }
            catch (FileNotFoundException e)
            {
                Log.Error(e, "FileNotFoundException: {error}", e.Message);
                // For MSFS 2020 and 2024 the message is shown as is; for other simulators it is
                // prefixed with "File not found: ".
                error = Profile.SimType switch
                {
                    SimType.FlightSimulator2020 or SimType.FlightSimulator2024 => e.Message,
                    _ => "File not found: " + e.Message
                };
            }
            catch (IOException e)
            {
                // Placed after the FileNotFoundException handler because that type derives from
                // IOException and would otherwise be caught here.
                Log.Error(e, "IOException: {message}", e.Message);
                error = e.Message;
            }
            catch (UnauthorizedAccessException e)
            {
                Log.Error(e, "UnauthorizedAccessException: {error}", e.Message);
                // A permission failure is replaced by a hint to run as admin or check folder
                // security.
                error =
                    "There was an error trying to access the path, permissions denied. Run as admin or check the folder security";
            }
            catch (SceneryFileMissingException e)
            {
                Log.Error(e, "SceneryFileMissing: {error}", e.Message);
                error = e.Message;
            }
            catch (Exception e)
            {
                // Catches everything else, including the ArgumentException thrown for a missing
                // path.
                Log.Error(e, "{error}", e.Message);
                error = e.Message;
            }
            finally
            {
                // Closes the progress box whether the scan succeeded or failed.
                _uiStateService.CloseProgressBox();
            }

            // An error is shown only after the progress box has closed, and a successful sync
            // shows nothing.
            if (!string.IsNullOrEmpty(error))
            {
                _snackbarService.ShowError("Error Syncing", error, "");
            }
        });
    }
}
