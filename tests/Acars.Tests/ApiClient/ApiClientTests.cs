using System.Net;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Errors;
using Acars.ApiClient.Extensions;
using Acars.Configuration;
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;
using StandIns;

namespace Acars.Tests.ApiClient;

/// <summary>
/// All tests here share one fixture and one set of servers, so state written on the server, such as
/// a prefiled PIREP, stays there for the later tests.
/// </summary>
public class ApiClientTests(StandInFixture fx) : IClassFixture<StandInFixture>
{
    private IGarmevexClient Api => fx.Get<IGarmevexClient>();

    [Fact]
    public async Task AirlineData_IsReadThroughTheProfileHost()
    {
        // With no profile argument the call goes to the active profile that the fixture put into
        // IAppConfig.
        var config = await Api.GetAirlineConfig();
        // The server's error body becomes the failure message, so a failed call shows why.
        Assert.True(config.IsSuccessful, config.Error?.Content);
        Assert.Equal("Stand-in Virtual Airline", config.Content!.AirlineName);

        var user = await Api.GetUser();
        Assert.Equal("SVA0001", user.Content!.Data!.Ident);

        // 3 airlines, 2 a page: the first page says there is another one, the second does not.
        var page1 = await Api.GetAirlines(new PaginationParams { Page = 1, Limit = 2 });
        var page2 = await Api.GetAirlines(new PaginationParams { Page = 2, Limit = 2 });
        Assert.Equal(2, page1.Content!.Data!.Count);
        Assert.True(page1.Content.MetaDto!.HasNextPage);
        // NextPage is an absolute URL on a freely chosen port, so only its ending can be fixed.
        Assert.EndsWith("/api/airlines?page=2", page1.Content.NextPage);
        Assert.Single(page2.Content!.Data!);
        Assert.False(page2.Content.MetaDto!.HasNextPage);

        var bids = await Api.GetUserBids(new FlightQueryDto());
        Assert.Equal("flt-100", Assert.Single(bids.Content!.Flights).RemoteId);

        var search = await Api.GetFlightsFromAcarsApi(new FlightQueryDto { DepartureIcao = "EGLL" });
        Assert.Equal(2, search.Content!.Data!.Count);

        var airport = await Api.GetAirport("EGLL");
        Assert.Equal(83, airport.Content!.Data!.Elevation);
    }

    [Fact]
    public async Task Pirep_IsPrefiledUpdatedAndFiled()
    {
        var prefile = await Api.Prefile(new PirepDto { AirlineId = 1, FlightNumber = 100, DepartureAirport = "EGLL", ArrivalAirport = "KJFK" });
        Assert.True(prefile.IsSuccessful, prefile.Error?.Content);
        var id = PirepId.From(prefile.Content!.Data!.Id);

        Assert.True((await Api.UpdatePirep(id, new PirepDto { Distance = 120.5 })).IsSuccessful);
        var position = new AcarsDto { Latitude = 51.2, Longitude = -1.5, AltitudeMSL = 12000, Log = "Climbing" };
        Assert.True((await Api.UpdatePositions(id, new AcarsPositionsDto { Positions = [position] })).IsSuccessful);
        Assert.True((await Api.UpdateLogs(id, new AcarsLogDto { Logs = [position] })).IsSuccessful);
        var fields = new PirepFieldsDto { Fields = { ["Remarks"] = "smooth" } };
        Assert.Equal("smooth", (await Api.UpdateFields(id, fields)).Content!.Fields["Remarks"]);
        var plan = new FlightPlanDto { Points = [new RoutePoint(51.47, -0.46), new RoutePoint(0, 0)] };
        Assert.True((await Api.UpdateFlightPlan(id, plan)).IsSuccessful);

        var live = await Api.GetRemoteFlights();
        var mine = Assert.Single(live.Content!.Data!, p => p.Id == id.ToString());
        Assert.Equal(51.2, mine.Position!.Latitude);
        // The flight number is sent as the number 100 and comes back as the text "100".
        Assert.Equal("100", mine.FlightNumber);

        Assert.True((await Api.FilePirep(id, new PirepDto { FlightTime = 420 })).IsSuccessful);
        // Filing leaves the PIREP Pending. Cancelling then moves that same filed PIREP to
        // Cancelled.
        Assert.Equal(PirepStatus.Pending, (await Api.GetPirep(id)).Content!.Data!.PirepStatus);
        Assert.True((await Api.CancelPirep(id)).IsSuccessful);
        Assert.Equal(PirepStatus.Cancelled, (await Api.GetPirep(id)).Content!.Data!.PirepStatus);
    }

    [Fact]
    public async Task AirportData_GoesToTheHostFromRemoteConfig()
    {
        var client = fx.Get<ITelsaTraClient>();
        var found = await client.GetAirport("LHR");
        Assert.Equal("EGLL", found.Content!.Icao);
        // An unknown code comes back as a 404 response, not as an exception.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAirport("ZZZZ")).StatusCode);
    }

    [Fact]
    public async Task SimBrief_LatestOfpComesFromTheSetting()
    {
        var ofp = await fx.Get<ISimbriefClient>().GetLatestOfp("pilot1");
        Assert.True(ofp.IsSuccessful);
        Assert.Contains("\"request_id\": \"ofp-100\"", ofp.Content);
        Assert.False((await fx.Get<ISimbriefClient>().GetLatestOfp("nobody")).IsSuccessful);
    }

    [Fact]
    public async Task WrongApiKey_EndsInInvalidApiKey()
    {
        var response = await Api.GetAirlineConfig(new Profile { Url = fx.Profile.Url, ApiKey = "wrong" });
        var error = response.Error!.GetApiError();
        Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
        Assert.IsType<InvalidApiKey>(error.Error);
        Assert.Equal("The API key is not valid", error.Message);
    }

    [Fact]
    public async Task TooOldClient_EndsInVersionTooOldException()
    {
        // This is a second server set with a higher minimum. The fixture's AppVersion 2.2.100 is
        // below 99.0.0, so every call is refused.
        await using var strict = StandInServers.Build(["--FreePorts=true", "--MinClientVersion=99.0.0"]);
        await strict.StartAsync();
        var response = await Api.GetAirlineConfig(new Profile { Url = strict.Configuration.Url("AirlineApi"), ApiKey = StandInFixture.ApiKey });
        Assert.IsType<VersionTooOldException>(response.Error!.GetApiError().Error);
        await strict.StopAsync();
    }

    [Fact]
    public async Task UnreachableServer_GivesA503ResponseNotAnException()
    {
        // Nothing is expected to listen on loopback port 1. The client turns the failed connection
        // into a 503 response rather than throwing.
        var closed = new Profile { Url = "http://127.0.0.1:1", ApiKey = StandInFixture.ApiKey };
        var response = await Api.GetStatus(closed);
        Assert.Equal(HttpStatusCode.ServiceUnavailable, response.StatusCode);
        Assert.False(response.IsSuccessful);
    }
}
