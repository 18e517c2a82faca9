using System.Runtime.Loader;
using Acars.Configuration;
using Acars.Configuration.Release;
using Acars.Configuration.Interfaces;
using Acars.Database.Context;
using Acars.Database.Repositories;
using Acars.Managers;
using Acars.Managers.Interfaces;
using Acars.Models.SimClient.Enums;
using Acars.Startup;
using BRILEVIO.Utilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Nuke.Common.IO;

namespace Acars.Tests.Core;

[Collection(CoreCollection.Name)]
public class StartupPipelineTests(CoreStandIns standIns)
{
    [Fact]
    public async Task Pipeline_runs_its_steps_in_order_until_the_licence_step_refuses()
    {
        var appConfig = standIns.Services.GetRequiredService<IAppConfig>();
        var appManager = standIns.Services.GetRequiredService<IAppManager>();
        var profile = standIns.NewProfile();
        // a logbook or scenery database that fails to migrate (a damaged file, then emptied) is migrated on the next load
        var damaged = standIns.NewProfile();
        damaged.RootPath = standIns.Root / "damaged-airline";
        var airports = new AirportRepository();
        var scenery = new AppManager(appConfig, null!, airports);
        foreach (var text in new[] { "not a database", "" })
        {
            damaged.DatabasePath.WriteAllText(text);
            Files.GetSceneryDatabaseFilePath(SimType.Fs9).WriteAllText(text);
            await appManager.MigrateDatabase(damaged);
            await scenery.LoadSceneryDb(SimType.Fs9);
        }
        await using (var logbook = new MainDbContext(damaged.DatabasePath))
            Assert.Empty(await logbook.Database.GetPendingMigrationsAsync());
        Assert.Equal(SimType.Fs9, airports.SimType);
        // the active profile is an older copy of it with a wrong key; the run takes the one it is given
        appConfig.Profile = standIns.NewProfile();
        appConfig.Profile.ApiKey = "stale-key";

        var result = await standIns.Services.GetRequiredService<IStartupPipeline>().RunAsync(profile);

        // scripts downloaded and unpacked, profile validated, database migrated, airline config loaded
        Assert.True(File.Exists(Files.DefaultScriptsDirectory / "rules" / "overspeed.js"));
        Assert.Equal("default", appManager.RootManifest?.Name);
        Assert.True(File.Exists(profile.DatabasePath));
        Assert.Equal("Stand-in Virtual Airline", appConfig.AirlineConfig.AirlineName);
        // then the licence step fails with its own error, and nothing after it ran
        var fail = Assert.IsType<OperationResult<StartupError>.Fail>(result);
        Assert.Equal(StartupErrorKind.AuthError, fail.Error.Kind);
        Assert.Equal(StartupPhase.RemoteData, fail.Error.Phase);
        Assert.StartsWith("Invalid license", fail.Error.Message);
        Assert.Null(appConfig.License);
        Assert.Null(appManager.User);
    }

    [Fact]
    public void An_installed_build_reads_its_release_channel_from_the_manifest_beside_it()
    {
        // the installer's manifest names the channel as the update feed does; a fresh load of the app reads it
        var manifest = Path.Combine(AppContext.BaseDirectory, "sq.version");
        File.WriteAllText(manifest, "<package><metadata><channel>win-x64-beta</channel></metadata></package>");
        var installed = new AssemblyLoadContext("installed", isCollectible: true);
        try
        {
            var appVersions = installed.LoadFromAssemblyPath(typeof(AppVersions).Assembly.Location).GetType(typeof(AppVersions).FullName!)!;
            Assert.Equal(ReleaseChannel.Beta, appVersions.GetProperty(nameof(AppVersions.Channel))!.GetValue(null));
            Assert.Equal("beta", appVersions.GetProperty(nameof(AppVersions.ReleaseType))!.GetValue(null));
        }
        finally
        {
            installed.Unload();
            File.Delete(manifest);
        }
    }
}

[CollectionDefinition(Name)]
public class CoreCollection : ICollectionFixture<CoreStandIns>
{
    public const string Name = "Core stand-ins";
}
