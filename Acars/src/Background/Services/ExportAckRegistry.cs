using System.Collections.Concurrent;
using Acars.Background.Interfaces;
using Acars.Models.Client;

namespace Acars.Background.Services;

/// <summary>
///     Maps in-flight ExportQueue row ids to the telemetry points they carry.
///     Flips Pending/Exported flags only when the rows are acknowledged. Lost
///     registrations leave points in Pending.
/// </summary>
public class ExportAckRegistry : IExportAckRegistry
{
    private readonly ConcurrentDictionary<int, IReadOnlyList<AcarsTelemetryPoint>> _pending = new();

    public void Register(int queueItemId, IReadOnlyList<AcarsTelemetryPoint> points)
    {
        // An empty batch is never stored, so acknowledging its id later finds nothing and does
        // nothing.
        if (points.Count == 0) return;
        foreach (var p in points)
        {
            p.ExportPending = true;
        }

        // Registering the same id again replaces the earlier list; points from the replaced list
        // stay marked pending.
        _pending[queueItemId] = points;
    }

    public void Acknowledge(IEnumerable<int> queueItemIds)
    {
        // One timestamp is taken for the whole call, so every point acknowledged together gets the
        // same ExportedAt.
        var now = DateTimeOffset.UtcNow;
        foreach (var id in queueItemIds)
        {
            // Unknown ids or ids already acknowledged are skipped, so repeated or duplicate
            // acknowledgements are harmless.
            if (!_pending.TryRemove(id, out var points)) continue;
            foreach (var p in points)
            {
                p.Exported = true;
                p.ExportedAt = now;
                p.ExportPending = false;
            }
        }
    }
}
