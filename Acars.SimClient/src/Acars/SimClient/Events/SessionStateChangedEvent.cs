/*
 * Wraps a single SessionStateChange value as an immutable event record.
 */
namespace Acars.SimClient.Events;

public record SessionStateChangedEvent
{
    public required SessionStateChange State { get; init; }
}
