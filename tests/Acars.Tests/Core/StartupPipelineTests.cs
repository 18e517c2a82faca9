using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Startup;
using BRILEVIO.Utilities;
using Microsoft.Extensions.DependencyInjection;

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
}

[CollectionDefinition(Name)]
public class CoreCollection : ICollectionFixture<CoreStandIns>
{
    public const string Name = "Core stand-ins";
}
