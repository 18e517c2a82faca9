using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Tests.Core;

[Collection(CoreCollection.Name)]
public class ProfileTests(CoreStandIns standIns)
{
    [Fact]
    public async Task A_profile_is_saved_switched_and_deleted()
    {
        var appConfig = ActivatorUtilities.CreateInstance<AppConfig>(standIns.Services);
        await appConfig.Init();
        var first = standIns.NewProfile("https://www.first-va.example/");
        var second = standIns.NewProfile("https://second-va.example");
        first.Domain = second.Domain = "";

        await appConfig.SaveProfile(first);
        await appConfig.SaveProfile(second);

        Assert.Equal(["first-va.example", "second-va.example"], (await appConfig.GetProfiles()).Select(p => p.Id));
        Assert.Equal("second-va.example", (await appConfig.LoadSettings()).Profile);
        Assert.Same(second, appConfig.Profile);

        // switching back to the first profile, then deleting the active one falls back to the other
        await appConfig.SaveProfile((await appConfig.LoadProfile("first-va.example"))!);
        Assert.Equal("first-va.example", appConfig.Profile.Id);
        await appConfig.DeleteProfile(appConfig.Profile);

        Assert.Null(appConfig.Profile);
        Assert.Equal(["second-va.example"], (await appConfig.GetProfiles()).Select(p => p.Id));
        Assert.Equal("second-va.example", (await appConfig.LoadSettings()).Profile);
    }
}
