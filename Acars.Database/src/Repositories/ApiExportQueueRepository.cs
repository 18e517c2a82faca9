/*
 * Stores and removes queued export items in the main SQLite database, opening a short-lived
 * context per call. Writes take the process-wide lock from MainDbLock, shared with the other
 * repositories on the same file, and retry once when SQLite reports busy; reads do not take it.
 * Pending items for a remote ID come back oldest first, and deletes remove items by ID or clear
 * the table.
 */
using Acars.Database.Context;
using Acars.Models.Database;
using Acars.Models.Keys;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Serilog;

namespace Acars.Database.Repositories;

public class ApiExportQueueRepository : Interfaces.IApiExportQueueRepository
{
    private readonly IDbContextFactory<MainDbContext> _contextFactory;

    public ApiExportQueueRepository(IDbContextFactory<MainDbContext> contextFactory)
    {
        _contextFactory = contextFactory;
    }

    private static SemaphoreSlim DatabaseLock => MainDbLock.WriteLock;

    public async Task<ApiExportQueueItem> EnqueueAsync(ApiExportQueueItem item, CancellationToken ct)
    {
        await DatabaseLock.WaitAsync(ct);
        try
        {
            await using var ctx = await _contextFactory.CreateDbContextAsync(ct);
            ctx.ApiExportQueue.Add(item);
            try
            {
                // A busy error (code 5) triggers one retry after 100 ms on the same context, which
                // still holds the added item; a second failure propagates to the caller.
                await ctx.SaveChangesAsync(ct);
            }
            catch (SqliteException ex) when (ex.SqliteErrorCode == 5) // SQLITE_BUSY
            {
                Log.Warning("ApiExportQueue.EnqueueAsync: SQLITE_BUSY — retrying once");
                await Task.Delay(100, ct);
                await ctx.SaveChangesAsync(ct);
            }
            return item;
        }
        finally
        {
            DatabaseLock.Release();
        }
    }

    public async Task<List<ApiExportQueueItem>> GetPendingAsync(PirepId remoteId, CancellationToken ct)
    {
        await using var ctx = await _contextFactory.CreateDbContextAsync(ct);
        // Read without the write lock, so it may run alongside a write; items come back ordered by
        // creation time, oldest first.
        return await ctx.ApiExportQueue
            .Where(x => x.RemoteId == remoteId)
            .OrderBy(x => x.CreatedAt)
            .ToListAsync(ct);
    }

    public async Task DeleteAsync(IReadOnlyList<int> ids, CancellationToken ct)
    {
        // An empty ID list returns before the lock is taken, so no delete statement is issued.
        if (ids.Count == 0) return;

        await DatabaseLock.WaitAsync(ct);
        try
        {
            await using var ctx = await _contextFactory.CreateDbContextAsync(ct);
            try
            {
                // ExecuteDeleteAsync sends one delete statement straight to the database without
                // change tracking, so the retry below repeats the whole statement.
                await ctx.ApiExportQueue
                    .Where(x => ids.Contains(x.Id))
                    .ExecuteDeleteAsync(ct);
            }
            catch (SqliteException ex) when (ex.SqliteErrorCode == 5)
            {
                Log.Warning("ApiExportQueue.DeleteAsync: SQLITE_BUSY — retrying once");
                await Task.Delay(100, ct);
                await ctx.ApiExportQueue
                    .Where(x => ids.Contains(x.Id))
                    .ExecuteDeleteAsync(ct);
            }
        }
        finally
        {
            DatabaseLock.Release();
        }
    }

    public async Task<int> GetPendingCountAsync()
    {
        await using var ctx = await _contextFactory.CreateDbContextAsync();
        return await ctx.ApiExportQueue.CountAsync();
    }

    public async Task DeleteAllAsync()
    {
        await DatabaseLock.WaitAsync();
        try
        {
            await using var ctx = await _contextFactory.CreateDbContextAsync();
            try
            {
                // Removes every queued item; unlike the other writes, the busy retry here runs
                // with no delay.
                await ctx.ApiExportQueue.ExecuteDeleteAsync();
            }
            catch (SqliteException ex) when (ex.SqliteErrorCode == 5) // SQLITE_BUSY
            {
                Log.Warning("ApiExportQueue.DeleteAsync: SQLITE_BUSY — retrying once");
                await ctx.ApiExportQueue.ExecuteDeleteAsync();
            }
        }
        finally
        {
            DatabaseLock.Release();
        }
    }
}
