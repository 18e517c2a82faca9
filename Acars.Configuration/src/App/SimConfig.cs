using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.App;

/// <summary>
/// Settings relating to how the sims are interacted with
/// </summary>
public class SimConfig {
    /// <summary>
    /// MSFS-specific settings
    /// </summary>
    public MsFsConfig MsFs { get; set; } = default!;

    /// <summary>
    /// X-Plane-specific settings
    /// </summary>
    public XPlaneConfig XPlane { get; set; } = default!;
}
