namespace Acars.Configuration.App;

/// <summary>
/// Microsoft Flight Simulator specific settings.
/// </summary>
public sealed class MsFsConfig
{
    /// <summary>
    /// Expected version string of the LVar module.
    /// </summary>
    public string LVarModuleVersion { get; set; } = "1.0.7";
    /// <summary>
    /// Default minimum runway size is 450.
    /// </summary>
    public int MinimumRunwaySize { get; set; } = 450;
    public bool ManuallyCheckForActivePause { get; set; }
}
