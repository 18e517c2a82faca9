/*
 * Downloads the default scripts bundle when the remote "scripts" setting enables it, then loads
 * airport mappings from the default scripts directory during the Initialization phase. The
 * mappings are loaded whether or not the download ran, so a disabled download uses whatever copy
 * is already in that directory. Any exception from either part fails the step as a NetworkError
 * with a retry recovery.
 */
using Acars.Configuration;
using Acars.Configuration.Replane;
using Acars.Services.Interfaces;
using Replane;

namespace Acars.Startup.Steps;

[StartupStep("RemoteConfig", StartupPhase.Initialization)]
public class RemoteConfigStep : IStartupStep
{
    private readonly IAirportService _airportService;
    private readonly IReplaneClient _replane;
    private readonly IReplaneContext _replaneContext;

    public RemoteConfigStep(IReplaneClient replane,
        IReplaneContext replaneContext,
        IAirportService airportService)
    {
        _replane = replane;
        _replaneContext = replaneContext;
        _airportService = airportService;
    }

    public async Task<BRILEVIO.Utilities.OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            var scriptsCfg = _replane.Get<Configuration.Replane.ScriptsConfig>("scripts", _replaneContext.BuildContext(), Configuration.Replane.ScriptsConfig.Default)
                ?? Configuration.Replane.ScriptsConfig.Default;

            if (scriptsCfg.Enabled)
            {
                await DownloadDefaultScripts(scriptsCfg.Scripts);
            }
            else
            {
                Log.Information("Skipping download of latest default scripts");
            }

            // The path is joined with the directory type's "/" operator, giving
            // mappings/airports.json inside the default scripts directory.
            _airportService.LoadAirportMappings(Files.DefaultScriptsDirectory / "mappings/airports.json");

            return new BRILEVIO.Utilities.OperationResult<StartupError>.Success();
        }
        catch (Exception e)
        {
            Log.Error(e, "Error downloading default scripts");
            return new BRILEVIO.Utilities.OperationResult<StartupError>.Fail(new StartupError(StartupErrorKind.NetworkError,
                StartupPhase.Initialization,
                "Could not connect to the server to download configuration. Check your internet connection and try again.",
                e,
                StartupRecovery.RetryStartup));
        }
    }

    /// <summary>
    /// An empty URL skips the download silently. A relative URL makes the Uri constructor throw
    /// UriFormatException, which ExecuteAsync reports as a NetworkError.
    /// </summary>
    private static async Task DownloadDefaultScripts(string scriptsUrl)
    {
        if (string.IsNullOrEmpty(scriptsUrl))
        {
            return;
        }

        await ConfigDownloader.DownloadConfig(new Uri(scriptsUrl, UriKind.Absolute),
            Files.DefaultScriptsDirectory);
        Log.Information("Downloaded config scripts");
    }
}
