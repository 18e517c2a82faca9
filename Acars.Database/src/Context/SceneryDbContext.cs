/*
 * Defines the EF Core context for the scenery SQLite database, holding airports, gates, runways,
 * helipads and a version table. The file path is a static property shared by all instances, so a
 * path passed to one constructor also applies to contexts created later. OnConfiguring builds the
 * SQLite connection from that shared path.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using Acars.Models.SimObjects;
using Acars.Models.Database;

namespace Acars.Database.Context;

public sealed class SceneryDbContext : BaseContext
{
    public const int MigrationVersion = 8;

    /// <summary>
    /// public ctor for Ef design-time.
    /// </summary>
    public SceneryDbContext() { }

    [ActivatorUtilitiesConstructor]
    public SceneryDbContext(string databasePath = "")
    {
        // A non-empty argument replaces the shared path; an empty one reuses any path set earlier
        // and throws only if none was ever set.
        if (!string.IsNullOrEmpty(databasePath))
        {
            DatabasePath = databasePath;
        }
        else if (string.IsNullOrEmpty(DatabasePath) && !EF.IsDesignTime)
        {
            // EF design-time tooling may build the context without a path, so the check is skipped
            // there.
            throw new ArgumentException("A path for the database must be provided");
        }
    }
    public DbSet<Airport> Airports { get; set; }
    public DbSet<Gate> Gates { get; set; }
    public DbSet<Runway> Runways { get; set; }
    public DbSet<Helipad> Helipads { get; set; }
    public DbSet<DbVersion> Version { get; set; }

    public static string DatabasePath { get; set; } = "";

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // ReadWriteCreate makes the file if it does not exist, and foreign key enforcement is off
        // on this connection.
        var connectionStringBuilder = new SqliteConnectionStringBuilder
        {
            DataSource = DatabasePath,
            Mode = SqliteOpenMode.ReadWriteCreate,
            ForeignKeys = false,
            Pooling = true
        };

        optionsBuilder.UseSqlite(connectionStringBuilder.ToString(), builder =>
        {
            // Enables spatial types from NetTopologySuite for the SQLite provider.
            builder.UseNetTopologySuite();
            // Each included collection is loaded with its own SQL statement rather than one large
            // joined query.
            builder.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
        })
        .UseSnakeCaseNamingConvention(CultureInfo.InvariantCulture)
        .EnableSensitiveDataLogging(true);
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // Airport mappings are applied after the base model configuration.
        ConfigureAirports(modelBuilder);
    }
}
