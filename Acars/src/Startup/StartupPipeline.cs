/*
 * Runs a supplied sequence of startup steps for one profile, allowing one run at a time. RunAsync
 * rejects a null profile, then takes the semaphore without waiting, stores the profile in the
 * shared app config and runs each step in order, reporting progress before each one. The first
 * failing step's result is returned as is. Cancellation and other exceptions become ConfigError
 * failures, and a semaphore that was taken is always released.
 */
using System.Reflection;
using Acars.Configuration.Interfaces;
using Serilog;
using BRILEVIO.Utilities;

namespace Acars.Startup;

/// <summary>
/// Executes all <see cref="IStartupStep"/>s in the order they are supplied.
/// Stops on the first step that returns <see cref="OperationResult{TError}.Fail"/>.
/// </summary>
public class StartupPipeline : IStartupPipeline, IDisposable
{
    private readonly IAppConfig _appConfig;
    private readonly IEnumerable<IStartupStep> _steps;
    /// <summary>
    /// Limits the pipeline to one run at a time; a concurrent call does not queue.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1, 1);

    public StartupPipeline(IEnumerable<IStartupStep> steps, IAppConfig appConfig)
    {
        _steps = steps;
        _appConfig = appConfig;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        _semaphore.Dispose();
    }

    /// <inheritdoc />
    public async Task<OperationResult<StartupError>> RunAsync(
        Acars.Configuration.Profile? profile,
        IProgress<StartupProgress>? progress = null,
        CancellationToken ct = default)
    {
        if (profile is null)
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.NoProfile,
                StartupPhase.Initialization,
                "No profile configured. Please set up a profile in Settings.",
                null, StartupRecovery.NavigateToSettings));

        // A zero timeout makes this a non-blocking check: if another run holds the semaphore, this
        // call reports Success without running any step. It sits outside the try so that finally
        // releases only a semaphore this call acquired.
        if (!await _semaphore.WaitAsync(0, ct))
            return new OperationResult<StartupError>.Success();

        try
        {
            // Set before any step runs, so steps that read the profile from config see this one.
            _appConfig.Profile = profile;
            // Enumerated once so the count and indexing stay consistent for the whole run.
            var stepList = _steps.ToList();
            var totalSteps = stepList.Count;

            for (var i = 0; i < totalSteps; i++)
            {
                var step = stepList[i];
                var attr = step.GetType().GetCustomAttribute<StartupStepAttribute>();
                var stepName = attr?.Name ?? step.GetType().Name;
                // Steps without the attribute are logged under their type name and reported in the
                // Initialization phase.
                var phase = attr?.Phase ?? StartupPhase.Initialization;

                Log.Verbose("Pipeline: executing step {StepName} ({Index}/{Total})",
                    stepName, i + 1, totalSteps);

                // StepIndex is zero-based and sent before the step runs, so four steps report 0 to
                // 3 of 4 and nothing reports completion.
                progress?.Report(new StartupProgress(phase, i, totalSteps));

                var result = await step.ExecuteAsync(ct);
                if (result is OperationResult<StartupError>.Fail failure)
                {
                    Log.Error(failure.Error.Exception,
                        "Pipeline: step {StepName} failed — {Message}",
                        stepName, failure.Error.Message);
                    return failure;
                }

                if (result is OperationResult<StartupError>.Success)
                    Log.Verbose("Pipeline: step {StepName} completed", stepName);
            }

            return new OperationResult<StartupError>.Success();
        }
        catch (OperationCanceledException)
        {
            // Cancellation is returned as a ConfigError with a retry hint rather than thrown to
            // the caller.
            Log.Information("Pipeline: startup cancelled by caller");
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ConfigError,
                StartupPhase.Initialization,
                "Startup was cancelled.",
                null, StartupRecovery.RetryStartup));
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Pipeline: unhandled exception during startup");
            // Unlike the cancellation case, this failure carries the exception and the profile
            // name.
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ConfigError,
                StartupPhase.Initialization,
                ex.Message, ex, StartupRecovery.RetryStartup,
                profile.Name));
        }
        finally
        {
            _semaphore.Release();
        }
    }
}
