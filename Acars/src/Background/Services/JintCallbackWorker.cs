/*
 * Takes items off the queue's Jint callback reader one at a time and runs each through a callback
 * runner or a rule runner. Both runners are bound to the session that was current when they were
 * built. Before each item, the queue's current session is compared with the last one seen: a
 * change resets the runners, a null session discards the item, and the runners are otherwise built
 * lazily on first use. Errors are logged per item and the loop continues. Stopping resets the
 * runners.
 */
using Acars.Background.WorkItems;
using Acars.Configuration.Interfaces;
using Acars.Domain.Scripting;
using Acars.Domain.Scripting.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Extensions;
using Acars.Models.SimClient;
using Acars.Services.Interfaces;
using Microsoft.Extensions.Hosting;
using Serilog;
using VSE.Storage;

namespace Acars.Background.Services;

/// <summary>
///     Background worker that consumes Jint callback and rules evaluation items
///     from BackgroundQueue.JintCallbackReader, executing scripts off the UI thread.
///     Owns its own CallbackRunner/RuleScriptRunner instances.
/// </summary>
public class JintCallbackWorker : BackgroundService
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IAudioService _audioService;
    private readonly IBackgroundQueue _backgroundTasks;
    private readonly IRulesService _rulesService;
    private CallbackRunner _callbackRunner;
    private bool _engineInitialized;
    /// <summary>
    /// Session seen on the previous item, compared by reference to detect a switch. It is kept
    /// apart from _session, which is the session the runners were built with.
    /// </summary>
    private Session _lastSeenSession;
    private RuleScriptRunner _ruleScriptRunner;
    /// <summary>
    /// Set by EnsureEngineInitialized and cleared by ResetEngine. Every dispatch passes this
    /// session, not the queue's live one.
    /// </summary>
    private Session _session;

    public JintCallbackWorker(
        IBackgroundQueue backgroundTasks,
        IAppConfig appConfig,
        IAppManager appManager,
        IAudioService audioService,
        IRulesService rulesService)
    {
        _backgroundTasks = backgroundTasks;
        _appConfig = appConfig;
        _appManager = appManager;
        _audioService = audioService;
        _rulesService = rulesService;
    }

    /// <summary>
    ///     Initializes a dedicated Jint engine for background script execution.
    ///     Called lazily when a session is available (via BackgroundQueue.CurrentSession).
    /// </summary>
    private void EnsureEngineInitialized()
    {
        // Once built, the runners are reused for every item until ResetEngine clears the flag.
        if (_engineInitialized)
        {
            return;
        }

        _session = _backgroundTasks.CurrentSession;
        // Returning without setting the flag makes the caller discard the item and try again on
        // the next one.
        if (_session == null)
        {
            Log.Warning("JintCallbackWorker: No active session — deferring engine init");
            return;
        }

        Log.Information("JintCallbackWorker: Initializing background Jint engine");

        try
        {
            // Initialize callback runner
            var callbackScripts = _rulesService.GetCallbackScriptPaths();
            // Both runners use the session's script storage. When it is null, each runner gets its
            // own new in-memory instance.
            _callbackRunner = new CallbackRunner(
                _appManager,
                _backgroundTasks,
                _audioService,
                _session.ScriptStorage ?? new InMemoryScriptStorage(),
                _appConfig.Profile,
                _session,
                callbackScripts.ToArray());
            // Setup runs once per build, before any timed or phase-change callback is dispatched
            // to this runner.
            _callbackRunner.CallScriptSetup();

            // Initialize rule script runner
            var ruleScripts = _rulesService.GetRuleScriptPaths();
            _ruleScriptRunner = new RuleScriptRunner(
                _appManager,
                _backgroundTasks,
                _audioService,
                _session.ScriptStorage ?? new InMemoryScriptStorage(),
                _appConfig.DirectoryManifest,
                _appConfig.Profile,
                _session,
                ruleScripts.ToArray());

            // Without an airline configuration, the rule runner is used with no configuration
            // applied.
            if (_appConfig.AirlineConfig != null)
            {
                _rulesService.ApplyRuleConfiguration(_ruleScriptRunner, _appConfig.AirlineConfig);
            }

            // Set only after both runners are built. An exception leaves it false, so the whole
            // init is retried on the next item and items are discarded meanwhile.
            _engineInitialized = true;
            Log.Information("JintCallbackWorker: Background Jint engine initialized (callbacks + rules)");
        }
        catch (Exception ex)
        {
            Log.Error(ex, "JintCallbackWorker: Failed to initialize background Jint engine");
        }
    }

    /// <summary>
    ///     Evaluates rules on the background engine while the PIREP is running.
    /// </summary>
    private void EvaluateRules(AcarsDataRequest data, AcarsDataRequest prevData)
    {
        // Both are null before the first successful init and after a reset.
        if (_ruleScriptRunner == null || _session == null)
        {
            return;
        }

        // Inactive-sim ticks must never reach the rule pipeline.
        if (data.SimInactive)
        {
            return;
        }

        // A PIREP counts as not running if IsRunning is false, or if its state is Filed or
        // EmergencyDescend. For example, EmergencyDescend skips rules even when IsRunning returns
        // true.
        var isNotRunning = !_session.Pirep.State.IsRunning();
        if (!isNotRunning)
        {
            var state = _session.Pirep.State;
            isNotRunning = state is PirepState.Filed or PirepState.EmergencyDescend;
        }

        if (isNotRunning)
        {
            return;
        }

        _ruleScriptRunner.EvaluateAllRules(_session, data, prevData);
    }

    /// <summary>
    ///     Resets the engine so the next EnsureEngineInitialized creates a fresh one with the new session.
    /// </summary>
    private void ResetEngine()
    {
        // Stop errors are logged and swallowed, so the fields below are cleared regardless.
        try
        {
            _callbackRunner?.Stop();
            _ruleScriptRunner?.Stop();
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "JintCallbackWorker: Error stopping Jint engines");
        }

        _callbackRunner = null;
        _ruleScriptRunner = null;
        _session = null;
        _engineInitialized = false;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        Log.Information("JintCallbackWorker: Starting consumer");

        try
        {
            await foreach (var workItem in _backgroundTasks.JintCallbackReader.ReadAllAsync(stoppingToken))
            {
                // Disposed at the end of each iteration, including after continue or a caught
                // error, so the queue's in-flight count drops back for every item.
                using var _ = _backgroundTasks.TrackInFlight();
                try
                {
                    // Gate 1: Check if the session has changed — reset engine if so
                    var currentSession = _backgroundTasks.CurrentSession;
                    if (currentSession != _lastSeenSession)
                    {
                        // The first session seen causes no reset because no runners exist yet. A
                        // switch to null does reset, which frees runners tied to the ended
                        // session.
                        if (_lastSeenSession != null)
                        {
                            ResetEngine();
                        }

                        _lastSeenSession = currentSession;
                    }

                    // Gate 2: Discard if no session is active
                    if (currentSession == null)
                    {
                        Log.Debug("JintCallbackWorker: No active session — discarding stale item");
                        // Items left over from a cancelled or ended session land here, because the
                        // queue clears its session on those transitions.
                        continue;
                    }

                    // Gate 3: Ensure engine is ready
                    EnsureEngineInitialized();
                    if (!_engineInitialized)
                    {
                        Log.Debug("JintCallbackWorker: Engine not initialized — discarding work item");
                        continue;
                    }

                    switch (workItem)
                    {
                        case TimedCallbackWorkItem timed:
                            // The runner is non-null here because the flag check above passed; the
                            // null-conditional only guards the call.
                            _callbackRunner?.RunTimedCallbacks(_session, timed.Data, timed.PrevData);
                            break;

                        case PhaseChangeCallbackWorkItem phase:
                            _callbackRunner?.RunPhaseChangeCallbacks(_session, phase.Data, phase.NewState,
                                phase.OldState);
                            break;

                        case RulesEvaluationWorkItem rules:
                            EvaluateRules(rules.Data, rules.PrevData);
                            break;

                        // Items of an unrecognised type are logged and skipped while still counted
                        // as in flight.
                        default:
                            Log.Warning("JintCallbackWorker: Unknown work item type {Type}", workItem.GetType().Name);
                            break;
                    }
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    // Per-item catch: broken script must not kill the worker
                    Log.Error(ex,
                        "JintCallbackWorker: Error processing {WorkItemType} (critical={IsCritical}). Discarding item",
                        workItem.GetType().Name, workItem.IsCritical);
                }
            }
        }
        catch (OperationCanceledException)
        {
            // Expected on shutdown
        }

        // Reached when the token cancels the read or when the channel completes.
        Log.Information("JintCallbackWorker: Consumer stopped");
    }

    public override async Task StopAsync(CancellationToken cancellationToken)
    {
        // A snapshot taken before the base class cancels the consumer loop.
        var remaining = _backgroundTasks.JintCallbackReader.Count;
        if (remaining > 0)
        {
            Log.Warning("JintCallbackWorker: Stopping with {Remaining} unprocessed items", remaining);
        }

        // Runners are stopped and cleared before the base class cancels the loop and awaits
        // ExecuteAsync.
        ResetEngine();
        await base.StopAsync(cancellationToken);
    }
}
