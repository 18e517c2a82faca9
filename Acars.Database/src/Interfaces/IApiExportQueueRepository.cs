/*
 * Declares a stored queue of API export items that are enqueued, read back pending for one remote
 * PIREP id, counted, and deleted by id or all at once.
 */
using Acars.Models.Database;
using Acars.Models.Keys;

namespace Acars.Database.Interfaces;

public interface IApiExportQueueRepository
{
    Task<ApiExportQueueItem> EnqueueAsync(ApiExportQueueItem item, CancellationToken ct);
    Task<List<ApiExportQueueItem>> GetPendingAsync(PirepId remoteId, CancellationToken ct);
    Task DeleteAsync(IReadOnlyList<int> ids, CancellationToken ct);
    Task<int> GetPendingCountAsync();
    Task DeleteAllAsync();
}
