using Acars.Models.Client.Enums;
using Acars.Models.SimClient;

namespace Acars.Models.Events;

/// <summary>
/// Provides data for telemetry-related events.
/// </summary>
public class TelemetryEventArgs : EventArgs
{
    /// <summary>
    /// Gets the log type of the telemetry event.
    /// </summary>
    public required AcarsLogType LogType { get; init; }

    /// <summary>
    /// Gets the data associated with the telemetry event.
    /// </summary>
    public required AcarsDataRequest Data { get; init; }
}
