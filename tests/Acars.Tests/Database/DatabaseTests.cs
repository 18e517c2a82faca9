/*
 * Exercises the database layer against real SQLite files in a per-test temp directory. It covers
 * migrations for the main, scenery and cache databases, the pirep and export-queue repositories,
 * edits to a flight's Fields, and gate and runway lookups both from a saved scenery database and
 * through a simulator proxy. Most tests go through MainDatabase, which migrates a logbook file and
 * points the static MainDbContext.DatabasePath at it, so every context from the returned factory
 * opens that file. Dispose clears the SQLite connection pools before deleting the directory,
 * because pooled connections keep the files open.
 */
using Acars.Configuration;
using Acars.Database;
using Acars.Database.Context;
using Acars.Database.Repositories;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Database;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.Interfaces;
using Acars.Tests.Scenery;
using BRILEVIO.Scenery.Sources;
using BRILEVIO.Utilities.GeoUtils;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System.Reflection;
using UnitsNet;

namespace Acars.Tests.Database;

/// <summary>
/// The contexts keep their file path in a static, so the database tests run one after another.
/// </summary>
[CollectionDefinition("Database", DisableParallelization = true)]
public class DatabaseCollection;

[Collection("Database")]
public class DatabaseTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty directory and no
    /// file carries over between tests.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("acars-db-").FullName;

    public void Dispose()
    {
        // Pooled connections still hold the database files open, and the recursive delete on the
        // next line needs them closed.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_dir, true);
    }

    /// <summary>
    /// Creates the logbook at profile/logbook.db under the test directory, then sets the static
    /// path so contexts from the returned factory open it. Calling this twice in one test reuses
    /// the same file.
    /// </summary>
    private async Task<MainDbContextFactory> MainDatabase()
    {
        var path = Path.Combine(_dir, "profile", "logbook.db");
        await Migrator.MigrateMainDatabase(path);
        MainDbContext.DatabasePath = path;
        return new MainDbContextFactory(null!); // the path set on the context wins over the profile's
    }

    /// <summary>
    /// Runs each migrator on a path with no file yet. For every context it checks that the applied
    /// migrations equal the full list in the same order, and that the model has no changes without
    /// a migration.
    /// </summary>
    [Fact]
    public async Task Migrations_apply_to_fresh_main_scenery_and_cache_files()
    {
        var main = Path.Combine(_dir, "profile", "logbook.db"); // the folder does not exist yet
        var scenery = Path.Combine(_dir, "xp.db");
        var cache = Path.Combine(_dir, "cache.db");

        await Migrator.MigrateMainDatabase(main);
        await Migrator.MigrateAirportDatabase(scenery);
        await Migrator.MigrateCacheDatabase(cache);

        foreach (var ctx in new DbContext[] { new MainDbContext(main), new SceneryDbContext(scenery), new CacheDbContext(cache) })
        {
            await using (ctx)
            {
                Assert.NotEmpty(ctx.Database.GetMigrations());
                Assert.Equal(ctx.Database.GetMigrations(), await ctx.Database.GetAppliedMigrationsAsync());
                // The context's type name is the failure message, so a failure names the database
                // whose model drifted.
                Assert.False(ctx.Database.HasPendingModelChanges(), ctx.GetType().Name);
            }
        }

        // Writing one row proves the migrated cache has a usable Kvps table, not just a migration
        // history.
        await using var cacheCtx = new CacheDbContext(cache);
        cacheCtx.Kvps.Add(new Kvp("token", "abc"));
        await cacheCtx.SaveChangesAsync();
    }

    /// <summary>
    /// The first Save assigns a database Id, and UpdateProperties applies the lambda to the tracked
    /// pirep. GetLatestPirep then returns the row with its route, notes, RemoteId and a set
    /// ModifiedOn.
    /// </summary>
    [Fact]
    public async Task A_pirep_is_saved_updated_and_loaded()
    {
        var repo = new PirepRepository(await MainDatabase());
        var pirep = new Pirep { DepartureIcao = "EGLL", ArrivalIcao = "LFPG", FlightNumber = 123, FlightType = "J", RemoteId = PirepId.From("remote-1") };

        await repo.Save(pirep, CancellationToken.None);
        Assert.True(pirep.Id > 0);

        await repo.UpdateProperties(pirep, p => p.Notes = "diverted", CancellationToken.None);
        await repo.Save(pirep, CancellationToken.None); // a saved pirep is written again as an update
        var loaded = await repo.GetLatestPirep(null!);

        Assert.Equal((pirep.Id, "EGLL", "LFPG", "diverted"), (loaded.Id, loaded.DepartureIcao, loaded.ArrivalIcao, loaded.Notes));
        Assert.Equal(PirepId.From("remote-1"), loaded.RemoteId);
        // A non-default ModifiedOn shows that saving stamps the row.
        Assert.NotEqual(default, loaded.ModifiedOn);

        await repo.Delete(pirep, CancellationToken.None);
        await Assert.ThrowsAnyAsync<DbUpdateException>(() => repo.Save(pirep, CancellationToken.None)); // its row is gone, so nothing is written
    }

    /// <summary>
    /// A telemetry point built with OnGround false must still read false after the pirep is saved
    /// and loaded back.
    /// </summary>
    [Fact]
    public async Task An_airborne_position_point_loads_off_the_ground()
    {
        var repo = new PirepRepository(await MainDatabase());
        var pirep = new Pirep { DepartureIcao = "EGLL", ArrivalIcao = "LFPG", FlightNumber = 1, FlightType = "J", RemoteId = PirepId.From("remote-1") };
        pirep.Acars.Add(AcarsTelemetryPoint.Create(pirep, AcarsLogType.Telemetry, new AcarsDataRequest { OnGround = false }));

        await repo.Save(pirep, CancellationToken.None);

        Assert.False((await repo.GetLatestPirep(null!)).Acars.Single().AcarsData.OnGround);
    }

    /// <summary>
    /// Forces context creation to fail, then restores the path and requires the next Save to
    /// finish. A lock left held by the failed call would make that Save wait until the 10 s limit
    /// and throw a TimeoutException.
    /// </summary>
    [Fact]
    public async Task A_failed_context_creation_does_not_keep_the_write_lock()
    {
        var factory = await MainDatabase();
        var path = MainDbContext.DatabasePath;
        MainDbContext.DatabasePath = ""; // no logbook chosen and no profile loaded, so no context can be made
        // Any exception is accepted, because only the failure matters, not which type an empty
        // path raises.
        await Assert.ThrowsAnyAsync<Exception>(() => new PirepRepository(factory).Delete(new Pirep(), CancellationToken.None));

        MainDbContext.DatabasePath = path;
        var pirep = new Pirep { DepartureIcao = "EGLL", ArrivalIcao = "LFPG", FlightNumber = 1, FlightType = "J", RemoteId = PirepId.From("remote-1") };
        // WaitAsync turns a hang into a TimeoutException after 10 seconds instead of blocking the
        // test run.
        await new PirepRepository(factory).Save(pirep, CancellationToken.None).WaitAsync(TimeSpan.FromSeconds(10));
        Assert.True(pirep.Id > 0);
    }

    /// <summary>
    /// Covers both ways of editing Fields: assigning a new dictionary (B2) and changing a key of
    /// the loaded one in place (C3). Each edit is saved in one context and checked in a fresh one,
    /// so the value comes from the file and not from the tracked entity.
    /// </summary>
    [Fact]
    public async Task Edited_flight_fields_are_saved()
    {
        var factory = await MainDatabase();
        await using (var ctx = factory.CreateDbContext())
        {
            ctx.Flights.Add(new Flight { Ident = "VA1", Fields = new() { ["gate"] = "A1" } });
            await ctx.SaveChangesAsync();
        }

        foreach (var replace in new[] { true, false })
        {
            await using (var ctx = factory.CreateDbContext())
            {
                var flight = await ctx.Flights.SingleAsync();
                if (replace) flight.Fields = new() { ["gate"] = "B2" };
                else flight.Fields["gate"] = "C3";
                await ctx.SaveChangesAsync();
            }
            await using (var ctx = factory.CreateDbContext())
                Assert.Equal(replace ? "B2" : "C3", (await ctx.Flights.SingleAsync()).Fields["gate"]);
        }
    }

    /// <summary>
    /// The airport the caller holds carries NEW1, while the simulator lists it only under OLD1. The
    /// gate is found only if the repository asks the simulator by the code given to SetSimIcao.
    /// </summary>
    [Fact]
    public async Task A_renamed_airport_finds_its_gate_in_the_simulator_under_the_sim_code()
    {
        var inSim = new Airport("OLD1", 47.45, 8.56);
        var gate = new Gate { Name = "A1", Radius = Length.FromMeters(30) };
        gate.SetLocation(47.45, 8.56);
        inSim.Gates.Add(gate);
        // DispatchProxy yields an ISimRuntime whose calls all go to SimWithAirports.Invoke.
        var sim = DispatchProxy.Create<ISimRuntime, SimWithAirports>();
        ((SimWithAirports)(object)sim).Airports["OLD1"] = inSim;
        var renamed = new Airport("OLD1", 47.45, 8.56);
        renamed.SetSimIcao("NEW1", "OLD1");

        var repo = new AirportSimClientRepository(sim);

        Assert.Equal("A1", (await repo.GetCurrentGate(gate.Location, renamed))?.Name);
    }

    /// <summary>A simulator that knows only the airports given to it; the repository asks it just for airports.</summary>
    public class SimWithAirports : DispatchProxy
    {
        public Dictionary<string, Airport> Airports { get; } = [];

        /// <summary>
        /// Every call, whatever the method, returns a completed Task holding the airport for the
        /// first argument read as an IcaoCode, or null for an unknown code. A call whose first
        /// argument is not an IcaoCode fails on the cast.
        /// </summary>
        protected override object? Invoke(MethodInfo? method, object?[]? args) =>
            Task.FromResult(Airports.GetValueOrDefault(((IcaoCode)args![0]!).Value));
    }

    /// <summary>
    /// Two items for one pirep are enqueued out of time order and one for another pirep. The test
    /// then checks the per-pirep pending list, the overall count, deletion by ids and deletion of
    /// everything.
    /// </summary>
    [Fact]
    public async Task Export_queue_rows_are_enqueued_and_removed_once_exported()
    {
        var queue = new ApiExportQueueRepository(await MainDatabase());
        var remote = PirepId.From("remote-a");
        var other = PirepId.From("remote-b");
        var now = DateTime.UtcNow;

        // The later item goes in first, so the expected [first, later] order shows sorting by
        // CreatedAt rather than by insert order or Id.
        var later = await queue.EnqueueAsync(Item(remote, now.AddSeconds(1)), CancellationToken.None);
        var first = await queue.EnqueueAsync(Item(remote, now), CancellationToken.None);
        await queue.EnqueueAsync(Item(other, now), CancellationToken.None);

        var pending = await queue.GetPendingAsync(remote, CancellationToken.None);
        Assert.Equal([first.Id, later.Id], pending.Select(x => x.Id)); // oldest first, only this pirep's
        // The count spans all pireps: two for remote plus one for other gives 3.
        Assert.Equal(3, await queue.GetPendingCountAsync());

        // Only remote's two ids are deleted, so other's row remains and the count drops to 1.
        await queue.DeleteAsync(pending.Select(x => x.Id).ToList(), CancellationToken.None);
        Assert.Empty(await queue.GetPendingAsync(remote, CancellationToken.None));
        Assert.Equal(1, await queue.GetPendingCountAsync());

        await queue.DeleteAllAsync();
        Assert.Equal(0, await queue.GetPendingCountAsync());

        static ApiExportQueueItem Item(PirepId id, DateTime at) =>
            new() { OperationType = ExportOperationType.PropertyUpdate, Payload = "{}", RemoteId = id, CreatedAt = at };
    }

    /// <summary>
    /// Each value picks which scenery reader and sample source the theory builds.
    /// </summary>
    public static TheoryData<string> Readers => ["xplane", "makerwys"];

    /// <summary>
    /// Writes a small scenery source with the matching reader's test helper, scans it into a
    /// database under a temp scenery directory, then queries the saved file from a second
    /// repository with the cache turned off.
    /// </summary>
    [Theory]
    [MemberData(nameof(Readers))]
    public async Task Closest_airport_runway_and_gate_come_from_the_saved_scenery(string source)
    {
        var sourceDir = Directory.CreateDirectory(Path.Combine(_dir, "source")).FullName;
        ISceneryReader reader;
        SimType simType;
        if (source == "xplane")
        {
            XPlaneDbReaderTests.WriteAptDat(sourceDir, "Global Scenery/Global Airports", XPlaneDbReaderTests.Zurich);
            reader = new XPlaneDbReader { RootPath = sourceDir };
            simType = SimType.Xplane;
        }
        else
        {
            MakeRwysReaderTests.WriteMakeRwys(sourceDir);
            reader = new MakeRwysReader { RootDirectory = sourceDir, SimType = SimType.Fsx };
            simType = SimType.Fsx;
        }

        // SceneryDbDirectory is set on Files itself, so pointing it at the temp directory keeps
        // the scan's database out of the normal scenery folder.
        Files.SceneryDbDirectory = Path.Combine(_dir, "scenery");
        var repo = new AirportRepository { SimType = simType };
        await repo.ScanAndSave(reader);
        Assert.True(File.Exists(repo.DatabasePath));

        // A fresh repository reads the saved file, not the scan's cache.
        var saved = new AirportRepository { SimType = simType };
        // Each helper writes data for one airport, and this is the ICAO expected back for that
        // source.
        var expected = source == "xplane" ? "LSZH" : "EGLL";
        var airport = (await saved.GetAirport(IcaoCode.From(expected), useCache: false))!;
        var runway = airport.Runways[0];
        var gate = airport.Gates[0];
        // A point a quarter of the runway's length along its true heading from the start lies on
        // that runway, so it must match both the airport and the runway.
        var onRunway = runway.StartLocation.OffsetBy(runway.HeadingTrue, runway.Length / 4);

        Assert.Equal(expected, (await saved.FindClosestAirport(onRunway))?.ICAO);
        Assert.Contains(await saved.GetCurrentRunway(onRunway, airport), r => r.RunwayID == runway.RunwayID);
        Assert.Equal(gate.Name, (await saved.GetCurrentGate(gate.Location, airport))?.Name);
        // 0.5° N 0.5° E is far from the sample airports, and the search must return null rather
        // than the nearest airport.
        Assert.Null(await saved.FindClosestAirport(new LatLonPoint(0.5, 0.5)));
    }
}
