// Stand-in for the vendor airport-data API ("TelsaTra" in Acars.ApiClient):
// GET /v1/airports/{icaoOrIata} answered from data/airports.json; 404 for an unknown code.
using System.Text.Json.Nodes;

namespace StandIns;

public static class AirportDataStandIn
{
    public static void MapAirportData(this WebApplication app)
    {
        var airports = JsonNode.Parse(File.ReadAllText(app.Configuration.DataPath("airports.json")))!.AsArray();
        app.StandIn("AirportData").MapGet("/v1/airports/{code}", (string code) =>
            airports.FirstOrDefault(a => string.Equals((string?)a!["icao"], code, StringComparison.OrdinalIgnoreCase)
                                         || string.Equals((string?)a!["iata"], code, StringComparison.OrdinalIgnoreCase))
                is { } airport
                ? Results.Json(airport)
                : Results.Json(new { message = $"Airport {code} not found" }, statusCode: 404));
    }
}
