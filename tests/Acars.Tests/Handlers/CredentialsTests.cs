using System.Net;
using Acars.ApiClient.Clients.Handlers;
using Acars.Handlers;
using Acars.Handlers.Api;
using Acars.Handlers.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using StandIns;

namespace Acars.Tests.Handlers;

/// <summary>The profile dialog's credentials check (011 ProfileDialog) against the airline website stand-in.</summary>
public class CredentialsTests
{
    [Fact]
    public async Task Credentials_are_checked_against_the_airline_website_through_the_background_mediator()
    {
        await using var servers = StandInServers.Build(["--FreePorts=true"]);
        await servers.StartAsync();
        GarmevexRequestHandler.AppVersion = "2.2.100"; // the version the ApiClient tests set too
        var builder = Host.CreateApplicationBuilder();
        builder.Services.AddMediators();
        using var host = builder.Build();
        await host.StartAsync();
        using var scope = host.Services.CreateScope();
        var mediator = scope.ServiceProvider.GetRequiredService<IMediatorBackground>();
        var url = servers.Configuration.Url("AirlineApi");

        var valid = await mediator.Send(new AreCredentialsValid(url, "standin-api-key"));
        var wrongKey = await mediator.Send(new AreCredentialsValid(url, "not-a-key"));
        var noServer = await mediator.Send(new AreCredentialsValid("http://127.0.0.1:1", "standin-api-key"));

        Assert.True(valid.IsT0);
        Assert.Equal(HttpStatusCode.Unauthorized, wrongKey.AsT1.StatusCode);
        Assert.False(string.IsNullOrEmpty(noServer.AsT1.Message));
        await host.StopAsync();
    }
}
