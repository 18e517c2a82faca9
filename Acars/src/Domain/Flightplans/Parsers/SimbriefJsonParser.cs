using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.Models.Client;
using Acars.Models.SimBrief;
using Acars.Models.SimBrief.JsonConverters;
using Serilog;
using UnitsNet;

namespace Acars.Domain.Flightplans.Parsers;

/// <summary>
/// Parses a SimBrief flight plan delivered as JSON.
///
/// The relevant quirks this parser accepts:
/// <list type="bullet">
///   <item><description><c>params.units</c> lives at the root, not under <c>general</c>.</description></item>
///   <item><description>Numbers may be quoted as strings; values are read with permissive converters.</description></item>
///   <item><description>The briefing HTML is taken from the plan's text section.</description></item>
/// </list>
/// </summary>
public class SimbriefJsonParser : AbstractFlightPlanParser
{
    /// <summary>
    /// Built once and shared because JsonSerializerOptions cache per-type metadata and become
    /// immutable after first use.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = BuildOptions();

    private static JsonSerializerOptions BuildOptions()
    {
        var options = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
            PropertyNameCaseInsensitive = true,
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
        };
        // These converters are added after NumberHandling, so quoted or odd numeric and
        // array-wrapped string values are handled by them first.
        options.Converters.Add(new PermissiveInt32Converter());
        options.Converters.Add(new PermissiveInt64Converter());
        options.Converters.Add(new PermissiveDoubleConverter());
        options.Converters.Add(new PermissiveSingleConverter());
        options.Converters.Add(new StringOrFirstFromArrayConverter());
        return options;
    }

    /// <inheritdoc />
    public override void Run(ref FlightPlan plan, StreamReader stream)
    {
        SimBriefFlightPlan? fp;
        try
        {
            // Reads the underlying stream directly, bypassing the StreamReader's buffer; any text
            // already read through the reader would be skipped.
            fp = JsonSerializer.Deserialize<SimBriefFlightPlan>(
                stream.BaseStream,
                JsonOptions);
        }
        catch (JsonException ex)
        {
            Log.Error(ex, "Error parsing SimBrief JSON flight plan");
            // Malformed JSON is logged and rethrown; only a literal null document returns quietly
            // with the plan unchanged.
            throw;
        }

        if (fp is null)
        {
            Log.Error("SimBrief JSON deserialization returned null");
            return;
        }

        plan.SetSimbriefFlightPlan(fp);
        plan.AirlineICAO = fp.General.IcaoAirline;
        plan.PassengersCount = fp.General.Passengers;
        var units = fp.Params.Units?.ToUpperInvariant() ?? "";
        var cargo = fp.Weights.Cargo;
        // Any unit other than "KGS", including a missing one, is treated as pounds.
        plan.CargoWeight = units == "KGS"
            ? Mass.FromKilograms(cargo)
            : Mass.FromPounds(cargo);

        if (!string.IsNullOrEmpty(fp.JsonText?.PlanHtml))
            plan.Briefing = fp.JsonText.PlanHtml;
    }
}
