/*
 * Describes a subfleet read from JSON. RemoteId carries the JSON id, while the local Id is never
 * serialized. It owns the fares and aircraft lists that SubfleetCollection.Aircraft flattens.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Acars.Models.Client;

public class Subfleet : Model
{
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("id")]
    public int RemoteId { get; set; }

    [JsonPropertyName("airline_id")]
    public int AirlineId { get; set; }

    [JsonPropertyName("type")]
    [MaxLength(10)]
    public string Type { get; set; } = "";

    [JsonPropertyName("name")]
    [MaxLength(36)]
    public string Name { get; set; } = "";

    [JsonPropertyName("fares")]
    public FareCollection Fares { get; set; } = new();

    [JsonPropertyName("aircraft")]
    public AircraftCollection Aircraft { get; set; } = new();
}
