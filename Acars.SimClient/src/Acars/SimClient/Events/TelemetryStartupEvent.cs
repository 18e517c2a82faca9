/*
 * Wraps an AcarsStartRequest as an event record; Data must be set.
 */
using Acars.Models.SimClient;

namespace Acars.SimClient.Events;

public record TelemetryStartupEvent
{
    public required AcarsStartRequest Data { get; init; }
}
