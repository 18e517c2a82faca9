/*
 * Pairs a log type with a sim data request as one value-compared, init-only event.
 */
using System.Runtime.CompilerServices;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient;

namespace Acars.Models.Events;

public record TelemetryEvent
{
    /// <summary>
    /// Required, so every initializer must set both properties.
    /// </summary>
    public required AcarsLogType LogType { get; init; }

    public required AcarsDataRequest Data { get; init; }
}
