/*
 * Loads an airline's remote configuration and licence for a profile, and passes profile listing
 * and deletion through to the app config. Airline config comes from the garmevex client, and every
 * rule's points are sign-flipped before it is returned; failures are logged and rethrown. Licence
 * loading first tries a cached proof file under the profile's airline root, checked against the
 * public key, fingerprint and host read from Replane. Only without a usable cache does it call the
 * live validator, and it caches the new proofs when they verify and are bound to each other.
 * Custom airline scripts are downloaded separately, after which the manifest and verification
 * hashes are refreshed.
 */
using Acars.ApiClient.Clients;
using Acars.ApiClient.Extensions;
using Acars.Configuration;
using Acars.Configuration.Release;
using Acars.Configuration.Interfaces;
using Acars.Errors;
using Acars.Managers.Interfaces;
using Acars.Models.Remote;
using Acars.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using Refit;
using Replane;
using Acars.Configuration.Replane;
using Acars.Licensing.Keygen;
using Acars.Licensing.Keygen.Interfaces;
using Serilog;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Services;

public partial class ConfigService : ObservableObject, IConfigService
{
    private readonly IGarmevexClient _garmevexClient;
    private readonly IAppConfig _config;
    private readonly IAppManager _manager;
    private readonly IReplaneClient _replane;
    private readonly IReplaneContext _replaneContext;
    private readonly IKeygenClientFactory _keygenClientFactory;

    public ConfigService(IGarmevexClient garmevexClient, IAppConfig appConfig, IAppManager appManager, IReplaneClient replane, IReplaneContext replaneContext, IKeygenClientFactory _keygenClientFactory)
    {
        _garmevexClient = garmevexClient;
        _config = appConfig;
        _manager = appManager;
        _replane = replane;
        _replaneContext = replaneContext;
        // The parameter shares the field's name, so `this.` is required; without it the parameter
        // would be assigned to itself and the field would stay null.
        this._keygenClientFactory = _keygenClientFactory;
    }

    /// <summary>
    /// The CommunityToolkit generator turns this field into a public Settings property that raises
    /// change notifications.
    /// </summary>
    [ObservableProperty] private Settings settings;

    public async Task<AirlineConfig> LoadAirlineConfig(Profile profile)
    {
        try
        {
            var config = await _garmevexClient.GetAirlineConfig(profile);
            if (!config.IsSuccessStatusCode)
            {
                Log.Error(config.Error, "LoadAirlineConfig: {status} from {url}", (int)config.StatusCode,
                    config.RequestMessage?.RequestUri);
                throw config.Error;
            }

            if (config.Content == null)
            {
                LogEmptyConfigResponse(config);
                throw new InvalidOperationException("No response content");
            }

            var airlineConfig = config.Content;
            foreach (var rule in airlineConfig.Rules)
                rule.Points = rule.Points * -1;
            return airlineConfig;
        }
        catch (ValidationApiException vapi)
        {
            // Refit's ValidationApiException derives from ApiException, so this handler must come
            // before the next one; it is logged and rethrown unchanged.
            Log.Error(vapi, "Error loading airline config");
            throw;
        }
        catch (ApiException apiEx)
        {
            // If the parsed API error carries an exception, that exception is thrown; otherwise
            // the message is wrapped in an HttpRequestException that keeps the original as its
            // inner exception.
            var error = apiEx.GetApiError();
            if (error.Error != null) throw error.Error;
            throw new HttpRequestException("Error connecting to garmeVex: " + error.Message, apiEx);
        }
    }

    /// <summary>
    ///     Logs the details of a config response that held no usable content, so the cause can be diagnosed.
    /// </summary>
    private static void LogEmptyConfigResponse(IApiResponse<AirlineConfig> response)
    {
        // The body falls back to "" when there is no error content, so the logged length is 0 and
        // at most 500 characters of the body are logged.
        var body = response.Error?.Content ?? "";
        Log.Error(response.Error,
            "LoadAirlineConfig: {status} {url} returned no usable content (content-type={contentType}, length={length}): {body}",
            (int)response.StatusCode, response.RequestMessage?.RequestUri,
            response.ContentHeaders?.ContentType?.ToString() ?? "none", body.Length, body.Truncate(500));
    }

    public async Task<License> LoadLicense(string domain, string licenseKey)
    {
        // Without a profile there is no airline root for the cache file, so null is returned
        // before any validation.
        if (_config.Profile == null)
            return null;

        // Licensing config is read from Replane, falling back to the compiled defaults; a blank PublicKey is treated
        // as none.
        var licConfig = _replane.Get<LicenseConfig>("licensing", _replaneContext.BuildContext(), LicenseConfig.Default)
                        ?? LicenseConfig.Default;
        // A whitespace-only key is passed on as null, the same as a missing key.
        var publicKey = string.IsNullOrWhiteSpace(licConfig.PublicKey) ? null : licConfig.PublicKey;

        var fingerprint = MachineFingerprint.Get();
        var cachePath = Path.Combine(_config.Profile.AirlineRootPath, "license.lic");
        var signedHost = licConfig.SignedHostOrDefault();

        // Prefer a still-valid offline copy of the proofs over a live validate call.
        var cached = LicenseCache.TryLoad(cachePath, licenseKey, publicKey, fingerprint,
            licConfig.LicenseExpirationTime, signedHost);
        if (cached is not null)
        {
            // The cached proof bodies go through the same parse-and-map path as a live result, so
            // no network call is made.
            var cachedValidation = KeygenClient.ParseValidation(cached.ValidateBody);
            var cachedEntitlements = KeygenClient.ParseEntitlements(cached.EntitlementsBody);
            return KeygenLicenseMapper.Map(cachedValidation, cachedEntitlements, domain, licConfig);
        }

        try
        {
            // The Keygen client is created for the base URI taken from the Replane licensing
            // config.
            var validator = new KeygenLicenseValidator(_keygenClientFactory.Create(licConfig.BaseUri()));
            var result = await validator.ValidateAsync(licenseKey, domain, licConfig, BuildMachineContext(domain));

            // Only cache the proofs when both verify and are bound to each other.
            if (LicenseCache.VerifyProof(result.ValidateProof, publicKey, signedHost) &&
                LicenseCache.VerifyProof(result.EntitlementsProof, publicKey, signedHost) &&
                LicenseCache.VerifyProofBindings(result.ValidateProof, result.EntitlementsProof))
                LicenseCache.Save(cachePath, result.ValidateProof, result.EntitlementsProof, licenseKey, fingerprint);

            // The licence is returned even if proof verification fails; in that case only the
            // caching is skipped.
            return result.License;
        }
        catch (InvalidLicenseException)
        {
            // A definitive rejection (invalid / expired / no entitlement) must surface to the caller.
            throw;
        }
        catch (Exception ex)
        {
            // Network, parsing and other non-licence failures give null instead of throwing, which
            // differs from a definitive InvalidLicenseException.
            Log.Error(ex, "Error loading license");
            return null;
        }
    }

    public async Task<IList<Profile>> GetProfiles()
    {
        return await _config.GetProfiles();
    }

    public async Task DeleteProfile(Profile profile)
    {
        await _config.DeleteProfile(profile);
    }

    /// <summary>
    ///     Downloads the remote configuration files to be used with this version.
    /// </summary>
    /// <param name="profile">Profile to synchronize.</param>
    /// <param name="airlineConfig">Config for the airline.</param>
    public async Task LoadAirlineDefinedConfig(Profile profile, AirlineConfig airlineConfig)
    {
        // The span may be null, hence the null-conditional Finish; the finally block closes it on
        // every path, including the early return.
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Config, "download-config");
        try
        {
            // A null or empty CustomConfigUrl skips downloading entirely.
            if (!string.IsNullOrEmpty(airlineConfig.CustomConfigUrl))
            {
                //Download the custom config
                Uri customUri;
                try
                {
                    customUri = new Uri(airlineConfig.CustomConfigUrl, UriKind.Absolute);
                }
                catch (UriFormatException e)
                {
                    // A malformed or relative URL is logged and nothing is downloaded; the
                    // profile's manifest is left unchanged.
                    Log.Error("Invalid URL for custom config: {url}; {e}", airlineConfig.CustomConfigUrl, e.Message);
                    return;
                }

                await ConfigDownloader.DownloadConfig(customUri, profile.ConfigPath);
                Log.Information("Downloaded airline custom scripts and content");
                // The manifest is reloaded after the download so that RulesPath reflects the new
                // files; hashes are regenerated only when a rules path exists.
                profile.Manifest = profile.LoadManifest();
                //Update the verification hashes for the local scripts
                if (profile.Manifest?.RulesPath != null)
                    _manager.GenerateVerificationHashes(profile.Manifest.RulesPath, true);
            }
        }
        finally
        {
            span?.Finish();
        }
    }

    /// <summary>
    ///     Machine context (OS platform, hostname) and pilot info (pilot ID, VA ID, domain, client version/channel)
    ///     sent with each licence validation.
    /// </summary>
    private IReadOnlyDictionary<string, string> BuildMachineContext(string domain)
    {
        // Any OS other than Windows or macOS is reported as "linux"; pilot_id and va_id are null
        // when no user or airline is set.
        return new Dictionary<string, string>
        {
            ["platform"] = OperatingSystem.IsWindows() ? "windows" : OperatingSystem.IsMacOS() ? "macos" : "linux",
            ["name"] = Environment.MachineName,
            ["pilot_id"] = _manager.User?.Ident,
            ["va_id"] = _manager.User?.Airline?.RemoteId.ToString(),
            ["domain"] = domain,
            ["version"] = AppVersions.Version.ToString(),
            ["channel"] = AppVersions.Channel.ToStringFast()
        };
    }
}
