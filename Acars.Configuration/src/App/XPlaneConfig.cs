using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.Configuration.App;

/// <summary>
/// X-Plane-specific settings
/// </summary>
public partial class XPlaneConfig : ObservableObject {
    /// <summary>
    /// Version of the required X-Plane plugin
    /// </summary>
    public string PluginVersion { get; set; } = "0.0.0";
}
