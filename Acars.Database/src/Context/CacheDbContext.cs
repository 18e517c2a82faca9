/*
 * Provides a SQLite context for a key-value table and a version table. The database file path is
 * static: the first instance created with a path sets it, and later instances created without one
 * reuse it.
 */
using System.Globalization;
using Acars.Models.Database;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

// ReSharper disable once CheckNamespace
namespace Acars.Database.Context;


public sealed class CacheDbContext : BaseContext
{
    public const int MigrationVersion = 2;
    /// <summary>
    /// This property is static and therefore shared by every instance and every thread.
    /// </summary>
    public static string DatabasePath { get; set; } = "";


    public CacheDbContext()
    {
    }

    public CacheDbContext(string databasePath = "")
    {
        if (!string.IsNullOrEmpty(databasePath))
        {
            DatabasePath = databasePath;
        }
        else if (string.IsNullOrEmpty(DatabasePath) && !EF.IsDesignTime)
        {
            throw new ArgumentException("A path for the database must be provided");
        }
    }

    public DbSet<Kvp> Kvps { get; set; }
    public DbSet<DbVersion> Version { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // With ForeignKeys set to false, SQLite does not enforce foreign-key constraints on this
        // connection.
        var cs = new SqliteConnectionStringBuilder
        {
            DataSource = DatabasePath,
            Mode = SqliteOpenMode.ReadWriteCreate,
            ForeignKeys = false,
            Pooling = true
        };

        optionsBuilder
            .UseSqlite(
                cs.ToString(),
                builder =>
                {
                    // Split queries load auto-included collections, such as an airport's gates and
                    // runways, in separate statements instead of one wide join.
                    builder
                        .UseNetTopologySuite()
                        .UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
                })
            .UseSnakeCaseNamingConvention(CultureInfo.InvariantCulture)
            .EnableSensitiveDataLogging(true);
    }
}
