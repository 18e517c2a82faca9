/*
 * Keeps an in-memory cache of airports for one simulator type, alongside an SQLite scenery
 * database whose file path follows that type. ScanAndSave empties the cache, refills it from a
 * scenery reader, and calls Save. Save recreates and migrates the database file, then writes every
 * non-excluded airport plus a version row in one transaction. Load reads all stored airports back
 * into the cache. The position lookups for closest airport, runways and gate query the database
 * directly, while GetAirport checks the cache first and caches what it finds. A static semaphore
 * serializes Load and Save across all instances.
 */
using System.Data;
using System.Diagnostics;
using System.IO.Enumeration;
using Acars.Configuration;
using Acars.Database.Context;
using Acars.Database.Interfaces;
using Acars.Database.Migrations;
using Acars.Models.Database;
using Acars.Models.Keys;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Microsoft.EntityFrameworkCore;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Scenery.Sources;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Database.Repositories;

public class AirportRepository : IAirportRepository
{
    /// <summary>
    /// Static with one permit, so it is shared by every instance. Only Load and Save take it; the
    /// lookup methods open their own contexts without waiting on it.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore = new(1, 1);

    /// <summary>
    /// Holds wildcard patterns matched by IsAirportExcluded; Save skips any airport whose ICAO
    /// matches one of them.
    /// </summary>
    private IList<string> ExcludedAirports = new List<string>();

    private SimType simType;

    private AirportCollection Airports { get; set; } = new();

    public SimType SimType
    {
        get => simType;
        // Setting the type always recomputes DatabasePath, which replaces any path assigned
        // directly beforehand.
        set
        {
            simType = value;
            DatabasePath = Files.GetSceneryDatabaseFilePath(value);
        }
    }

    /// <summary>
    /// Stays at the root directory until SimType is set. Save treats the value ":memory:" specially
    /// and skips deleting the file and creating its directory.
    /// </summary>
    public string DatabasePath { get; set; } = Files.RootDirectory;

    public void SetAirports(ICollection<Airport> airports)
    {
        Airports = new AirportCollection(airports);
    }

    public void SetExcludedAirports(IList<string> excludedAirports)
    {
        ExcludedAirports = excludedAirports;
    }

    /// <summary>
    /// The cache is cleared and replaced before Save runs. If Save throws, for example because
    /// SimType is None, the cache still holds the scanned airports.
    /// </summary>
    public async Task ScanAndSave(ISceneryReader reader)
    {
        await Clear();
        var stopwatch = new Stopwatch();
        stopwatch.Start();
        Airports = new AirportCollection(reader.GetAllAirports(true));
        stopwatch.Stop();
        var humanTime = stopwatch.Elapsed.HumanReadableTime();
        Log.Debug("Scan completed, time: {t}", humanTime);
        stopwatch.Restart();
        await Save();
        humanTime = stopwatch.Elapsed.HumanReadableTime();
        Log.Debug("Save completed, time: {t}", humanTime);
    }

    public async Task Load(SimType type)
    {
        // SimType is set after taking the semaphore, so DatabasePath does not change while a Save
        // is still running.
        var stopwatch = new Stopwatch();
        await Semaphore.WaitAsync();
        SimType = type;
        try
        {
            stopwatch.Start();
            Log.Information("Loading DB for {st}", type);
            await using var ctx = new SceneryDbContext(DatabasePath);
            List<Airport> airports;
            try
            {
                airports = await ctx.Airports.ToListAsync();
            }
            catch (Microsoft.Data.Sqlite.SqliteException)
            {
                throw;
            }
            catch (Exception e)
            {
                Log.Error(e, "DB Error: {error}", e.Message);
                throw new DataException("Error importing database, please re-sync the scenery");
            }

            // The cache is replaced only after the read succeeds, so a failed load leaves the
            // previous airports in place.
            Airports = new AirportCollection(airports);
        }
        finally
        {
            Semaphore.Release();
        }

        stopwatch.Stop();
        Log.Information("Loaded {count} airports from db in {time}", Airports.Count, stopwatch.Elapsed.HumanReadableTime());
    }

    public async Task<Airport?> FindClosestAirport(LatLonPoint location, CancellationToken cancellationToken = default)
    {
        var point = location.ToPoint();
        await using var ctx = new SceneryDbContext(DatabasePath);
        var stopwatch = new Stopwatch();
        stopwatch.Start();
        // Only airports whose Bounds geometry contains the point are candidates; the one with the
        // nearest Point wins. The result is null when the location lies outside every airport's
        // bounds.
        var airport = await ctx.Airports
            .Where(a => a.Point != null && a.Bounds != null && a.Bounds.Contains(point))
            .OrderBy(a => a.Point!.Distance(point))
            .AsNoTracking()
            .FirstOrDefaultAsync(cancellationToken);
        stopwatch.Stop();
        Log.Debug("Found closest airports in {time}ms", stopwatch.ElapsedMilliseconds);
        return airport;
    }

    public async Task<Runway[]> GetCurrentRunway(
        LatLonPoint location,
        Airport? airport,
        CancellationToken cancellationToken = default)
    {
        var point = location.ToPoint();
        await using var ctx = new SceneryDbContext(DatabasePath);
        var stopwatch = new Stopwatch();
        stopwatch.Start();
        // Returns every runway whose bounds contain the point, nearest first. For example, a point
        // where two runways cross yields both. The result is an empty array when nothing matches,
        // and it is limited to the airport's ICAO when one is given.
        var query = ctx.Runways.Where(a =>
            a.Bounds != null && a.Bounds.Contains(point));
        if (airport is not null)
            query = query.Where(c => c.ICAO == airport.ICAO);
        var runways = await query
            .OrderBy(rwy => rwy.Point!.Distance(point))
            .AsNoTracking()
            .ToArrayAsync(cancellationToken);
        stopwatch.Stop();
        return runways;
    }

    public async Task<Gate?> GetCurrentGate(LatLonPoint location, Airport? airport, CancellationToken cancellationToken = default)
    {
        var point = location.ToPoint();
        await using var ctx = new SceneryDbContext(DatabasePath);
        var stopwatch = new Stopwatch();
        stopwatch.Start();
        // Uses the same filtering as GetCurrentRunway but returns only the single nearest gate, or
        // null.
        var query = ctx.Gates.Where(c => c.Bounds != null && c.Bounds.Contains(point));
        if (airport is not null)
            query = query.Where(c => c.ICAO == airport.ICAO);
        var gate = await query
            .OrderBy(c => c.Point!.Distance(point))
            .AsNoTracking()
            .AsSplitQuery()
            .FirstOrDefaultAsync(cancellationToken);
        stopwatch.Stop();
        return gate;
    }

    public async Task<Airport?> GetAirport(IcaoCode icao, bool useCache = true, CancellationToken cancellationToken = default)
    {
        // A cache hit returns immediately. With useCache false the database is always queried, and
        // the result is still added to the cache.
        if (useCache)
        {
            var found = Airports.FindByAnyId(icao.Value);
            if (found is not null) return found;
        }

        try
        {
            await using var ctx = new SceneryDbContext(DatabasePath);
            var apt = await ctx.Airports.Where(x => x.ICAO == icao.Value)
                .Include(x => x.Runways)
                .Include(x => x.Gates)
                .AsSplitQuery()
                .AsNoTracking()
                .FirstOrDefaultAsync(cancellationToken);
            if (apt is null) return null;
            Airports.Add(apt);
            return apt;
        }
        catch (Exception e)
        {
            // Any failure is logged as a warning and ends in null, the same result as "not found".
            Log.Warning("[DB]: GetAirport: {error}", e.Message);
        }

        return null;
    }

    public Task Clear()
    {
        Airports.Clear();
        return Task.CompletedTask;
    }

    public void Add(Airport apt)
    {
        Airports.Add(apt);
    }

    public bool IsAirportExcluded(string icao)
    {
        // Each pattern is matched case-insensitively against the code, so "eg*" excludes "EGLL".
        // The check stops at the first match and returns false for an empty list.
        return ExcludedAirports.Any(apt => FileSystemName.MatchesSimpleExpression(apt.AsSpan(), icao.AsSpan(), true));
    }

    public async Task Save()
    {
        var stopwatch = new Stopwatch();
        Log.Information("Saving airport database");
        // Checked before taking the semaphore, because DatabasePath is only meaningful once a type
        // has been chosen.
        if (SimType == SimType.None) throw new ArgumentException("Unknown SimType!");
        await Semaphore.WaitAsync();
        try
        {
            stopwatch.Start();
            Log.Debug("Connection string: {path}", DatabasePath);
            if (DatabasePath != ":memory:")
            {
                if (File.Exists(DatabasePath))
                {
                    Log.Information("Scenery file for {type} exists, removing first", SimType.ToStringFast());
                    // Pooled connections can keep the file open; clearing the pools lets the
                    // delete succeed. A failure here is only logged, and the delete is still
                    // attempted.
                    try
                    {
                        // Clear Pool to free all files
                        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                    }
                    catch (Exception e)
                    {
                        Log.Error(e, "Error disposing: {error}", e.Message);
                    }

                    File.Delete(DatabasePath);
                }
                else
                    ((AbsolutePath)DatabasePath).Parent?.EnsureExistingDirectory();
            }

            // Builds the schema on the new, empty file before any rows are written.
            await Migrator.MigrateAirportDatabase(DatabasePath);
            var excludeCount = 0;
            // The filter lambda counts rejected airports as a side effect, so excludeCount is only
            // used for the final log line.
            var apts = Airports.FindAll(apt =>
            {
                if (!IsAirportExcluded(apt.ICAO)) return true;
                excludeCount++;
                return false;
            });
            Log.Debug("Starting write of {Total} airports", apts.Count);
            await using var ctx = new SceneryDbContext(DatabasePath);
            // The airports and the version row are committed together, so a failure before the
            // commit leaves neither of them stored.
            await using var transaction = await ctx.Database.BeginTransactionAsync();
            ctx.Airports.AddRange(apts);
            await ctx.SaveChangesAsync();
            // Insert new version so new migrations aren't applied
            ctx.Version.Add(new DbVersion
                { Id = 1, CurrentVersion = SceneryDbContext.MigrationVersion, CreatedOn = DateTime.UtcNow });
            await ctx.SaveChangesAsync();
            await transaction.CommitAsync();
            stopwatch.Stop();
            Log.Information("Saved to DB, time: {time}, total {total} excluded {excluded}", stopwatch.Elapsed.HumanReadableTime(), apts.Count, excludeCount);
        }
        catch (DbUpdateException dbq)
        {
            // Only DbUpdateException is caught; it is logged and rethrown so the caller can tell
            // that nothing was committed; other exceptions still propagate.
            Log.Error(dbq, "Error saving to database");
            throw;
        }
        finally
        {
            Semaphore.Release();
        }
    }

    public AirportRepository()
    {
    }

    /// <summary>
    /// Behaves like the ICollection overload but accepts any sequence, building a fresh collection
    /// from it.
    /// </summary>
    public void SetAirports(IEnumerable<Airport> airports)
    {
        Airports = new AirportCollection(airports);
    }
}
