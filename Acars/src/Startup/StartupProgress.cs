namespace Acars.Startup;

/// <summary>
/// Reported to the progress callback before each step runs.
/// Used by the startup UI to advance a progress bar.
/// </summary>
/// <param name="Phase">The phase of the step about to run.</param>
/// <param name="StepIndex">Zero-based index of the step about to run.</param>
/// <param name="TotalSteps">Total number of steps the pipeline will run.</param>
public record StartupProgress(
    StartupPhase Phase,
    int StepIndex,
    int TotalSteps);
