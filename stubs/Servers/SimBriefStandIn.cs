// Stand-in for SimBrief's OFP fetcher: GET /api/xml.fetcher.php?json=v2&username={user} returns the
// latest OFP of that user from data/simbrief/{user}/ (the last file by name). The airline API
// stand-in also hands these OFPs out as briefings, by their params.request_id, and the XML OFPs of the folder too.
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace StandIns;

public static class SimBriefStandIn
{
    public record Ofp(string Text, JsonNode Json);

    public static void MapSimBrief(this WebApplication app)
    {
        app.StandIn("SimBrief").MapGet("/api/xml.fetcher.php", (string? username) =>
        {
            var folder = app.Configuration.DataPath("simbrief", username ?? "");
            var latest = string.IsNullOrEmpty(username) || !Directory.Exists(folder)
                ? null
                : Directory.GetFiles(folder, "*.json").OrderBy(f => f, StringComparer.Ordinal).LastOrDefault();
            return latest is null
                ? Results.Json(new { fetch = new { status = "Error: Unknown UserID" } }, statusCode: 400)
                : Results.Text(File.ReadAllText(latest), "application/json");
        });
    }

    /// <summary>Every OFP of the folder, of all users.</summary>
    public static IEnumerable<Ofp> Ofps(IConfiguration configuration) =>
        Directory.GetFiles(configuration.DataPath("simbrief"), "*.json", SearchOption.AllDirectories)
            .Select(File.ReadAllText)
            .Select(text => new Ofp(text, JsonNode.Parse(text)!));

    /// <summary>The XML OFP whose params/request_id is <paramref name="requestId"/>, if the folder holds one.</summary>
    public static string? XmlOfp(IConfiguration configuration, string requestId) =>
        Directory.GetFiles(configuration.DataPath("simbrief"), "*.xml", SearchOption.AllDirectories)
            .Select(File.ReadAllText)
            .FirstOrDefault(text => XDocument.Parse(text).Root?.Element("params")?.Element("request_id")?.Value == requestId);
}
