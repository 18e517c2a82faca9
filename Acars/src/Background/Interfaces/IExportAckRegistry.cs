using Acars.Models.Client;

namespace Acars.Background.Interfaces;

/// <summary>
/// Tracks position/log telemetry items that have been written to the export queue.
/// Called by PirepUpdateWorker after each position/log payload is enqueued.
/// </summary>
public interface IExportAckRegistry
{
    /// <summary>
    /// queueItemId is the id returned when the export row is enqueued; points are the telemetry in
    /// that row.
    /// </summary>
    void Register(int queueItemId, IReadOnlyList<AcarsTelemetryPoint> points);
    void Acknowledge(IEnumerable<int> queueItemIds);
}
