/*
 * An EF Core context for the ACARS client that keeps telemetry points, airlines, flights, flight
 * plans, PIREPs, an API export queue and fields in one SQLite file, whose path sits in a static
 * property shared by all instances. OnConfiguring builds the connection from that path and turns
 * on spatial types and split queries. OnModelCreating stores complex members as JSON text, makes
 * PIREP navigations load automatically, and sets nullability to match the stored schema. The path
 * must be set, through the string constructor or on DatabasePath directly, before a context is
 * first used. LogChangedEntities reports tracked entities that are added or modified.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using Acars.Database.Extensions;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Database;
using Acars.Models.Keys;
using Acars.Models.SimBrief;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using EFCore.NamingConventions;
using JetBrains.Annotations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Logging;
using Microsoft.Data.Sqlite;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Database.Context;

public sealed class MainDbContext : BaseContext
{
    public const int MigrationVersion = 2;

    /// <summary>
    /// A call to new MainDbContext() with no arguments binds here rather than to the string
    /// overload, because C# prefers the overload without optional parameters, so no path check runs
    /// and DatabasePath must already hold a value.
    /// </summary>
    public MainDbContext()
    {
    }

    /// <summary>
    /// EF Core still calls OnConfiguring for this instance, so SQLite is configured from
    /// DatabasePath on top of the options passed in.
    /// </summary>
    public MainDbContext([NotNull] DbContextOptions<MainDbContext> options)
        : base(options)
    {
    }

    /**
     * Alternative constructor that makes getting your paths easier when running from a different directory
     */
    public MainDbContext(string databasePath = "")
    {
        // A non-empty argument overwrites the static path for every context in the process and
        // skips the check below.
        if (!string.IsNullOrEmpty(databasePath))
        {
            DatabasePath = databasePath;
            return;
        }

        // An empty argument falls back to a path set earlier; with none set it throws, unless EF
        // design-time tooling is creating the context.
        if (string.IsNullOrEmpty(DatabasePath) && !EF.IsDesignTime)
        {
            throw new ArgumentException("A path for the database must be provided");
        }
    }

    public DbSet<AcarsTelemetryPoint> Acars { get; set; }
    public DbSet<Airline> Airlines { get; set; }
    public DbSet<ApiExportQueueItem> ApiExportQueue { get; set; }
    public DbSet<FlightPlan> FlightPlans { get; set; }
    public DbSet<Flight> Flights { get; set; }
    public DbSet<Field> Fields { get; set; }
    public DbSet<Pirep> Pireps { get; set; }
    public DbSet<DbVersion> Version { get; set; }

    /// <summary>
    /// Static, so it is shared across all instances and threads; an empty string means no path has
    /// been set.
    /// </summary>
    public static string DatabasePath { get; set; } = "";

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // this is purely here to load the libspatialite extension since it doesn't ship with the dotnet framework by default
        NTSGeoService.Factory.CreateEmpty(NetTopologySuite.Geometries.Dimension.Surface);
        
        // ReadWriteCreate creates the file if it does not exist, and ForeignKeys = false turns off
        // SQLite foreign-key enforcement on this connection.
        var csb = new SqliteConnectionStringBuilder
        {
            DataSource = DatabasePath,
            Mode = SqliteOpenMode.ReadWriteCreate,
            ForeignKeys = false,
        };
        
        optionsBuilder.UseSqlite(
                csb.ToString(),
                builder =>
                {
                    builder.UseNetTopologySuite();
                    // Split queries load each included collection in its own SQL statement, which
                    // matters because a Pirep query pulls in nine navigations automatically.
                    builder.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
                }
            )
            .UseSnakeCaseNamingConvention(CultureInfo.InvariantCulture)
            .EnableServiceProviderCaching()
            .EnableSensitiveDataLogging()
            .LogTo(
                query =>
                {
                },
                LogLevel.Debug
            );
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base configuration runs first so that the mappings below are applied on top of it.
        base.OnModelCreating(modelBuilder);

        ConfigureAirports(modelBuilder);

        // Each HasConversion below writes the member as JSON with Converter.Serializer and reads
        // it back the same way; here a stored JSON null becomes a new AcarsDataRequest, so the
        // property is never null after loading.
        modelBuilder.Entity<AcarsTelemetryPoint>()
            .Property(e => e.AcarsData)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<AcarsDataRequest>(v, Converter.Serializer) ??
                     new AcarsDataRequest()
            );

        modelBuilder.Entity<Flight>()
            .Property(e => e.Distance)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<DistanceDto>(v, Converter.Serializer) ??
                     new DistanceDto()
            );

        // Every query for Pirep loads these nine navigations unless the query calls
        // IgnoreAutoIncludes.
        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.Acars)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.Aircraft)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.Airline)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.DisplayLogs)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.Fields)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.Flight)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.FlightPlan)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.PirepFields)
            .AutoInclude();

        modelBuilder.Entity<Pirep>()
            .Navigation(p => p.RuleViolations)
            .AutoInclude();

        // The "?? null" keeps a stored JSON null as null, so the runway, gate, Features and
        // SimBrief plan members can be missing on a loaded Pirep.
        modelBuilder.Entity<Pirep>()
            .Property(e => e.ArrivalRunway)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<Runway>(v, Converter.Serializer) ??
                     null
            );

        modelBuilder.Entity<Pirep>()
            .Property(e => e.DepartureRunway)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<Runway>(v, Converter.Serializer) ??
                     null
            );

        modelBuilder.Entity<Pirep>()
            .Property(e => e.ArrivalGate)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<Gate>(v, Converter.Serializer) ??
                     null
            );

        modelBuilder.Entity<Pirep>()
            .Property(e => e.DepartureGate)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<Gate>(v, Converter.Serializer) ??
                     null
            );

        modelBuilder.Entity<Pirep>()
            .Property(e => e.Features)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<AcarsStartRequest>(v, Converter.Serializer) ??
                     null
            );
        
        // A JSON null falls back to an empty dictionary, so code that reads Pirep rows can add
        // update times without a null check.
        modelBuilder.Entity<Pirep>()
            .Property(e => e.LastUpdateTimes)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<ConcurrentDictionary<string, DateTimeOffset>>(v, Converter.Serializer) ??
                     new ConcurrentDictionary<string, DateTimeOffset>()
            );
        
        modelBuilder.Entity<Pirep>()
            .Property(e => e.Flags)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<ConcurrentDictionary<PirepFlag,TelemetryId>>(v, Converter.Serializer) ??
                     new ConcurrentDictionary<PirepFlag, TelemetryId>()
            );

        // EF leaves the column out of the INSERT when RouteLeg is null, and the database then
        // stores an empty string.
        modelBuilder.Entity<Pirep>()
            .Property(e => e.RouteLeg)
            .HasDefaultValue("");
        
        // Besides a JSON null, an empty or null column also yields an empty dictionary.
        modelBuilder.Entity<Flight>()
            .Property(e => e.Fields)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => !string.IsNullOrEmpty(v)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(v, Converter.Serializer) ??
                      new Dictionary<string, string>()
                    : new Dictionary<string, string>(),
                new ValueComparer<Dictionary<string, string>>(
                    (d1, d2) => d1 == d2 || (d2 != null && d1 != null && d1.Count == d2.Count && !d2.Except(d1).Any()),
                    dictionary => dictionary.GetHashCode(),
                    dictionary => dictionary == null ? null : new Dictionary<string, string>(dictionary)
                )
            );

        // An empty column or a JSON null gives an empty point list rather than null.
        modelBuilder.Entity<FlightPlan>()
            .Property(e => e.Points)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => !string.IsNullOrEmpty(v)
                    ? JsonSerializer.Deserialize<List<RoutePoint>>(v, Converter.Serializer) ??
                      new()
                    : new()
            );

        // The stored schema (migrations and snapshot) keeps these columns nullable, and flight_type NOT NULL.
        modelBuilder.Entity<AcarsTelemetryPoint>().Property(e => e.Log).IsRequired(false);
        modelBuilder.Entity<Violation>().Property(e => e.RemoteId).IsRequired(false);
        modelBuilder.Entity<Violation>().Property(e => e.ViolationDetails).IsRequired(false);
        modelBuilder.Entity<Pirep>().Property(e => e.Route).IsRequired(false);
        modelBuilder.Entity<Pirep>().Property(e => e.RouteCode).IsRequired(false);
        modelBuilder.Entity<Pirep>().Property(e => e.RemoteFlightId).IsRequired(false);
        modelBuilder.Entity<Pirep>().Property(e => e.FlightType).IsRequired();
        // The nameof list makes these five Flight columns optional through the string-based
        // Property overload, and a property rename flows into it.
        foreach (var name in new[] { nameof(Flight.Route), nameof(Flight.Distance), nameof(Flight.DepartureTime), nameof(Flight.ArrivalTime), nameof(Flight.AltICAO) })
            modelBuilder.Entity<Flight>().Property(name).IsRequired(false);
        modelBuilder.Entity<FlightPlan>().Property(e => e.FlightId).IsRequired(false);
        modelBuilder.Entity<FlightPlan>().Property(e => e.AltICAO).IsRequired(false);

        modelBuilder.Entity<FlightPlan>()
            .Property(e => e.SimBriefFlightPlan)
            .HasConversion(
                v => JsonSerializer.Serialize(v, Converter.Serializer),
                v => JsonSerializer.Deserialize<SimBriefFlightPlan>(v, Converter.Serializer) ??
                     null
            );
    }
    
    
    
    /// <summary>
    /// ChangeTracker.Entries() runs change detection first by default, so edits made in place are
    /// already reflected in each State. Only Added and Modified entries are written to the static
    /// Serilog logger at Verbose level; Deleted and Unchanged entries are skipped.
    /// </summary>
    public void LogChangedEntities()
    {
        foreach (var entry in ChangeTracker.Entries())
        {
            if (entry.State is EntityState.Modified or EntityState.Added)
            {
                Serilog.Log.Verbose("Entity: {Name}, State: {EntityState} ", entry.Entity.GetType().Name, entry.State);
            }
        }
    }
}
