// Stand-in for the virtual airline's website API (the "Garmevex" server of Acars.ApiClient):
// every /api endpoint the client calls. Requests need a known x-api-key (401 otherwise) and an
// x-client-version not below min_client_version or the MinClientVersion setting (426
// upgrade-required otherwise). Seed data comes from data/airline.json; PIREPs, positions, logs,
// fields and routes the client sends are kept in memory and answered from there.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIns;

public static class AirlineApiStandIn
{
    private const string App = "vmsacars";

    private sealed class StoredPirep
    {
        public required JsonObject Data;
        public int State;
        public readonly List<JsonNode> Positions = [];
        public readonly List<JsonNode> Logs = [];
        public JsonObject Fields = new();
        public JsonNode? Route;
    }

    public static void MapAirlineApi(this WebApplication app)
    {
        var seed = JsonNode.Parse(File.ReadAllText(app.Configuration.DataPath("airline.json")))!.AsObject();
        var pireps = new ConcurrentDictionary<string, StoredPirep>();
        var api = app.StandIn("AirlineApi").MapGroup("/api");
        api.AddEndpointFilter(async (ctx, next) =>
        {
            var request = ctx.HttpContext.Request;
            var keys = seed["api_keys"]!.AsArray().Select(k => (string?)k);
            if (!keys.Contains((string?)request.Headers["x-api-key"]))
                return Error(401, "unauthorized", "Unauthorized", "The API key is not valid");
            if (VersionOf(request.Headers["x-client-version"]) < VersionOf(app.Configuration["MinClientVersion"] ?? (string?)seed["min_client_version"]))
                return Error(426, $"{App}-upgrade-required", "Upgrade Required", "This client version is no longer supported");
            return await next(ctx);
        });

        api.MapGet("/news", (HttpRequest r, int? page, int? limit) => Page(r, seed["news"]!.AsArray(), page, limit));
        api.MapGet("/user", () => Data(seed["user"]));
        api.MapGet("/user/bids", (string? dep_icao, string? arr_icao) =>
            Data(new JsonArray(Bids().Select(b => Filter([b["flight"]!], dep_icao, arr_icao).Select(f => (JsonNode)new JsonObject { ["flight"] = f.DeepClone() })).SelectMany(x => x).ToArray())));
        api.MapGet("/bids/{bidId}", (string bidId) =>
            Bids().FirstOrDefault(b => (string?)b["id"]?.ToString() == bidId) is { } bid ? Data(bid) : NotFound("Bid"));
        api.MapGet("/airports/{id}", (string id) =>
            seed["airports"]!.AsArray().FirstOrDefault(a => Eq(a!["icao"], id) || Eq(a!["iata"], id)) is { } a ? Data(a) : NotFound("Airport"));
        api.MapGet("/airlines", (HttpRequest r, int? page, int? limit) => Page(r, seed["airlines"]!.AsArray(), page, limit));
        api.MapGet("/{app}/config", () => Results.Json(seed["config"]));
        api.MapGet("/status", () => Results.Json(seed["status"]));
        api.MapGet("/flights/search", (string? flight_id, string? dep_icao, string? arr_icao) =>
            Data(new JsonArray(Filter(Flights(), dep_icao, arr_icao).Where(f => flight_id is null || Eq(f["id"], flight_id)).Select(f => f.DeepClone()).ToArray())));
        api.MapGet("/flights/{flightId}", (string flightId) =>
            Flights().FirstOrDefault(f => Eq(f["id"], flightId)) is { } f ? Data(f) : NotFound("Flight"));
        api.MapGet("/{app}/search", (HttpRequest r, string? dep_icao, string? arr_icao, int? page, int? limit) =>
            Page(r, new JsonArray(Filter(Flights(), dep_icao, arr_icao).Select(f => f.DeepClone()).ToArray()), page, limit));
        api.MapGet("/flights/{simBriefId}/briefing", (string simBriefId) =>
            SimBriefStandIn.Ofps(app.Configuration).FirstOrDefault(o => Eq(o.Json["params"]?["request_id"], simBriefId)) is { } ofp
                ? Results.Text(ofp.Text, "application/json")
                : SimBriefStandIn.XmlOfp(app.Configuration, simBriefId) is { } xml
                    ? Results.Text(xml, "application/xml")
                    : NotFound("Briefing"));
        api.MapGet("/acars", () =>
            Data(new JsonArray(seed["acars"]!.AsArray().Select(f => f!.DeepClone())
                .Concat(pireps.Values.Where(p => p.State == 0 && p.Positions.Count > 0).Select(p => (JsonNode)Remote(p))).ToArray())));
        api.MapGet("/pireps/{id}", (string id) => Found(id) is { } p ? Data(Remote(p)) : NotFound("PIREP"));
        api.MapPost("/pireps/prefile", (JsonObject body) =>
        {
            var id = Guid.NewGuid().ToString("N")[..12];
            body["id"] = id;
            var pirep = pireps[id] = new StoredPirep { Data = body };
            return Data(Remote(pirep));
        });
        api.MapPost("/pireps/{id}/update", (string id, JsonObject body) => Change(id, p => Merge(p, body)));
        api.MapPost("/pireps/{id}/acars/positions", (string id, JsonObject body) =>
            Change(id, p => p.Positions.AddRange(body["positions"]!.AsArray().Select(x => x!.DeepClone()))));
        api.MapPost("/pireps/{id}/acars/logs", (string id, JsonObject body) =>
            Change(id, p => p.Logs.AddRange(body["logs"]!.AsArray().Select(x => x!.DeepClone()))));
        api.MapPost("/pireps/{id}/fields", (string id, JsonObject body) =>
        {
            if (Found(id) is not { } p) return NotFound("PIREP");
            foreach (var (name, value) in body["fields"]!.AsObject())
                p.Fields[name] = value?.ToString();
            return Data(p.Fields.DeepClone());
        });
        api.MapPost("/pireps/{id}/route", (string id, JsonObject body) =>
        {
            if (Found(id) is not { } p) return NotFound("PIREP");
            p.Route = body["route"]!.DeepClone();
            return Results.Json(new { message = "Route saved" });
        });
        api.MapPost("/pireps/{id}/file", (string id, JsonObject body) => Change(id, p => { Merge(p, body); p.State = 1; }));
        api.MapDelete("/pireps/{id}/cancel", (string id) => Change(id, p => p.State = 3));
        return;

        IEnumerable<JsonNode> Flights() => seed["flights"]!.AsArray()!;
        IEnumerable<JsonObject> Bids() => seed["bids"]!.AsArray().Select(b => new JsonObject
        {
            ["id"] = b!["id"]!.DeepClone(),
            ["flight"] = Flights().First(f => Eq(f["id"], b["flight_id"]!.ToString())).DeepClone()
        });
        StoredPirep? Found(string id) => pireps.GetValueOrDefault(id);
        IResult Change(string id, Action<StoredPirep> change)
        {
            if (Found(id) is not { } p) return NotFound("PIREP");
            lock (p) change(p);
            return Data(Remote(p));
        }

        // The PIREP as the website returns it, built from what the client sent.
        JsonObject Remote(StoredPirep p)
        {
            lock (p)
            {
                var d = p.Data;
                var last = p.Positions.LastOrDefault();
                return new JsonObject
                {
                    ["id"] = (string?)d["id"],
                    ["flight_number"] = d["flight_number"]?.ToString(),
                    ["route_leg"] = d["route_leg"]?.ToString(),
                    ["route_code"] = d["route_code"]?.ToString(),
                    ["dpt_airport_id"] = d["dpt_airport_id"]?.ToString(),
                    ["arr_airport_id"] = d["arr_airport_id"]?.ToString(),
                    ["distance"] = new JsonObject { ["nmi"] = d["distance"]?.DeepClone() ?? 0 },
                    ["airline"] = seed["airlines"]!.AsArray().FirstOrDefault(a => a!["id"]?.ToString() == d["airline_id"]?.ToString())?.DeepClone(),
                    ["aircraft"] = seed["user"]!["rank"]!["subfleets"]!.AsArray().SelectMany(s => s!["aircraft"]!.AsArray())
                        .FirstOrDefault(a => a!["id"]?.ToString() == d["aircraft_id"]?.ToString())?.DeepClone(),
                    ["position"] = last is null ? null : new JsonObject
                    {
                        ["pirep_id"] = (string?)d["id"],
                        ["lat"] = last["lat"]?.DeepClone(), ["lon"] = last["lon"]?.DeepClone(),
                        ["heading"] = last["heading"]?.DeepClone(), ["altitude"] = last["altitude_msl"]?.DeepClone(),
                        ["vs"] = last["vs"]?.DeepClone(), ["gs"] = last["gs"]?.DeepClone(),
                    },
                    ["state"] = p.State,
                    ["user"] = seed["user"]!.DeepClone(),
                };
            }
        }
    }

    private static void Merge(StoredPirep p, JsonObject body)
    {
        foreach (var (key, value) in body)
            if (key != "id")
                p.Data[key] = value?.DeepClone();
    }

    private static IEnumerable<JsonNode> Filter(IEnumerable<JsonNode> flights, string? dep, string? arr) =>
        flights.Where(f => (string.IsNullOrEmpty(dep) || Eq(f["dpt_airport_id"], dep))
                           && (string.IsNullOrEmpty(arr) || Eq(f["arr_airport_id"], arr)));

    private static bool Eq(JsonNode? node, string value) =>
        string.Equals(node?.ToString(), value, StringComparison.OrdinalIgnoreCase);

    private static IResult Data(JsonNode? data) => Results.Json(new JsonObject { ["data"] = data?.DeepClone() });

    // Paged list with the website's meta block.
    private static IResult Page(HttpRequest request, JsonArray all, int? page, int? limit)
    {
        int current = Math.Max(page ?? 1, 1), size = Math.Max(limit ?? 20, 1);
        int last = Math.Max((all.Count + size - 1) / size, 1);
        var items = all.Skip((current - 1) * size).Take(size).Select(x => x!.DeepClone()).ToArray();
        return Results.Json(new JsonObject
        {
            ["data"] = new JsonArray(items),
            ["meta"] = new JsonObject
            {
                ["current_page"] = current, ["last_page"] = last, ["per_page"] = size, ["total"] = all.Count,
                ["from"] = items.Length == 0 ? null : (current - 1) * size + 1,
                ["to"] = items.Length == 0 ? null : (current - 1) * size + items.Length,
                ["path"] = $"{request.Scheme}://{request.Host}{request.PathBase}{request.Path}",
            },
        });
    }

    private static IResult NotFound(string what) => Error(404, "not-found", "Not Found", $"{what} not found");

    private static IResult Error(int status, string type, string title, string message) => Results.Json(new JsonObject
    {
        ["type"] = $"https://garmevex.net/errors/{type}",
        ["title"] = title,
        ["details"] = message,
        ["status"] = status,
        ["error"] = new JsonObject { ["code"] = status, ["http_code"] = title, ["message"] = message },
    }, statusCode: status);

    // "2.2.100-beta+abc" -> 2.2.100; anything unreadable counts as 0.0.
    private static Version VersionOf(string? text) =>
        Version.TryParse(text?.Split('-', '+')[0], out var v) ? v : new Version(0, 0);
}
