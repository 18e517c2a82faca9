using Acars.SimClient.Enums;
using JetBrains.Annotations;

namespace Acars.SimClient.Contracts;

/// <summary>
///     Represents a semantic event produced by <see cref="Acars.SimClient.Clients.SimClientBase" />.
///     Implementations map this type to their chosen transport (MessagePipe,
///     in-app event bus, direct subscriber, queue, etc.).
/// </summary>
[UsedImplicitly]
public sealed record SimClientEvent(
    SimClientEventKind Kind,
    string? Message = null,
    Exception? Exception = null
);
