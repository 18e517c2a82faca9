/*
 * Runtime state change with an optional message and exception, plus retry attempt, limit and
 * delay, each null when unused.
 */
using Acars.SimClient.Enums;
using JetBrains.Annotations;

namespace Acars.SimClient.Contracts;

[UsedImplicitly]
public sealed record SimRuntimeEvent(
    SimRuntimeState State,
    string? Message = null,
    Exception? Exception = null,
    int? RetryAttempt = null,
    int? MaxRetries = null,
    TimeSpan? RetryDelay = null
);
