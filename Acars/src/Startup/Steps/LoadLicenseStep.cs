/*
 * Loads the airline's license during the RemoteData phase, after checking that both a profile and
 * the airline configuration are present. An invalid license becomes an AuthError. A missing
 * license fails on every release channel except Pirep, where a premium license is substituted. For
 * premium licenses it configures the Discord client from the remote "discord" setting, letting the
 * airline configuration supply its own application ID. Finally it stores the license on the app
 * config, where LoadLogosStep reads it.
 */
using Acars.Configuration;
using Acars.Configuration.Release;
using Acars.Configuration.Interfaces;
using Acars.Errors;
using Acars.Managers.Interfaces;
using Acars.Services.Interfaces;
using Microsoft.Extensions.Options;
using Replane;
using BRILEVIO.Utilities;

namespace Acars.Startup.Steps;

[StartupStep("LoadLicense", StartupPhase.RemoteData)]
public class LoadLicenseStep : IStartupStep
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IConfigService _configService;
    private readonly IReplaneClient _replane;
    private readonly IReplaneContext _replaneContext;

    public LoadLicenseStep(
        IConfigService configService,
        IAppConfig appConfig,
        IAppManager appManager,
        IReplaneClient replane,
        IReplaneContext replaneContext)
    {
        _configService = configService;
        _appConfig = appConfig;
        _appManager = appManager;
        _replane = replane;
        _replaneContext = replaneContext;
    }

    public async Task<OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            var profile = _appConfig.Profile;
            if (profile == null)
            {
                return new OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ConfigError,
                    StartupPhase.RemoteData,
                    "No profile configured. Cannot load license.",
                    RecoveryAction: StartupRecovery.NavigateToSettings));
            }

            var airlineConfig = _appConfig.AirlineConfig;
            // The license key, Discord ID and airline name all come from this configuration.
            // Unlike a missing profile, the recovery offered here is a startup retry.
            if (airlineConfig == null)
            {
                return new OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ConfigError,
                    StartupPhase.RemoteData,
                    "Airline configuration not loaded. Cannot validate license.",
                    RecoveryAction: StartupRecovery.RetryStartup));
            }

            License? license;
            try
            {
                // InvalidLicenseException is caught separately so it maps to AuthError. Any other
                // exception from loading falls through to the outer catch.
                license = await _configService.LoadLicense(profile.Domain, airlineConfig.LicenseKey);
            }
            catch (InvalidLicenseException e)
            {
                Log.Error(e, "InvalidLicenseException, url={ProfileUrl}", profile.Url);
                return new OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.AuthError,
                    StartupPhase.RemoteData,
                    $"Invalid license: {e.Message}",
                    e,
                    StartupRecovery.ContactAdmin));
            }

            if (license == null)
            {
                // A null license is fatal except on the Pirep channel. There it is replaced by a
                // premium license, so the Discord setup below still runs.
                if (AppVersions.Channel != ReleaseChannel.Pirep)
                {
                    Log.Error("No license found, url={GarmevexUrl}", profile.Url);
                    return new OperationResult<StartupError>.Fail(new StartupError(
                        StartupErrorKind.ConfigError,
                        StartupPhase.RemoteData,
                        "License could not be found",
                        RecoveryAction: StartupRecovery.ContactAdmin));
                }

                license = new License { Premium = true };
            }

            if (license.Premium)
            {
                var url = profile.Url;

                // The default Discord config is used both when the lookup falls back to it and
                // when the lookup returns null.
                var discordCfg = _replane.Get<Configuration.Replane.DiscordConfig>("discord", _replaneContext.BuildContext(), Configuration.Replane.DiscordConfig.Default)
                    ?? Configuration.Replane.DiscordConfig.Default;

                // When Discord is disabled remotely an empty ID is set. If DiscordClient is null,
                // every Discord call in this block is skipped.
                _appManager.DiscordClient?.SetApplicationId(discordCfg.Enabled ? discordCfg.ApplicationId : "");

                // Airline config can override the discord app ID
                if (discordCfg.Enabled && !string.IsNullOrEmpty(airlineConfig.DiscordApplicationId))
                {
                    // This override applies only when the remote setting enables Discord, so a
                    // remote disable wins over an airline-supplied ID.
                    _appManager.DiscordClient?.SetApplicationId(airlineConfig.DiscordApplicationId);
                }

                _appManager.DiscordClient?.SetGarmevexUrl(url);
                _appManager.DiscordClient?.SetAirlineName(airlineConfig.AirlineName);
            }

            // The license is stored only after the premium setup; non-premium licenses leave the
            // Discord client untouched.
            _appConfig.License = license;

            return new OperationResult<StartupError>.Success();
        }
        catch (Exception e)
        {
            // Any other exception, including one from the Discord setup, becomes a ConfigError
            // that shows the exception message, and the license is not stored.
            Log.Error(e, "Error loading license data");
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ConfigError,
                StartupPhase.RemoteData,
                $"Error validating license: {e.Message}",
                e,
                StartupRecovery.ContactAdmin));
        }
    }

}
