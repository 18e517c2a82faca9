/*
 * Holds the SimBrief reference for a flight: its id, URL and aircraft id from JSON, plus a
 * subfleet that is read from JSON but not stored. Pirep.SimbriefId reads Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace Acars.Models.Client;

public class SimBrief
{
    public SimBrief()
    {
    }

    [JsonPropertyName("id")]
    [MaxLength(250)]
    public string Id { get; set; } = "";

    [JsonPropertyName("url")]
    [MaxLength(250)]
    public string Url { get; set; } = "";

    [JsonPropertyName("aircraft_id")]
    public int AircraftId { get; set; }

    [JsonPropertyName("subfleet")]
    [NotMapped]
    public Subfleet? Subfleet { get; set; }
}
