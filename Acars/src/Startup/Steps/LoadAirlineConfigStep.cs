/*
 * Remote-data startup step that loads the airline configuration for the configured profile and
 * stores it on the app config. It fails toward settings when there is no profile or the service
 * returns null. It fills a missing version from the server status call. Thrown exceptions become
 * auth, outdated-client or general server errors, each with a recovery action.
 */
using Acars.ApiClient.Clients;
using Acars.ApiClient.Errors;
using Acars.Configuration.Interfaces;
using Acars.Models.Client;
using Acars.Models.Remote;
using Acars.Services.Interfaces;
using Serilog;

namespace Acars.Startup.Steps;

[StartupStep(
    "LoadAirlineConfig",
    StartupPhase.RemoteData
)]
public class LoadAirlineConfigStep(
    IConfigService configService,
    IAppConfig appConfig,
    Managers.Interfaces.IAppManager appManager,
    IGarmevexClient garmevexClient
) : IStartupStep
{
    public async Task<BRILEVIO.Utilities.OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            var profile = appConfig.Profile;
            // Without a profile there is nothing to load from, so the step fails before any
            // network call.
            if (profile is null)
            {
                return new BRILEVIO.Utilities.OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ConfigError,
                    StartupPhase.RemoteData,
                    "No profile configured. Cannot load airline config.",
                    null,
                    StartupRecovery.NavigateToSettings
                ));
            }

            var config = await configService.LoadAirlineConfig(profile);
            // A null result with no exception still counts as a server error.
            if (config is null)
            {
                Log.Error("Could not load airline configuration: Return was null");
                return new BRILEVIO.Utilities.OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ServerError,
                    StartupPhase.RemoteData,
                    "Couldn't load config, check your URL and API Key",
                    null,
                    StartupRecovery.NavigateToSettings
                ));
            }

            // The status call runs only when the version string is empty; the version stays empty
            // if the content is null or has no "version" key.
            if (string.IsNullOrEmpty(config.VersionStr))
            {
                var statusCall = await garmevexClient.GetStatus(profile);
                if (statusCall.Content is not null && statusCall.Content.TryGetValue("version", out var v))
                {
                    config.VersionStr = v;
                }
            }

            Log.Information("garmeVex Version: {version}", config.GarmevexVersion);
            appManager.AddDisplayLog(LogType.Info, $"Loaded {config.Rules.Count} rules");
            // The config is stored only after every check passes, so a failed run leaves the
            // previous AirlineConfig unchanged.
            appConfig.AirlineConfig = config;
            return new BRILEVIO.Utilities.OperationResult<StartupError>.Success();
        }
        catch (InvalidApiKey ea)
        {
            // The specific handlers come before the general one, which would otherwise catch these
            // exceptions.
            Log.Error(ea, "Invalid API key");
            return new BRILEVIO.Utilities.OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.AuthError,
                StartupPhase.RemoteData,
                "The API key provided is invalid",
                ea,
                StartupRecovery.NavigateToSettings
            ));
        }
        catch (VersionTooOldException ev)
        {
            // Only an outdated client points to an update check instead of settings.
            Log.Error(ev, "Client version too old");
            return new BRILEVIO.Utilities.OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "Your client version is too old",
                ev,
                StartupRecovery.CheckForUpdate
            ));
        }
        catch (Exception e)
        {
            // Any other failure, including one from the status call, becomes a server error sent
            // to settings.
            Log.Error(e, "Error loading airline config");
            return new BRILEVIO.Utilities.OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "Could not load airline configuration. Check your URL and API key in Settings.",
                e,
                StartupRecovery.NavigateToSettings
            ));
        }
    }
}
