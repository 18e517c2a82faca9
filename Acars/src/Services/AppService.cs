/*
 * Loads the application state for a chosen profile. At startup it fetches the remote configuration
 * and default scripts, and then, for a valid profile, loads the airline configuration, the
 * license, airline-defined scripts, the user and the airline list into the app manager and the
 * shared AppConfig singleton. A semaphore allows only one profile load at a time. Logos and news
 * are fetched on a background task that is not awaited. Failures are raised as LoadingError; those
 * from the user and airline loads are stored and send the UI to the settings tab. It also decides
 * whether the scenery database needs a rescan.
 */
using System.Diagnostics;
using Acars.ApiClient;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.Configuration;
using Acars.Configuration.Release;
using Acars.Database.Context;
using Acars.Errors;
using Acars.Handlers.Events;
using Acars.Managers.Interfaces;
using Acars.Models;
using Acars.Models.Client;
using Acars.Models.Enums;
using Acars.Models.Remote;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimClient.Extensions;
using Acars.Services.Interfaces;
using Acars.Utils;
using MessagePipe;
using Microsoft.EntityFrameworkCore;
using Nuke.Common.IO;
using Refit;
using Sentry;
using Serilog;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Services;

public class AppService(
    IAppManager appManager,
    IApiClient apiClient,
    IConfigService configService,
    IUIStateService uiStateService,
    IGarmevexClient garmevexClient,
    IAsyncPublisher<BannerLoaded> bannerLoadedPublisher)
    : IAppService
{
    private readonly IApiClient _apiClient = apiClient;
    private readonly IAppManager _appManager = appManager;
    private readonly IAsyncPublisher<BannerLoaded> _bannerLoadedPublisher = bannerLoadedPublisher;
    private readonly IConfigService _configService = configService;
    private readonly IGarmevexClient _garmevexClient = garmevexClient;
    private readonly IUIStateService _uiStateService = uiStateService;

    /// <summary>
    /// Single-permit semaphore guarding LoadApplicationFromProfile; it is tried with a zero
    /// timeout, so overlapping loads are dropped rather than queued.
    /// </summary>
    private readonly SemaphoreSlim SemaphoreLock = new(1, 1);

    private Profile _profile;

    /// <summary>
    /// Set true only after the user and airline data finish loading; read to skip reloading an
    /// identical profile and by CompleteApplicationConfigurationAfterLoad.
    /// </summary>
    public bool IsLoaded { get; set; }
    /// <summary>
    /// Message of the last LoadingError caught in LoadAllAirlineData, shown as a snackbar when
    /// loading ends without success.
    /// </summary>
    public string LoadingError { get; set; }

    public async Task ApplicationStartup()
    {
        Log.Verbose("In app startup, profile=" + AppConfig.Instance.Profile?.Name);

        // Download the appdata file here
        var appData = await _configService.DownloadRemoteConfig();
        // A null remote configuration skips the script download and the airport mapping reload,
        // but startup still goes on to the profile checks.
        if (appData != null)
        {
            _appManager.RemoteConfiguration = appData;

            if (AppConfig.Instance.Values.App.DownloadConfig)
            {
                // Awaited so that LoadAirportMappings runs only after the script download has
                // completed.
                await DownloadDefaultScripts(appData.Urls.ScriptsUrl);
                AppConfig.Instance.LoadAirportMappings();
            }
        }

        // If profile is null, we don't go any further and show the settings page instead
        // The application will hang here until the user saves the settings
        if (AppConfig.Instance.Profile == null)
        {
            IsLoaded = false;
            return;
        }

        // An invalid profile also leaves IsLoaded false, so
        // CompleteApplicationConfigurationAfterLoad will send the user to settings.
        if (!AppConfig.Instance.Profile.Validate())
        {
            IsLoaded = false;
            return;
        }

        _profile = AppConfig.Instance.Profile;

        await LoadApplicationFromProfile(_profile);
    }

    public async Task LoadApplicationFromProfile(Profile profile)
    {
        // Zero timeout: if another load holds the semaphore, this call returns at once and the
        // requested profile is not loaded.
        var acquired = await SemaphoreLock.WaitAsync(0);
        if (!acquired)
        {
            return;
        }

        try
        {
            // If the currently loaded profile is the same, we don't need to reload the app
            if (IsLoaded && AppConfig.Instance.Profile != null && AppConfig.Instance.Profile.Equals(profile))
            {
                // Returning inside the try still runs the finally block, so the semaphore is
                // released.
                return;
            }

            await _appManager.LoadProfile(profile);
            AppConfig.Instance.Profile = profile;
            // AirlineConfig must be assigned before LoadLicenseData runs, because the license
            // lookup and the Discord ID both read AppConfig.Instance.AirlineConfig. A load failure
            // throws LoadingError, which the catch below logs.
            AppConfig.Instance.AirlineConfig = await LoadAirlineConfig(profile);
            AppConfig.Instance.License = await LoadLicenseData(profile);

            if (AppConfig.Instance.AirlineConfig == null)
            {
                Log.Information("Failed to download airline configuration");
                return;
            }

            // Not awaited, so the airline config and data loads below proceed alongside logos and
            // news, and exceptions from this task do not reach the catch below.
            _ = Task.Run(async () =>
            {
                Log.Verbose("Background load");
                await LoadLogos();
                await LoadNews();
                Log.Verbose("Loaded");
            });

            Log.Verbose("Loading other configs");
            // Runs after License is set, because it only downloads when the license is premium.
            await LoadAirlineDefinedConfig(profile, AppConfig.Instance.AirlineConfig);

            Log.Verbose("airline data");
            await LoadAllAirlineData(profile, AppConfig.Instance.AirlineConfig);

            IsLoaded = true;
        }
        catch (Exception ex)
        {
            // Any failure, including a LoadingError from the config or license step, is only
            // logged here; IsLoaded is not changed.
            Log.Error(ex, "Error loading profile");
        }
        finally
        {
            SemaphoreLock.Release();
        }
    }

    /// <summary>
    /// Fetches the license using the profile domain and the license key of the already loaded
    /// airline configuration; both kinds of failure are rethrown as LoadingError with a prefixed
    /// message.
    /// </summary>
    public async Task<License> LoadLicenseData(Profile profile)
    {
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "validate-license");
        var time = new Stopwatch();
        time.Start();

        License license;

        try
        {
            license = await _configService.LoadLicense(profile.Domain, AppConfig.Instance.AirlineConfig.LicenseKey);
        }
        catch (InvalidLicenseException ex)
        {
            // InvalidLicenseException is caught before the general catch so it gets its own
            // message.
            Log.Error("InvalidLicenseException, ex=" + ex.Message + ", url=" + profile.Url);
            span?.Finish(ex);
            throw new LoadingError("Invalid license: " + ex.Message);
        }
        catch (Exception ex)
        {
            Log.Error("Error validating license, ex=" + ex.Message + ", url=" + profile.Url);
            span?.Finish(ex);
            throw new LoadingError("Error validating license: " + ex.Message);
        }
        finally
        {
            time.Stop();
            Log.Verbose($"Licenses loaded in {time.Elapsed.HumanReadableTime(true)}");
        }

        // A null result is an error, except on the Development release channel, where a premium
        // placeholder license is returned instead.
        if (license == null)
        {
            span?.Finish();
            var url = AppConfig.Instance.Profile.Url;
            Log.Error("No license found, url=" + url);

            if (AppManifestMeta.Channel == ReleaseChannel.Development)
            {
                license = new License
                {
                    Premium = true,
                };
                return license;
            }

            throw new LoadingError("License could not be found, please contact your admin");
        }

        // Only premium licenses push the airline's Discord application ID; the null-conditional
        // skips this when no Discord client exists.
        if (license.Premium)
        {
            // Set the Discord application ID given with the license
            _appManager.DiscordClient?.SetApplicationId(AppConfig.Instance.AirlineConfig.DiscordApplicationId);
        }

        span?.Finish();
        return license;
    }

    public async Task<AirlineConfig> LoadAirlineConfig(Profile profile)
    {
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "api-config");

        AirlineConfig config;
        try
        {
            config = await _configService.LoadAirlineConfig(profile);
        }
        catch (Exception ex)
        {
            Log.Error("Could not load airline configuration: {0}", ex.Message);
            throw new LoadingError("Couldn't load config, check your URL and API Key");
        }
        finally
        {
            span?.Finish();
        }

        if (config == null)
        {
            Log.Error("Could not load airline configuration: Return was null");
            throw new LoadingError("Couldn't load config, check your URL and API Key");
        }

        // If the config has no version string, it is taken from the "version" key of the status
        // response; empty content or a missing key leaves it empty.
        if (string.IsNullOrEmpty(config.VersionStr))
        {
            var statusResp = await _garmevexClient.GetStatus(profile);
            if (statusResp.Content != null && statusResp.Content.TryGetValue("version", out var value))
            {
                config.VersionStr = value;
            }
        }

        Log.Information("garmeVex Version: {version}", config.GarmevexVersion);
        _appManager.AddDisplayLog(LogType.Info, $"Loaded {config.Rules.Count} rules");

        span?.Finish();
        return config;
    }

    public async Task LoadAllAirlineData(Profile profile, AirlineConfig airlineConfig)
    {
        try
        {
            // The user and the airline list load concurrently; WhenAll waits for both and rethrows
            // an exception from either.
            await Task.WhenAll(LoadUser(profile), LoadAirlines());

            Log.Verbose("Initial data load completed");
            IsLoaded = true;
        }
        catch (LoadingError ex)
        {
            // Only LoadingError is handled here: it marks the app unloaded, stores the message and
            // opens settings. Other exceptions, such as the HTTP error from the user request,
            // propagate to the caller.
            IsLoaded = false;
            Log.Verbose("Error loading remote data: {0}", ex.Message);
            LoadingError = ex.Message;
            _uiStateService.NavigateToTab(SelectedTab.Settings);
        }

        // Runs after both success and a handled LoadingError, tagging Sentry with the active
        // profile.
        SentryMetrics.SetUser(AppConfig.Instance.Profile.Domain, AppConfig.Instance.Profile.ApiKey);
    }

    public async Task LoadNews()
    {
        // Just load the latest news from the user's subscribed airline
        var newsResponse = await _garmevexClient.GetNews(new PaginationParams { Limit = 1 });

        // A failed status rethrows the response error; a successful response with no items leaves
        // the previous News untouched.
        if (!newsResponse.IsSuccessStatusCode)
        {
            throw newsResponse.Error;
        }

        var news = newsResponse.Content?.Data;

        if (news == null || news.Count == 0)
        {
            return;
        }

        _appManager.News = news.First();
    }

    public void CompleteApplicationConfigurationAfterLoad()
    {
        // Only load if there was some kind of error prior and we need to redirect to settings
        if (!IsLoaded)
        {
            // The snackbar is shown only when a message was recorded; navigation to settings
            // happens either way.
            if (!string.IsNullOrEmpty(LoadingError))
            {
                _uiStateService.ShowSnackbarError("Error loading", LoadingError);
            }

            _uiStateService.NavigateToTab(SelectedTab.Settings);
        }
    }

    public async Task<bool> IsSceneryScanRequired(Profile profile = null)
    {
        // Falls back to the active profile; if both are null, ArgumentNullException is thrown.
        profile ??= AppConfig.Instance.Profile ?? throw new ArgumentNullException(nameof(profile));

        // Sim types for which IsFlightSimulator is true never need a scan.
        if (profile.SimType.IsFlightSimulator())
        {
            return false;
        }

        var path = Files.GetSceneryDatabaseFilePath(profile.SimType);
        if (!path.FileExists())
        {
            Log.Warning("No scenery file found for {sim}, scan is required", profile.SimType.ToStringFast());
            return true; // No file, will need a scan
        }

        // Get the current version of the database
        await using var ctx = new SceneryDbContext(path);
        bool scanRequired;
        try
        {
            // Reads the version row with Id 1. First throws if that row is missing, and the catch
            // treats this as needing a scan.
            var dbVersion =
                ctx.Version.Where(x => x.Id == 1).Select(x => x.CurrentVersion).First();

            // 7 is the lowest accepted database version. For example, version 6 logs a warning and
            // requires a scan, while 7 or higher does not.
            if (dbVersion >= 7)
            {
                scanRequired = false;
            }
            else
            {
                Log.Warning("Scenery DB: DB version is {version}, available is {availVersion}",
                    dbVersion, 7);
                scanRequired = true;
            }
        }
        catch (Exception ex)
        {
            Log.Warning("Error getting scenery DB version, {error}", ex.Message);
            scanRequired = true;
        }

        return scanRequired;
    }

    public async Task LoadLogos()
    {
        // Without a profile URL, no asset is downloaded or deleted.
        if (string.IsNullOrEmpty(AppConfig.Instance.Profile?.Url))
        {
            Log.Error("No profile set");
            return;
        }

        // Dashboard Logo
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "dl-dashboard-logo");
        // Each asset is downloaded when configured and deleted otherwise, so a removed logo does
        // not remain from an earlier load.
        if (!string.IsNullOrEmpty(AppConfig.Instance.AirlineConfig?.DashboardLogo))
        {
            await DownloadDashboardLogo(AppConfig.Instance.AirlineConfig.DashboardLogo, "dashboard_banner");
            Log.Debug("Downloading dashboard logo, url=" + AppConfig.Instance.AirlineConfig.DashboardLogo);
        }
        else
        {
            Assets.DeleteAsset(AppConfig.Instance.Profile, "dashboard_banner");
        }

        if (!string.IsNullOrEmpty(AppConfig.Instance.AirlineConfig?.DashboardLogoDark))
        {
            await DownloadDashboardLogo(AppConfig.Instance.AirlineConfig.DashboardLogoDark, "dashboard_banner_dark");
            Log.Debug("Downloading dashboard logo, url=" + AppConfig.Instance.AirlineConfig.DashboardLogoDark);
        }
        else
        {
            Assets.DeleteAsset(AppConfig.Instance.Profile, "dashboard_banner_dark");
        }

        span?.Finish();
        // Published after both dashboard banners are handled and before the splash assets load.
        await _bannerLoadedPublisher.PublishAsync(new BannerLoaded());

        // Splash Logo
        span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "dl-splash-logo");
        if (!string.IsNullOrEmpty(AppConfig.Instance.AirlineConfig?.SplashScreenLogo))
        {
            Log.Debug("Downloading splash logo, url=" + AppConfig.Instance.AirlineConfig.SplashScreenLogo);
            AppConfig.Instance.Profile.LogoPath = await HttpRequests.DownloadAsset(
                AppConfig.Instance.AirlineConfig.SplashScreenLogo,
                AppConfig.Instance.Profile, "splash_logo");
        }
        else
        {
            Assets.DeleteAsset(AppConfig.Instance.Profile, "splash_logo");
        }

        span?.Finish();

        // Splash Banner
        span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "dl-splash-banner");
        // Without a license the method returns here, so the splash banner is neither downloaded
        // nor deleted and the profile is not saved.
        if (AppConfig.Instance.License == null)
        {
            Log.Error("License not found in logo downloader");
            return;
        }

        // The splash banner is kept only for premium licenses; for other licenses any stored
        // banner is deleted.
        if (AppConfig.Instance.License.Premium)
        {
            if (!string.IsNullOrEmpty(AppConfig.Instance.AirlineConfig?.SplashScreenBanner))
            {
                Log.Debug("Downloading splash banner, url=" + AppConfig.Instance.AirlineConfig.SplashScreenBanner);
                AppConfig.Instance.Profile.SplashPath = await HttpRequests.DownloadAsset(
                    AppConfig.Instance.AirlineConfig.SplashScreenBanner,
                    AppConfig.Instance.Profile, "splash");
            }
            else
            {
                Assets.DeleteAsset(AppConfig.Instance.Profile, "splash");
            }
        }
        else
        {
            Assets.DeleteAsset(AppConfig.Instance.Profile, "splash");
        }

        try
        {
            // Persists the updated LogoPath and SplashPath; save errors are swallowed, so they do
            // not fail the background task.
            await AppConfig.Instance.SaveProfile(AppConfig.Instance.Profile, true);
        }
        catch
        {
            // ignored
        }

        span?.Finish();
    }

    public async Task DownloadDefaultScripts(string scriptsUrl)
    {
        if (string.IsNullOrEmpty(scriptsUrl))
        {
            return;
        }

        // The download runs on the thread pool, but the caller still awaits its completion.
        await Task.Run(async () =>
        {
            await ConfigDownloader.DownloadConfig(new Uri(scriptsUrl), Files.DefaultScriptsDirectory);
            Log.Information("Downloaded config scripts");
        });
    }

    private async Task LoadAirlines()
    {
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "load-airlines");
        // The fetch runs on the thread pool, and the continuation assigns Airlines on the captured
        // synchronization context. GetResult rethrows a LoadingError from the fetch, so the
        // awaited continuation faults with it. FromCurrentSynchronizationContext throws if the
        // calling thread has no synchronization context.
        await Task.Run(async () =>
            {
                var airlines = await _apiClient.Airlines();
                if (airlines == null)
                {
                    _appManager.AddDisplayLog(LogType.Error, "Couldn't load airlines");
                    throw new LoadingError("Could not load airlines from server");
                }

                _appManager.AddDisplayLog(LogType.Info, $"Loading {airlines.Count} airlines");
                return airlines;
            }).ContinueWith(task => { _appManager.Airlines = task.GetAwaiter().GetResult(); },
            TaskScheduler.FromCurrentSynchronizationContext());
        span?.Finish();
    }

    private async Task LoadUser(Profile profile)
    {
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "load-user");
        await Task.Run(async () =>
            {
                var user = await _garmevexClient.GetUser(profile);

                if (!user.IsSuccessStatusCode)
                {
                    // A non-success response throws the Refit error rather than LoadingError, so
                    // LoadAllAirlineData does not handle it.
                    throw user.Error;
                }

                var usr = user.Content?.Data;

                if (usr == null)
                {
                    span?.Finish();
                    throw new LoadingError("Couldn't load user, please check URL and API key");
                }

                _appManager.AddDisplayLog(LogType.Info, "Loaded pilot " + usr.Name);
                return usr;
            })
            .ContinueWith(task => { _appManager.User = task.GetAwaiter().GetResult(); },
                TaskScheduler.FromCurrentSynchronizationContext());

        span?.Finish();
    }

    /// <summary>
    /// Static: it reads settings and the license from AppConfig, and downloads only when
    /// airline-config download is enabled and the license is premium.
    /// </summary>
    public static async Task LoadAirlineDefinedConfig(Profile profile, AirlineConfig airlineConfig)
    {
        // Download & cache any user defined configuration from the API
        // This one only loads if the user has premium enabled
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "download-config");
        if (!AppConfig.Instance.Values.App.DownloadAirlineConfig || AppConfig.Instance.License == null ||
            !AppConfig.Instance.License.Premium)
        {
            return;
        }

        // ContinueWith runs whatever the outcome of the download, so the manifest is reloaded even
        // when no custom URL is set or the download fails.
        await Task.Run(async () =>
        {
            if (!string.IsNullOrEmpty(airlineConfig.CustomConfigUrl))
            {
                await ConfigDownloader.DownloadConfig(new Uri(airlineConfig.CustomConfigUrl), profile.ConfigPath);
                Log.Information("Downloaded airline custom scripts and content");
            }
        }).ContinueWith(_ => { profile.LoadManifest(); }, TaskScheduler.FromCurrentSynchronizationContext());

        span?.Finish();
    }

    private async Task DownloadDashboardLogo(string url, string logoName)
    {
        if (AppConfig.Instance.Profile == null)
        {
            Log.Fatal("Dashlogo: No profile loaded");
            return;
        }

        if (string.IsNullOrEmpty(url))
        {
            Assets.DeleteAsset(AppConfig.Instance.Profile, logoName);
            return;
        }

        // The continuation runs on the default scheduler, so BannerLoaded is published off the UI
        // context. task.Result rethrows a download failure wrapped in AggregateException.
        await Task.Run(async () =>
        {
            Log.Debug("Downloading dashboard logo, url=" + url);
            return await HttpRequests.DownloadAsset(url, AppConfig.Instance.Profile, logoName);
        }).ContinueWith(task =>
        {
            var data = task.Result;
            if (!string.IsNullOrEmpty(data))
            {
                // Publishes the downloaded file path, and only when the download returned one.
                _bannerLoadedPublisher.Publish(new BannerLoaded(data));
            }
        }, TaskScheduler.Default);
    }
}
