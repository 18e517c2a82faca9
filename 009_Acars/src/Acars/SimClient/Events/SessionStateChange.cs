using NetEscapades.EnumGenerators;

namespace Acars.SimClient.Events;

/// <summary>
/// Generates extension helpers for these values, used instead of reflection-based enum methods.
/// </summary>
[EnumExtensions]
public enum SessionStateChange
{
    Started,
    Completed,
    Reset,
    Cancelled,
}
