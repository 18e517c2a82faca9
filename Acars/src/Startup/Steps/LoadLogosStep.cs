/*
 * Downloads the airline's two dashboard banners, the splash logo and, for premium licenses, the
 * splash banner into the profile's assets during the PostLoad phase. Any stored asset whose URL is
 * no longer configured is deleted. ExecuteAsync returns success in every case: HTTP errors are
 * logged per asset inside LoadLogos, and any other error is logged and swallowed. After the
 * dashboard banners a BannerLoaded event is published. At the end the profile is saved, which
 * persists the splash paths written onto it. It relies on LoadLicenseStep having set the license;
 * without one, the splash banner section and the save are skipped.
 */
using System.Buffers;
using Acars.Configuration.Interfaces;
using Acars.Handlers.Events;
using Acars.Utils;
using Flurl.Http;
using MessagePipe;
using BRILEVIO.Utilities;

namespace Acars.Startup.Steps;

[StartupStep("LoadLogos", StartupPhase.PostLoad)]
public class LoadLogosStep : IStartupStep
{
    private readonly IAppConfig _appConfig;
    private readonly IPublisher<BannerLoaded> _bannerLoadedPublisher;

    public LoadLogosStep(IAppConfig appConfig, IPublisher<BannerLoaded> bannerLoadedPublisher)
    {
        _appConfig = appConfig;
        _bannerLoadedPublisher = bannerLoadedPublisher;
    }

    public async Task<OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            await LoadLogos();
        }
        catch (Exception e)
        {
            // Logo loading is cosmetic — don't block startup
            Log.Error(e, "Unexpected error in logo loading — continuing");
        }

        return new OperationResult<StartupError>.Success();
    }

    private async Task LoadLogos()
    {
        // Without a profile URL nothing is downloaded or deleted and no BannerLoaded event is
        // published.
        if (_appConfig.Profile == null || string.IsNullOrEmpty(_appConfig.Profile?.Url))
        {
            Log.Error("No profile set");
            return;
        }

        // Load dashboard banner
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Startup, "dl-dashboard-logo");
        // An empty or missing URL deletes the stored asset, so a banner removed from the airline
        // configuration also disappears locally.
        if (!string.IsNullOrEmpty(_appConfig.AirlineConfig?.DashboardLogo))
        {
            Log.Debug("Downloading dashboard logo, url={AirlineConfigDashboardLogo}", _appConfig.AirlineConfig.DashboardLogo);
            try
            {
                // Dashboard banners go through DownloadDashboardLogo, which does not record a path
                // on the profile. Only the splash assets store their paths.
                await DownloadDashboardLogo(_appConfig.AirlineConfig.DashboardLogo, "dashboard_banner");
            }
            catch (FlurlHttpException ex)
            {
                var error = await ex.GetResponseStringAsync();
                Log.Error("Error downloading dashboard logo: {url}: {status} - {error}",
                    _appConfig.AirlineConfig.DashboardLogo, ex.StatusCode, error);
            }
        }
        else
        {
            Assets.DeleteAsset(_appConfig.Profile, "dashboard_banner");
        }

        // Load dashboard banner dark
        if (!string.IsNullOrEmpty(_appConfig.AirlineConfig?.DashboardLogoDark))
        {
            try
            {
                await DownloadDashboardLogo(_appConfig.AirlineConfig.DashboardLogoDark, "dashboard_banner_dark");
            }
            catch (FlurlHttpException ex)
            {
                var error = await ex.GetResponseStringAsync();
                Log.Error("Error downloading dashboard logo dark: {url}: {status} - {error}",
                    _appConfig.AirlineConfig.DashboardLogoDark, ex.StatusCode, error);
            }

            Log.Debug("Downloading dashboard logo, url={AirlineConfigDashboardLogoDark}", _appConfig.AirlineConfig.DashboardLogoDark);
        }
        else
        {
            Assets.DeleteAsset(_appConfig.Profile, "dashboard_banner_dark");
        }
        // One span covers both dashboard banners.
        span?.Finish();

        // The event is published even when either banner download failed, because those failures
        // are only logged.
        _bannerLoadedPublisher.Publish(new BannerLoaded());

        // Load splash logo
        span = SentryMetrics.GetSpan(SentryMetrics.Category.Startup, "dl-splash-logo");
        if (!string.IsNullOrEmpty(_appConfig.AirlineConfig?.SplashScreenLogo))
        {
            Log.Debug("Downloading splash logo, url={AirlineConfigSplashScreenLogo}", _appConfig.AirlineConfig.SplashScreenLogo);
            try
            {
                // The returned local path is recorded on the profile. If the download throws, the
                // assignment is skipped and LogoPath keeps its previous value.
                _appConfig.Profile.LogoPath = await Assets.DownloadAsset(_appConfig.AirlineConfig.SplashScreenLogo, _appConfig.Profile, "splash_logo");
            }
            catch (FlurlHttpException ex)
            {
                var error = await ex.GetResponseStringAsync();
                Log.Error("Error downloading splash logo: {url}: {status} - {error}",
                    _appConfig.AirlineConfig.SplashScreenLogo, ex.StatusCode, error);
            }
        }
        else
        {
            Log.Debug("No splash logo found, removing old one if it exists");
            Assets.DeleteAsset(_appConfig.Profile, "splash_logo");
        }
        span?.Finish();

        // Load splash banner — premium only
        span = SentryMetrics.GetSpan(SentryMetrics.Category.Startup, "dl-splash-banner");
        // Returning here also skips saving the profile, so a splash logo path set above is not
        // persisted in this run.
        if (_appConfig.License == null)
        {
            Log.Error("License not found in logo downloader");
            return;
        }

        // Without premium, any stored splash banner is deleted whether or not a URL is configured.
        if (_appConfig.License.Premium)
        {
            if (!string.IsNullOrEmpty(_appConfig.AirlineConfig?.SplashScreenBanner))
            {
                Log.Debug("Downloading splash banner, url={AirlineConfigSplashScreenBanner}", _appConfig.AirlineConfig.SplashScreenBanner);
                try
                {
                    _appConfig.Profile.SplashPath = await Assets.DownloadAsset(_appConfig.AirlineConfig.SplashScreenBanner, _appConfig.Profile, "splash");
                }
                catch (FlurlHttpException ex)
                {
                    var error = await ex.GetResponseStringAsync();
                    Log.Error("Error downloading splash banner: {url}: {status} - {error}",
                        _appConfig.AirlineConfig.SplashScreenBanner, ex.StatusCode, error);
                }
            }
            else
            {
                Assets.DeleteAsset(_appConfig.Profile, "splash");
            }
        }
        else
        {
            Assets.DeleteAsset(_appConfig.Profile, "splash");
        }

        // Persists the LogoPath and SplashPath assignments made above.
        try { await _appConfig.SaveProfile(_appConfig.Profile); } catch { /* Never let a save failure propagate */ }
        span?.Finish();
    }

    /// <summary>
    /// Downloads one dashboard asset under the given name without storing its path. An empty URL
    /// deletes the asset instead. HTTP errors are logged here rather than thrown.
    /// </summary>
    private async Task DownloadDashboardLogo(string url, string logoName)
    {
        if (_appConfig.Profile == null)
        {
            Log.Fatal("Dashlogo: No profile loaded");
            return;
        }

        if (string.IsNullOrEmpty(url))
        {
            Assets.DeleteAsset(_appConfig.Profile, logoName);
            return;
        }

        Log.Debug("Downloading dashboard logo, url={Url}", url);
        try
        {
            await Assets.DownloadAsset(url, _appConfig.Profile, logoName);
        }
        catch (FlurlHttpException ex)
        {
            var error = await ex.GetResponseStringAsync();
            Log.Error("HTTP error downloading {file}: {status} - {error}", url, ex.StatusCode, error);
        }
    }
}
