/*
 * A position report for a PIREP as the server sends it, with both ids kept as plain strings.
 */
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Remote;

public class RemoteAcars
{
    [JsonPropertyName("id")] public string RemoteId { get; set; } = "";
    [JsonPropertyName("pirep_id")] public string PirepId { get; set; } = "";

    /// <summary>
    /// System.Text.Json throws when a JSON null meets a non-nullable double. This attribute sends
    /// the value through the named converter instead of the default handling.
    /// </summary>
    [JsonPropertyName("lat")]
    [JsonConverter(typeof(NullToDefaultDoubleConverter))]
    public double Latitude { get; set; }

    [JsonPropertyName("lon")]
    [JsonConverter(typeof(NullToDefaultDoubleConverter))]
    public double Longitude { get; set; }

    /// <summary>
    /// Heading is the only integer in the report; the other numbers are doubles.
    /// </summary>
    [JsonPropertyName("heading")]
    [JsonConverter(typeof(NullToDefaultIntConverter))]
    public int Heading { get; set; }

    [JsonPropertyName("altitude")]
    [JsonConverter(typeof(NullToDefaultDoubleConverter))]
    public double Altitude { get; set; }

    [JsonPropertyName("vs")]
    [JsonConverter(typeof(NullToDefaultDoubleConverter))]
    public double VerticalSpeed { get; set; }

    [JsonPropertyName("gs")]
    [JsonConverter(typeof(NullToDefaultDoubleConverter))]
    public double GroundSpeed { get; set; }

    /// <summary>
    /// Stays "" when the server sends no phase.
    /// </summary>
    [JsonPropertyName("phase")] public string Phase { get; set; } = "";
}
