using Acars.Configuration;
using Acars.Configuration.Release;
using Acars.Configuration.Replane;
using Replane;
using StandIns;
using Velopack;
using Velopack.Locators;

namespace Acars.Tests.Client;

public class UpdateCheckTests
{
    [Fact]
    public async Task The_update_check_finds_the_newer_release_on_the_feed_the_remote_config_names()
    {
        var servers = StandInServers.Build(["--FreePorts=true"]);
        await servers.StartAsync();
        try
        {
            using var replane = new ReplaneClient(new ReplaneClientOptions
            {
                BaseUrl = servers.Configuration.Url("Replane"), SdkKey = ReplaneKeys.SdkKey
            });
            // The client has to be connected before Get, or the lookup would only return the
            // default passed to it.
            await replane.ConnectAsync();

            // As MainWindow.CheckForUpdate builds it. Its CustomVelopackLocator derives from Velopack's
            // WindowsVelopackLocator, whose constructor throws off Windows, so Velopack's test locator
            // carries the same app id and installed version here.
            var updatesConfig = replane.Get("updates", null, UpdatesConfig.Default) ?? UpdatesConfig.Default;
            // The temporary packages folder keeps Velopack's local package state out of any real
            // install.
            var locator = new TestVelopackLocator(Files.PackId, AppVersions.Version!.ToString(),
                Directory.CreateTempSubdirectory("acars-packages-").FullName);
            var mgr = new UpdateManager(updatesConfig.OriginUrl, new UpdateOptions
            {
                ExplicitChannel = new Settings().ReleaseChannel.ToStringFast()
            }, locator);

            var newVersion = await mgr.CheckForUpdatesAsync();

            // If no update is found, newVersion is null and the comparison is against null, so "no
            // newer release" fails the test instead of throwing.
            Assert.Equal("1.1.0", newVersion?.TargetFullRelease.Version.ToString());
        }
        finally
        {
            // This runs from finally, so the servers are stopped and disposed even when the
            // assertion fails.
            await servers.StopAsync();
            await servers.DisposeAsync();
        }
    }
}
