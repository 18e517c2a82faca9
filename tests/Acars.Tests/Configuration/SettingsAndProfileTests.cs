/*
 * Tests local configuration loading and profile handling, each test in its own temporary folder,
 * which the constructor creates and Dispose removes. Config.Configure merges the JSON files in the
 * order given, with later files overriding earlier keys and untouched sections keeping their
 * defaults. Profile.LoadProfile reads a saved profile back, normalises its URL, and returns null
 * on JSON it cannot parse. Profile.Validate throws a ValidationException for the first invalid
 * field.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Acars.Configuration;
using Acars.Models.SimClient.Enums;
using Nuke.Common.IO;

namespace Acars.Tests.Configuration;

public class SettingsAndProfileTests : IDisposable
{
    /// <summary>
    /// A GUID in the folder name keeps parallel test classes and earlier runs apart.
    /// </summary>
    private readonly AbsolutePath _dir = AbsolutePath.Create(Path.Combine(Path.GetTempPath(), "acars-config-" + Guid.NewGuid()));

    public SettingsAndProfileTests() => Directory.CreateDirectory(_dir);

    public void Dispose() => Directory.Delete(_dir, true);

    [Fact]
    public void App_settings_are_read_from_the_config_files_with_the_later_file_winning()
    {
        File.WriteAllText(_dir / "config.json",
            """{"Config":{"App":{"CheckForUpdates":false},"Realtime":{"Host":"127.0.0.1","Port":5107}}}""");
        File.WriteAllText(_dir / "config.remote.json", """{"Config":{"Realtime":{"Port":6000}}}""");

        // Merge example: config.json sets Port 5107 and config.remote.json sets Port 6000, and the
        // later file wins, giving 6000. Host, which only the first file sets, survives as
        // 127.0.0.1.
        var config = Config.Configure(_dir, [_dir / "config.json", _dir / "config.remote.json"]);

        Assert.False(config.App.CheckForUpdates);
        Assert.Equal("127.0.0.1", config.Realtime.Host);
        Assert.Equal(6000, config.Realtime.Port);
        // sections the files leave out keep their defaults instead of staying null
        Assert.Equal(1000, config.Rules.EvaluationInterval);
        Assert.Equal(10, config.App.Database.SaveToDatabaseInterval);
        Assert.NotNull(config.Sim.MsFs);
        Assert.Empty(config.Scenery.ExcludedAirports);

        // When none of the listed files exists, Configure returns null instead of a default
        // configuration.
        Assert.Null(Config.Configure(_dir, [_dir / "missing.json"]));
    }

    [Fact]
    public void A_saved_profile_loads_back()
    {
        // The URL is padded with spaces and ends in a slash, to show that loading trims both.
        var profile = new Profile
        {
            Url = " https://va.example/ ", ApiKey = "key-1", Domain = "va.example", SimType = SimType.Xplane
        };
        File.WriteAllText(_dir / "va.example.json", JsonSerializer.Serialize(profile));

        var loaded = Profile.LoadProfile(_dir / "va.example.json");

        Assert.NotNull(loaded);
        Assert.Equal("https://va.example", loaded.Url);
        Assert.Equal("key-1", loaded.ApiKey);
        Assert.Equal(SimType.Xplane, loaded.SimType);
        Assert.Equal("va.example", loaded.Id);
        Assert.Equal("va.example.json", loaded.Filename);
        // The profile saved with the padded URL still compares equal to the loaded one.
        Assert.Equal(profile, loaded);

        File.WriteAllText(_dir / "broken.json", "{ not json");
        // A file that is not valid JSON makes LoadProfile return null instead of throwing.
        Assert.Null(Profile.LoadProfile(_dir / "broken.json"));
    }

    [Theory]
    [InlineData("", "key", SimType.Xplane, "The URL to garmeVex is missing")]
    [InlineData("not a url", "key", SimType.Xplane, "Invalid URL")]
    [InlineData("https://va.example", "", SimType.Xplane, "Your API key is missing")]
    [InlineData("https://va.example", "key", SimType.None, "You must select a simulator type")]
    public void Profile_validation_names_the_first_problem(string url, string apiKey, SimType simType, string error)
    {
        // In each row only one field is invalid, so the expected message shows the order of the
        // checks: URL, then URL format, then API key, then simulator type.
        var profile = new Profile { Url = url, ApiKey = apiKey, SimType = simType };

        var ex = Assert.Throws<ValidationException>(() => profile.Validate());

        // StartsWith is used because the message may continue past the named problem.
        Assert.StartsWith(error, ex.Message);
    }

    [Fact]
    public void Profile_validation_passes_without_a_simulator_when_none_is_required()
    {
        var profile = new Profile { Url = "https://va.example", ApiKey = "key", SimType = SimType.None };

        // With requireSimType false, SimType.None is accepted and Validate returns true instead of
        // throwing.
        Assert.True(profile.Validate(requireSimType: false));
    }
}
