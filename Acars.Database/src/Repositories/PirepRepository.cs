/*
 * Writes, reads and deletes pireps in the main SQLite database, opening a new context for each
 * call. Save, both UpdateProperties overloads and Delete hold the process-wide MainDbLock write
 * lock for the whole call, shared with the other repositories on the same file, while
 * GetLatestPirep reads without it. Save chooses insert or update from the ID, UpdateProperties
 * writes only what a callback changes after the pirep is attached, and Delete removes the pirep
 * inside a transaction.
 */
using Acars.Database.Context;
using Acars.Configuration;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.Sqlite;
using Serilog;

namespace Acars.Database.Repositories;

public class PirepRepository : Interfaces.IPirepRepository
{
    private readonly IDbContextFactory<MainDbContext> _contextFactory;

    public PirepRepository(IDbContextFactory<MainDbContext> contextFactory)
    {
        _contextFactory = contextFactory;
    }

    private static SemaphoreSlim DatabaseLock => MainDbLock.WriteLock;

    /// <summary>
    /// Errors are logged and rethrown, so the caller gets the pirep back only when it was written.
    /// </summary>
    public async Task<Pirep> Save(Pirep pirep, CancellationToken ct)
    {
        await DatabaseLock.WaitAsync(ct);

        try
        {
            // Context creation sits inside the try, so the lock is released if it throws.
            await using var ctx = await _contextFactory.CreateDbContextAsync(ct);

            // Drops any tracked entries so the attached pirep graph is the only thing this save
            // writes.
            ctx.ChangeTracker.Clear();
            ctx.Pireps.Attach(pirep);

            // An ID of 0 or int.MinValue marks a pirep not yet stored, so it is inserted; any
            // other ID is treated as an existing row.
            if(pirep.Id is int.MinValue or 0)
            {
                ctx.Pireps.Entry(pirep).State = EntityState.Added;
                // Though set after the entry is marked Added, the timestamp is still written,
                // because the insert uses the entity's current values.
                pirep.CreatedOn = DateTime.UtcNow;
            }
            else
            {
                // Marking the whole entry Modified flags every property, so the update writes all
                // columns, including the ModifiedOn set below.
                ctx.Pireps.Entry(pirep).State = EntityState.Modified;
                ctx.ChangeTracker.DetectChanges();
                pirep.ModifiedOn = DateTime.UtcNow;
            }

            await ctx.SaveChangesAsync(ct);
        }
        catch (Exception e)
        {
            Log.Error(e, "PirepRepo::Save - {error}, inner={inner_error}", e.Message, e.InnerException?.Message);
            throw;
        }
        finally
        {
            DatabaseLock.Release();
        }

        return pirep;
    }

    public async Task<Pirep> GetLatestPirep(Profile profile)
    {
        await using var ctx = await _contextFactory.CreateDbContextAsync();

        // Takes the ID of the newest pirep by CreatedOn that is neither filed nor cancelled; with
        // no such row FirstOrDefaultAsync yields 0, which the check below turns into null.
        var pirepId = await ctx.Pireps.Where(p => p.State != PirepState.Filed && p.State != PirepState.Cancelled)
            .OrderByDescending(x => x.CreatedOn)
            .Select(x => x.Id)
            .FirstOrDefaultAsync();

        if (pirepId <= 0)
            return null;

        Log.Information("Latest PIREP has ID {pirepId}", pirepId);

        try
        {
            // The full pirep is loaded in a second query, untracked, and any failure while loading
            // is logged and returned as null.
            return await ctx.Pireps
                .Where(p => p.Id == pirepId)
                .AsSplitQuery()
                .AsNoTracking()
                .FirstOrDefaultAsync();
        }
        catch (Exception e)
        {
            Log.Error("Error deserializing! {error}", e);
            return null;
        }
    }

    public async Task UpdateProperties(Pirep pirep, Action<Pirep> updatePirepFunc, CancellationToken ct)
    {
        await DatabaseLock.WaitAsync(ct);

        try
        {
            // Created inside the try, so the lock is released if this throws.
            await using var ctx = await _contextFactory.CreateDbContextAsync(ct);

            // Attach comes before the callback so the context snapshots the current values first;
            // changes the callback then makes are detected and only those columns are written. If
            // the callback ran first, the snapshot would already hold the new values and nothing
            // would be saved.
            ctx.Pireps.Attach(pirep);
            updatePirepFunc.Invoke(pirep);
            try
            {
                // On a busy error (code 5) the save is retried once, straight away with no delay;
                // a second failure propagates.
                await ctx.SaveChangesAsync(ct);
            }
            catch (SqliteException ex) when (ex.SqliteErrorCode == 5) // SQLITE_BUSY
            {
                Log.Warning("Pirep.UpdateProperties: SQLITE_BUSY — retrying once");
                await ctx.SaveChangesAsync(ct);
            }
        }
        finally
        {
            DatabaseLock.Release();
        }
    }

    /// <summary>
    /// Marked obsolete with the error flag set, so any call to this overload fails to compile.
    /// </summary>
    [Obsolete("Use UpdateProperties(Pirep, Action<Pirep>, CancellationToken) instead", true)]
    public async Task UpdateProperties(Pirep pirep, Func<Pirep, Task> updatePirepFunc)
    {
        await DatabaseLock.WaitAsync();

        try
        {
            await using var ctx = await _contextFactory.CreateDbContextAsync();
            ctx.Pireps.Attach(pirep);
            await updatePirepFunc.Invoke(pirep);
            try
            {
                await ctx.SaveChangesAsync();
            }
            catch (SqliteException ex) when (ex.SqliteErrorCode == 5) // SQLITE_BUSY
            {
                Log.Warning("Pirep.UpdateProperties.Func: SQLITE_BUSY — retrying once");
                await ctx.SaveChangesAsync();
            }
        }
        finally
        {
            DatabaseLock.Release();
        }
    }

    public async Task Delete(Pirep pirep, CancellationToken ct)
    {
        await DatabaseLock.WaitAsync(ct);
        // Disposed by hand in the outer finally, before the lock is released.
        MainDbContext ctx = null;
        try
        {
            ctx = await _contextFactory.CreateDbContextAsync(ct);
            ctx.Pireps.Attach(pirep);

            await using var transaction = await ctx.Database.BeginTransactionAsync(ct);

            try
            {
                ctx.Remove(pirep);
                await ctx.SaveChangesAsync(ct);

                await transaction.CommitAsync(ct);
            }
            catch (Exception e)
            {
                // A failed delete is logged and rolled back but not rethrown, so the caller
                // returns normally and cannot tell that the pirep is still stored.
                Log.Error(e, "Error saving: {error}", e.InnerException?.Message);
                await transaction.RollbackAsync(ct);
            }
        }
        finally
        {
            // The context is disposed before the lock is released, so no other writer starts until
            // this context is gone.
            if (ctx != null)
                await ctx.DisposeAsync();
            DatabaseLock.Release();
        }
    }
}
