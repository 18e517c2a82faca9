using Acars.Models.SimClient;

namespace Acars.SimClient.Events;

/// <summary>
/// Data on connected
/// </summary>
public class StartupEventArgs : EventArgs
{
    /// <summary>
    /// One way flight status data
    /// </summary>
    public required AcarsStartRequest Data { get; init; }
}
