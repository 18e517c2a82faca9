namespace Acars.Configuration.App;

/// <summary>
/// Kernel and simulation runtime settings.
/// </summary>
public sealed class RulesConfig
{
    /// <summary>
    /// Default interval of 1000 between evaluations.
    /// </summary>
    public int EvaluationInterval { get; set; } = 1000;
}
