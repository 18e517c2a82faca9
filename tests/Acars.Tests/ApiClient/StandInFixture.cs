using System.Reflection;
using Acars.ApiClient;
using Acars.ApiClient.Clients.Handlers;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Replane;
using StandIns;

namespace Acars.Tests.ApiClient;

/// <summary>
/// The stand-in servers on free loopback ports, and the API clients joined by AddApiClients the way
/// the desktop program joins them (IAppConfig with the active profile, the Replane client, the
/// SimBriefUrl setting).
/// </summary>
public sealed class StandInFixture : IAsyncLifetime
{
    public const string ApiKey = "standin-api-key";
    public WebApplication Servers { get; private set; } = null!;
    public IHost Host { get; private set; } = null!;
    public Profile Profile { get; private set; } = null!;
    private ReplaneClient _replane = null!;

    /// <summary>
    /// This resolves from the host that InitializeAsync builds, so it only works after
    /// initialisation.
    /// </summary>
    public T Get<T>() where T : notnull => Host.Services.GetRequiredService<T>();

    public async Task InitializeAsync()
    {
        Servers = StandInServers.Build(["--FreePorts=true"]);
        await Servers.StartAsync();
        Profile = new Profile { Url = Servers.Configuration.Url("AirlineApi"), ApiKey = ApiKey };
        _replane = new ReplaneClient(new ReplaneClientOptions
        {
            BaseUrl = Servers.Configuration.Url("Replane"), SdkKey = Servers.Configuration["ReplaneSdkKey"]!
        });
        await _replane.ConnectAsync();
        // The version is static, so every host in the process sends it. The version check compares
        // it with the servers' MinClientVersion.
        GarmevexRequestHandler.AppVersion = "2.2.100";
        Host = BuildHost(Servers.Configuration, _replane, Profile);
    }

    public static IHost BuildHost(IConfiguration servers, IReplaneClient replane, Profile? profile)
    {
        // DispatchProxy implements IAppConfig at run time. Any member other than Profile throws
        // NotSupportedException, so a client that reads more fails at once.
        var appConfig = DispatchProxy.Create<IAppConfig, ProfileOnlyAppConfig>();
        appConfig.Profile = profile!;
        return new HostBuilder()
            .ConfigureAppConfiguration(c => c.AddInMemoryCollection(
                new Dictionary<string, string?> { ["SimBriefUrl"] = servers.Url("SimBrief") }))
            .ConfigureServices((ctx, svc) =>
            {
                svc.AddSingleton(appConfig);
                svc.AddSingleton(replane);
                svc.AddApiClients(ctx);
            })
            .Build();
    }

    public async Task DisposeAsync()
    {
        // The client and the host are disposed before the servers stop.
        _replane.Dispose();
        Host.Dispose();
        await Servers.StopAsync();
        await Servers.DisposeAsync();
    }

    /// <summary>IAppConfig holding only the active profile, the one member the clients read.</summary>
    public class ProfileOnlyAppConfig : DispatchProxy
    {
        private Profile? _profile;

        /// <summary>
        /// Property accessors reach Invoke as get_Profile and set_Profile. The value the set arm
        /// returns is not used for a void setter.
        /// </summary>
        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name switch
        {
            "get_Profile" => _profile,
            "set_Profile" => _profile = (Profile?)args![0],
            _ => throw new NotSupportedException(method.Name)
        };
    }
}
