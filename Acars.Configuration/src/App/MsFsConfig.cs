using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Acars.Configuration.App;

/// <summary>
/// MSFS-specific settings
/// </summary>
public class MsFsConfig : ObservableObject {
    /// <summary>
    /// Version of the LVar-providing MSFS module that must be installed
    /// </summary>
    public string LVarModuleVersion { get; set; } = "2.2.0";

    /// <summary>
    /// Minimum runway length (feet) that Major and Commercial fields will utilize at an airport
    /// </summary>
    public int MinimumRunwaySize { get; set; }

    /// <summary>
    /// During initial connection, it can be easy to loose track of what the PAUSE_STATE value is in MSFS.
    /// This setting manually checks the activepause LVar to confirm the last known state.
    /// </summary>
    public bool ManuallyCheckForActivePause { get; set; }
}
