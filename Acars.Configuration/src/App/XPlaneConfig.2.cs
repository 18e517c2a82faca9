namespace Acars.Configuration.App;

/// <summary>
/// X-Plane specific settings.
/// </summary>
public sealed class XPlaneConfig
{
    /// <summary>
    /// Expected X-Plane plugin version string.
    /// </summary>
    public string PluginVersion { get; set; } = "2.0.0";
}
