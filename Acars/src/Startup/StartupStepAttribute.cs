namespace Acars.Startup;

/// <summary>
/// Marks a startup step class with its display name and phase.
/// The pipeline uses the name in its log messages and reports the phase as progress.
/// </summary>
/// <param name="name">Human-readable label for this step.</param>
/// <param name="phase">Which startup phase this step belongs to.</param>
[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public sealed class StartupStepAttribute(string name, StartupPhase phase) : Attribute
{
    /// <summary>Step display name.</summary>
    public string Name { get; } = name;

    /// <summary>Group category for diagnostics and UI.</summary>
    public StartupPhase Phase { get; } = phase;
}
