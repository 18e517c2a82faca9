using NetEscapades.EnumGenerators;

namespace Acars.Models.Client.Enums;

/// <summary>
/// Defines log entry types for thick-client aircraft use cases and feature-state transitions.
/// </summary>
[EnumExtensions]
public enum AcarsLogType
{
    /// <summary>
    /// A time-series flight telemetry point.
    /// </summary>
    Telemetry,

    /// <summary>
    /// A discrete in-flight or state transition event.
    /// </summary>
    Event,

    /// <summary>
    /// A human-readable log message for operations timeline and troubleshooting.
    /// </summary>
    DisplayLog,

    /// <summary>
    /// Indicates a thick-client feature lifecycle marker such as active/pause/resume/end.
    /// </summary>
    FeatureStateChange
}
