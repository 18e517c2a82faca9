/*
 * Starts the local server app before each test and builds RealtimeClient pilots pointed at its
 * realtime port. It checks three paths: a receiving program wired through dependency injection
 * picks up a channel's earlier messages on Subscribe; a connected client gets another's chat as a
 * NewMessageEvent and in its history; and a wrong server key makes Connect fail. Each test
 * connects and disconnects its own clients, while the server runs from InitializeAsync to
 * DisposeAsync.
 */
using Acars.Client.Windows.Managers;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Remote;
using Acars.Realtime;
using Acars.Realtime.Events;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using StandIns;
using RealtimeSettings = Acars.Configuration.App.RealtimeConfig;

namespace Acars.Tests.Realtime;

/// <summary>Two pilots of one airline on the realtime server (the Nakama stand-in of the stand-in servers).</summary>
public class RealtimeClientTests : IAsyncLifetime
{
    /// <summary>
    /// Declared with null! because InitializeAsync assigns it before any test body runs.
    /// </summary>
    private WebApplication _servers = null!;

    public async Task InitializeAsync()
    {
        // No port is fixed here; Pilot and the second test read the realtime port back from the
        // servers' configuration once they are built.
        _servers = StandInServers.Build(["--FreePorts=true"]);
        await _servers.StartAsync();
    }

    public async Task DisposeAsync() => await _servers.DisposeAsync();

    /// <summary>
    /// Builds each client from RealtimeSettings, so Key keeps the settings' default, which the
    /// wrong-key test overrides. Ident and NamePrivate feed the display name checked later: "VA001"
    /// and "Pilot VA001" give "VA001;Pilot VA001".
    /// </summary>
    private RealtimeClient Pilot(string globalId, string ident)
    {
        // the address comes from the realtime settings, pointed at this machine
        var settings = new RealtimeSettings { Scheme = "http", Host = "127.0.0.1", Port = int.Parse(_servers.Configuration["Ports:Nakama"]!) };
        return new RealtimeClient(null)
        {
            Scheme = settings.Scheme, Host = settings.Host, Port = settings.Port, Key = settings.Key,
            User = new User { GlobalId = globalId, Ident = ident, NamePrivate = "Pilot " + ident },
            Domain = "va.example", LicenseKey = "", AirlineId = "1", AirlineUrl = "va.example"
        };
    }

    [Fact]
    public async Task Through_RealtimeManager_Subscribe_a_pilot_joins_the_airline_channel_and_receives_another_pilots_messages()
    {
        // Both messages go out before the receiving program exists, so the assertions below pass
        // only if Subscribe brings in messages the channel already holds, in send order.
        var sender = Pilot("pilot-global-1", "VA001");
        Assert.True(await sender.Connect());
        await sender.SendMessageToChannel("Hello from VA001");
        await sender.SendMessageToChannel("Enroute EGLL");

        // The receiving program, its realtime settings pointed at the stand-in through the host configuration
        // and its services joined as Program.cs joins them.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["Config:Realtime:Scheme"] = "http", ["Config:Realtime:Host"] = "127.0.0.1",
            ["Config:Realtime:Port"] = _servers.Configuration["Ports:Nakama"]
        }).Build();
        // Binds the Config section so Config:Realtime reaches AppConfig, and registers singletons,
        // so the IAppConfig changed below is the one instance the provider hands out.
        var services = new ServiceCollection()
            .Configure<Acars.Configuration.App.Config>(configuration.GetSection(nameof(Acars.Configuration.App.Config)))
            .AddSingleton<IAppConfig, AppConfig>()
            .AddSingleton<IRealtimeManager, RealtimeManager>()
            .BuildServiceProvider();
        var appConfig = services.GetRequiredService<IAppConfig>();
        // Set after resolving and before Subscribe; the receiver has a global user id of its own,
        // and the Profile root is a fresh temporary directory.
        appConfig.AirlineConfig = new AirlineConfig { GlobalUserId = "pilot-global-2", GlobalAirlineId = "1" };
        appConfig.Profile = new Profile { Domain = "va.example", RootPath = Directory.CreateTempSubdirectory("acars-realtime-").FullName };
        var realtime = services.GetRequiredService<IRealtimeManager>();

        await realtime.Subscribe(new User { Ident = "VA002", NamePrivate = "Pilot VA002" }, appConfig.Profile);

        // The whole list is compared: exactly these two messages, in this order.
        Assert.Equal(["Hello from VA001", "Enroute EGLL"], realtime.Messages.Select(m => m.Message));
        Assert.Equal("VA001;Pilot VA001", realtime.Messages[0].User.DisplayName);
        // Only the ident and the underscore after it are fixed; the rest of the username is not
        // checked.
        Assert.StartsWith("VA001_", realtime.Messages[0].User.Username);

        await realtime.Unsubscribe();
        await sender.Disconnect();
    }

    [Fact]
    public async Task A_chat_message_sent_to_the_airline_channel_reaches_the_other_pilot_as_NewMessageEvent()
    {
        var sender = Pilot("pilot-global-1", "VA001");
        var receiver = Pilot("pilot-global-2", "VA002");
        Assert.True(await sender.Connect());
        Assert.True(await receiver.Connect());
        // TrySetResult is used because the handler may run again for later chat events, and a
        // second SetResult would throw; events of other types are ignored.
        var received = new TaskCompletionSource<MessageEvent>();
        receiver.NewMessageEvent += m => { if (m.Type == MessageType.Chat) received.TrySetResult(m); };

        await sender.SetUserStatus(new Acars.Realtime.Models.StatusUpdate { Status = "Enroute EGLL" });
        await sender.SendMessageToChannel("Hello from VA001");
        // WaitAsync turns a missing message into a TimeoutException after 15 seconds instead of a
        // hung test.
        var message = await received.Task.WaitAsync(TimeSpan.FromSeconds(15));

        Assert.Equal("Hello from VA001", message.Message);
        Assert.Equal("VA001;Pilot VA001", message.User.DisplayName);
        Assert.StartsWith("VA001_", message.User.Username);
        var history = await receiver.GetLatestMessages();
        // Assert.Single requires the history to hold exactly this one chat message; the status set
        // before it must not appear there.
        Assert.Equal("Hello from VA001", Assert.Single(history).Message);

        await sender.Disconnect();
        await receiver.Disconnect();
    }

    [Fact]
    public async Task Connect_fails_with_a_wrong_server_key()
    {
        var pilot = Pilot("pilot-global-3", "VA003");
        // Only the key differs from a working pilot; Connect must report the failure by returning
        // false rather than by throwing.
        pilot.Key = "not-the-server-key";

        Assert.False(await pilot.Connect());
    }
}
