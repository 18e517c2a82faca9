/*
 * Exercises profile storage and link parsing on a fresh AppConfig built from the fixture's
 * services. Saving a profile makes it the active one and records its id in the settings file.
 * Deleting the active profile clears AppConfig.Profile, while the settings then point at a
 * remaining profile. Links of the app's registered scheme are parsed by AppArgs.ParseUriArgs. A
 * malformed settings file is left as written, and startup reports that no profile is set.
 */
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Startup;
using BRILEVIO.Utilities;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Tests.Core;

[Collection(CoreCollection.Name)]
public class ProfileTests(CoreStandIns standIns)
{
    [Fact]
    public async Task A_profile_is_saved_switched_and_deleted()
    {
        // CreateInstance builds a new AppConfig rather than returning the registered one, so this
        // test starts from its own state. Init must run before any profile is saved or read.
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
        // a login link to the active domain makes its key the active one (MainWindow.ParseArguments)
        var link = AppArgs.ParseUriArgs([$"{Files.PackId}://login?domain=https://second-va.example&apikey=new-key"]);
        var linked = new Profile { Url = link.Domain, ApiKey = link.ApiKey };
        await appConfig.SaveProfile(linked);
        Assert.Same(linked, appConfig.Profile);

        // switching back to the first profile, then deleting the active one falls back to the other
        await appConfig.SaveProfile((await appConfig.LoadProfile("first-va.example"))!);
        Assert.Equal("first-va.example", appConfig.Profile.Id);
        await appConfig.DeleteProfile(appConfig.Profile);

        Assert.Null(appConfig.Profile);
        Assert.Equal(["second-va.example"], (await appConfig.GetProfiles()).Select(p => p.Id));
        Assert.Equal("second-va.example", (await appConfig.LoadSettings()).Profile);
    }

    [Fact]
    public void Bid_and_flight_links_of_the_registered_scheme_parse()
    {
        var bid = AppArgs.ParseUriArgs([$"{Files.PackId}://bid/11"]);
        var flight = AppArgs.ParseUriArgs([$"{Files.PackId}://flight/flt-300"]);
        Assert.Equal((AppArgs.AppAction.LoadBid, "11"), (bid.Action, bid.BidId));
        Assert.Equal((AppArgs.AppAction.LoadFlight, "flt-300"), (flight.Action, flight.FlightId));
    }

    [Fact]
    public async Task A_damaged_settings_file_is_kept_and_the_app_still_starts()
    {
        var path = Files.SettingsFilePath;
        // Files.SettingsFilePath is shared with the rest of the run. Its contents are therefore
        // kept and written back afterwards, or the file is deleted if it did not exist before.
        var original = File.Exists(path) ? File.ReadAllText(path) : null;
        try
        {
            // Truncated JSON that cannot be parsed.
            File.WriteAllText(path, """{ "Profile": "first-va.example", """);
            var appConfig = ActivatorUtilities.CreateInstance<AppConfig>(standIns.Services);
            await appConfig.Init();

            Assert.Null(appConfig.Profile);
            Assert.Equal("""{ "Profile": "first-va.example", """, File.ReadAllText(path));
            var start = await standIns.Services.GetRequiredService<IStartupPipeline>().RunAsync(appConfig.Profile);
            Assert.Equal(StartupErrorKind.NoProfile, Assert.IsType<OperationResult<StartupError>.Fail>(start).Error.Kind);
        }
        finally
        {
            if (original is null) File.Delete(path);
            else File.WriteAllText(path, original);
        }
    }
}
