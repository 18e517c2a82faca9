using NetEscapades.EnumGenerators;

namespace Acars.Models.Client.Enums;

/// <summary>
/// Defines optional subtype classification inside <see cref="AcarsLogType"/>.
/// </summary>
[EnumExtensions]
public enum AcarsLogSubtype
{
    /// <summary>
    /// No subtype. Generic entry.
    /// </summary>
    None,

    /// <summary>
    /// Represents a generic event/state transition subtype.
    /// </summary>
    StateChange,

    /// <summary>
    /// Indicates the feature transitioned to paused.
    /// </summary>
    StartPause,

    /// <summary>
    /// Indicates the feature resumed after pause.
    /// </summary>
    EndPause
}
