using Acars.Models.Keys;
using System.Threading;
using System.Threading.Tasks;

namespace Acars.Background.Interfaces;

/// <summary>
/// Flushes the API export queue for a single flight.
/// </summary>
public interface IExportQueueProcessor
{
    /// <summary>
    /// Processes only rows whose remote id matches.
    /// </summary>
    Task FlushAsync(PirepId remoteId, CancellationToken ct = default);
}
