using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.Configuration.App;

/// <summary>
/// The configuration data for the realtime connection
/// </summary>
public class RealtimeConfig : ObservableObject {
    /// <summary>
    /// Null when absent from configuration; callers must handle a missing key.
    /// </summary>
    public string? Key { get; set; }

    public string? HttpKey { get; set; }
}
