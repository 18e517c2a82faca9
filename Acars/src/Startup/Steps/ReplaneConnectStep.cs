/*
 * Connects the remote configuration client if needed, subscribes once to its change events, and
 * initializes Sentry from the "sentry" setting during the Initialization phase. Connection
 * failures are logged and the step still succeeds, so startup continues on default settings. Only
 * cancellation requested through the token is rethrown. When the sentry setting later changes,
 * OnConfigChanged reruns the same Sentry initialization.
 */
using System.Net.Sockets;
using Acars.Services.Interfaces;
using Replane;
using BRILEVIO.Utilities;

namespace Acars.Startup.Steps;

[StartupStep("ConfigSync", StartupPhase.Initialization)]
public class ReplaneConnectStep : IStartupStep
{
    private readonly ReplaneClient _client;
    private readonly IReplaneContext _replaneContext;
    /// <summary>
    /// Set atomically to 1 on the first subscription; 0 means the ConfigChanged handler is not
    /// attached yet. This keeps repeated runs of the step from attaching the handler twice.
    /// </summary>
    private int _configChangedSubscribed;

    public ReplaneConnectStep(ReplaneClient client, IReplaneContext replaneContext)
    {
        _client = client;
        _replaneContext = replaneContext;
    }

    public async Task<BRILEVIO.Utilities.OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            // A client that is already initialized is not connected again, so a repeated run
            // reuses the existing connection.
            if (!_client.IsInitialized)
            {
                await _client.ConnectAsync(ct);
                Log.Information("Configuration synced");
            }

            // Subscribe to Sentry config changes only once so Sentry re-initializes when the configuration changes.
            if (Interlocked.Exchange(ref _configChangedSubscribed, 1) == 0)
            {
                _client.ConfigChanged += OnConfigChanged;
            }

            // This runs even when the client was already connected. If ConnectAsync throws, the
            // subscription and this call are skipped and Sentry is not initialized in this run.
            InitSentry();
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            throw; // let pipeline handle cancellation
        }
        catch (Exception e)
        {
            Log.Warning(e, "Could not sync configuration — continuing with defaults");
        }

        return new BRILEVIO.Utilities.OperationResult<StartupError>.Success();
    }

    /// <summary>
    /// Changes to other config names are ignored. Exceptions are logged rather than thrown, so they
    /// never reach the client that raised the event.
    /// </summary>
    private void OnConfigChanged(object? sender, ConfigChangedEventArgs e)
    {
        if (e.ConfigName != "sentry")
        {
            return;
        }

        Log.Information("Sentry configuration changed — re-initializing Sentry");
        try
        {
            InitSentry();
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Sentry configuration callback failed");
        }
    }

    private void InitSentry()
    {
        // The default Sentry settings are used when the lookup yields null.
        var cfg = _client.Get<Configuration.Replane.SentryConfig>("sentry", _replaneContext.BuildContext(), Configuration.Replane.SentryConfig.Default)
            ?? Configuration.Replane.SentryConfig.Default;
        SentryMetrics.Init(AppVersions.ReleaseType, cfg.Dsn, cfg.TraceSampleRate, cfg.Enabled);
    }
}
