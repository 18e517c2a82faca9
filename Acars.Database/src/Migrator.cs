/*
 * Brings each SQLite database (cache, scenery and main) up to its latest schema. Each method opens
 * a context on the given path and applies migrations only when some are pending. Migrate runs
 * VACUUM after migrating, and logs and rethrows any failure. CreateBackup copies a database
 * through VACUUM INTO a temporary file in the install directory, then moves it to the destination;
 * on any error it ends the process with exit code 1.
 */
using System.Runtime.CompilerServices;
using Acars.Configuration;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Nuke.Common.IO;
using Serilog;
using shortid;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Database;

public class Migrator
{
    public static async Task MigrateCacheDatabase(string path)
    {
        await using var ctx = new CacheDbContext(path);
        if (await HasPendingMigrations(ctx)) await Migrate(ctx);
    }

    public static async Task MigrateAirportDatabase(string path)
    {
        Log.Information("Running scenery migrations for {db}", path);
        await using var ctx = new SceneryDbContext(path);
        if (await HasPendingMigrations(ctx)) await Migrate(ctx);
    }

    public static async Task MigrateMainDatabase(AbsolutePath path)
    {
        // Creates the parent folder first, because SQLite cannot create a database file inside a
        // directory that does not exist.
        path.Parent?.EnsureExistingDirectory();
        await using var ctx = new MainDbContext(path);
        if (await HasPendingMigrations(ctx))
        {
            await Migrate(ctx);
        }
    }

    /// <summary>
    /// Lists the pending migrations once. A count of zero means the schema is current, so nothing
    /// is logged and false is returned.
    /// </summary>
    protected static async Task<bool> HasPendingMigrations(DbContext context)
    {
        var pendingMigrations = await context.Database.GetPendingMigrationsAsync();
        var count = pendingMigrations.Count();
        if (count == 0) return false;
        Log.Information("Found {count} pending migrations", count);
        return true;
    }

    private static void CreateBackup(DbContext ctx, AbsolutePath destination)
    {
        try
        {
            // A random short id keeps temp names from clashing. A leftover file with that name is
            // deleted because VACUUM INTO refuses to write over an existing file.
            var tempPath = Files.InstalledDirectory / $"{ShortId.Generate()}.tmp";
            if (tempPath.FileExists()) tempPath.DeleteFile();
            Log.Debug("Backup temp path: {path}", tempPath);

            ctx.Database.ExecuteSql($"VACUUM INTO '{tempPath.Name}'");

            FileSystemTasks.CopyFile(tempPath, destination, FileExistsPolicy.Overwrite);
            tempPath.DeleteFile();

            Log.Information("Backup made to {path}", destination);
        }
        catch (Exception e)
        {
            Log.Error(e, "Error running migrations, quitting");
            Environment.Exit(1);
        }
    }

    public static async Task Migrate(DbContext context)
    {
        try
        {
            await context.Database.MigrateAsync();
            // Rebuilds the file to reclaim freed space, and is skipped if migration throws. Errors
            // are logged and rethrown, so callers do not carry on with the old schema.
            await context.Database.ExecuteSqlAsync($"VACUUM");
        }
        catch (Exception e)
        {
            Log.Error(e, "Error running migrations");
            throw;
        }
    }
}
