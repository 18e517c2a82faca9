using Acars.Configuration.Validation;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.App;

/// <summary>
/// The configuration data for live runtime
/// </summary>
public partial class AppConfig : ObservableObject {
    /// <summary>
    /// Checks for updated releases
    /// </summary>
    public bool CheckForUpdates { get; set; } = false;

    /// <summary>
    /// True to show a confirmation prompt when exiting
    /// </summary>
    public bool ConfirmExit { get; set; } = true;

    /// <summary>
    /// The origin URL the application retrieves its data from
    /// </summary>
    public string OriginUrl { get; set; } = default!;

    /// <summary>
    /// Will keep local configuration matching origin
    /// </summary>
    public bool DownloadConfig { get; set; } = true;

    /// <summary>
    /// Will automatically merge in airline related config changes
    /// </summary>
    public bool DownloadAirlineConfig { get; set; } = true;

    /// <summary>
    /// Database settings
    /// </summary>
    public DatabaseConfig Database { get; set; } = default!;
}
