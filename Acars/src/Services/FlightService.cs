/*
 * Loads flight plans from three sources: a local file whose extension picks the plan type, a
 * SimBrief briefing fetched by id through one client, and the latest SimBrief OFP fetched by
 * username through another. Both remote paths save the raw response body to the logs directory
 * before parsing. They then fill a new FlightPlan marked as SimBrief and loaded from file. Parse
 * failures are logged and turned into a null result rather than an exception.
 */
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Serilog;
using Acars.Configuration;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Extensions;
using Acars.Domain.Flightplans;
using Acars.Domain.Flightplans.Parsers;
using Acars.Services.Interfaces;

namespace Acars.Services;

public class FlightService : IFlightService
{
    private readonly IGarmevexClient _garmevexClient;
    private readonly ISimbriefClient _simbriefClient;


    public FlightService(IGarmevexClient garmevexClient, ISimbriefClient simbriefClient)
    {
        _garmevexClient = garmevexClient;
        _simbriefClient = simbriefClient;
    }
    
    /// <inheritdoc />
    public async Task<FlightPlan> LoadFlightPlanFromFile(string fileName)
    {
        Log.Information("Loading flightplan file {FileName}", fileName);

        var reader = new FlightPlanReader();
        // The type is resolved before the file is opened, so an unknown extension throws
        // ArgumentException here. For example, "route.PLN" gives ".pln" after lowercasing, which
        // selects Prepar3d.
        var flightPlanType = GetFlightPlanType(Path.GetExtension(fileName));

        var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        // Disposing the reader also closes the underlying FileStream.
        using var sr = new StreamReader(fs);

        try
        {
            return await reader.ParseFlightPlan(flightPlanType, sr);
        }
        catch (Exception e)
        {
            var baseName = Path.GetFileName(fileName);
            Log.Error("Copying errant flightplan file to logs/{file}, ex={error}", baseName, e.Message);
            // Passing true overwrites any earlier copy with the same base name in the logs
            // directory.
            File.Copy(fileName, Files.LogsDirectory / baseName, true);
        }

        return null;
    }

    public async Task<FlightPlan> LoadFromGarmeVex(SimBrief simBrief)
    {
        var response = await _garmevexClient.GetSimbrief(simBrief.Id, null);

        if (!response.IsSuccessful || response.Content == null)
        {
            Log.Warning("Error getting SimBrief response: status={Status}", response.StatusCode);
            return null;
        }

        // The body is buffered once so the same bytes can be sniffed, saved and parsed.
        var body = await response.Content.ReadAsByteArrayAsync();
        using var bodyStream = new MemoryStream(body);

        var format = BriefingFormatDetector.DetectFormat(response.Content.Headers.ContentType, bodyStream);
        // The briefing is saved before the Unknown check, so even an undetectable payload is kept,
        // under a ".bin" name.
        var ext = format switch { BriefingFormat.Xml => "xml", BriefingFormat.Json => "json", _ => "bin" };
        await PersistBriefing($"exported-{simBrief.Id}.{ext}", body, "loaded");

        if (format == BriefingFormat.Unknown)
        {
            Log.Error("Unable to detect SimBrief briefing payload format (Content-Type: {ContentType}); not parsing",
                response.Content.Headers.ContentType?.MediaType ?? "<missing>");
            return null;
        }

        // JSON goes to the JSON parser, and the only other remaining format, XML, goes to the POCO
        // parser.
        AbstractFlightPlanParser parser = format == BriefingFormat.Json
            ? new SimbriefJsonParser()
            : new SimbriefPocoParser();

        var flightPlan = new FlightPlan
        {
            FlightPlanType = FlightPlanType.SimBrief,
            LoadedFromFile = true
        };

        try
        {
            // leaveOpen keeps bodyStream alive after the reader is disposed, since bodyStream has
            // its own using.
            using var sr = new StreamReader(bodyStream, System.Text.Encoding.UTF8, detectEncodingFromByteOrderMarks: true, leaveOpen: true);
            // The plan is passed by ref, so the parser may replace the instance that is returned.
            parser.Run(ref flightPlan, sr);
            // The id is assigned after parsing, so the result carries the requested id whatever
            // the parser set.
            flightPlan.SimbriefId = simBrief.Id;
            return flightPlan;
        }
        catch (Exception e)
        {
            Log.Error("Failed to parse SimBrief briefing as {Format}: {error}", format, e.Message);
        }

        return null;
    }

    /// <summary>Saves the briefing body as-is so a failed parse is inspectable.</summary>
    private static async Task PersistBriefing(string fileName, byte[] body, string reason)
    {
        try
        {
            await File.WriteAllBytesAsync(Acars.Configuration.Files.LogsDirectory / fileName, body);
            Log.Information("Saved SimBrief briefing to logs/{name} ({reason})", fileName, reason);
        }
        catch (Exception e)
        {
            Log.Error("Could not write SimBrief briefing to logs/{name}: {error}", fileName, e.Message);
        }
    }

    public async Task<FlightPlan> LoadFromSimbrief(string username)
    {
        var response = await _simbriefClient.GetLatestOfp(username);

        if (!response.IsSuccessful)
        {
            // The error body is logged when present; otherwise the response content is logged.
            if (response.Error?.Content != null)
                Log.Warning("Error getting SimBrief response: {resp}", response.Error.Content);
            else
                Log.Warning("Error getting SimBrief response: {resp}", response.Content);

            return null;
        }

        // Null content becomes an empty string. That string is still saved and parsed, and a parse
        // failure yields null.
        var json = response.Content ?? "";
        await PersistBriefing("exported-latest-simbrief.json", System.Text.Encoding.UTF8.GetBytes(json), "loaded");

        var flightPlan = new FlightPlan
        {
            FlightPlanType = FlightPlanType.SimBrief,
            LoadedFromFile = true
        };

        try
        {
            using var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
            // BOM detection is off because UTF8.GetBytes emits no byte order mark.
            using var sr = new StreamReader(stream, System.Text.Encoding.UTF8, detectEncodingFromByteOrderMarks: false);
            new SimbriefJsonParser().Run(ref flightPlan, sr);
            return flightPlan;
        }
        catch (Exception e)
        {
            Log.Error("Failed to parse SimBrief OFP: {error}", e.Message);
        }

        return null;
    }

    public static FlightPlanType GetFlightPlanType(string extension)
    {
        // The extension matches with or without its leading dot and in any case, so "FMS" gives
        // Xplane. Any other value, including an empty string, throws.
        return extension.ToLowerInvariant() switch
        {
            ".xml" => FlightPlanType.SimBrief,
            "xml" => FlightPlanType.SimBrief,
            ".pln" => FlightPlanType.Prepar3d,
            "pln" => FlightPlanType.Prepar3d,
            ".fms" => FlightPlanType.Xplane,
            "fms" => FlightPlanType.Xplane,
            _ => throw new ArgumentException("Unknown flight plan type")
        };
    }
}
