using System.Diagnostics.CodeAnalysis;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// Holds in-flight commands keyed by their request ID. Access is not synchronized.
/// </summary>
internal sealed class PendingCommandRegistry
{
    private readonly Dictionary<SimClientRequest, ISimConnectCommand> _pending = new();

    /// <summary>
    /// Registering an ID that is already present replaces the earlier command without cancelling
    /// it.
    /// </summary>
    internal void Register(SimClientRequest requestId, ISimConnectCommand command) =>
        _pending[requestId] = command;

    /// <summary>
    /// Removes the command on lookup, so each response completes its command only once; TryGet
    /// leaves it in place for multi-part responses.
    /// </summary>
    internal bool TryComplete(
        SimClientRequest requestId,
        [MaybeNullWhen(false)] out ISimConnectCommand command)
    {
        if (_pending.TryGetValue(requestId, out command))
        {
            _pending.Remove(requestId);
            return true;
        }
        return false;
    }

    internal bool TryGet(SimClientRequest requestId, [MaybeNullWhen(false)] out ISimConnectCommand command) =>
        _pending.TryGetValue(requestId, out command);

    internal void Remove(SimClientRequest requestId) => _pending.Remove(requestId);

    /// <summary>
    /// Drains all in-flight commands, calling Cancel() on each before clearing
    /// the dictionary, so pending Tasks complete as Canceled rather than hanging.
    /// </summary>
    internal void CancelAll()
    {
        // Cancelling while iterating is fine only while no Cancel() changes this registry.
        foreach (var command in _pending.Values)
            command.Cancel();
        _pending.Clear();
    }
}
