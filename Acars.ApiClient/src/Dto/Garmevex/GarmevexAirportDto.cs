/*
 * Holds one airport as System.Text.Json reads it, each property bound to its key by
 * JsonPropertyName. Text fields start as empty strings and numbers at zero, so a key missing from
 * the payload leaves that value instead of null.
 */
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto.Garmevex;

/// <summary>
/// An airport from the airline website's /api/airports/{id}. Elevation is in feet.
/// </summary>
public record GarmevexAirportDto
{
    [JsonPropertyName("icao")]
    public string Icao { get; set; } = "";

    [JsonPropertyName("iata")]
    public string Iata { get; set; } = "";

    [JsonPropertyName("name")]
    public string Name { get; set; } = "";

    [JsonPropertyName("location")]
    public string Location { get; set; } = "";

    [JsonPropertyName("country")]
    public string Country { get; set; } = "";

    [JsonPropertyName("region")]
    public string Region { get; set; } = "";

    [JsonPropertyName("elevation")]
    public double Elevation { get; set; }

    /// <summary>
    /// The short keys lat and lon bind to the full coordinate property names.
    /// </summary>
    [JsonPropertyName("lat")]
    public double Latitude { get; set; }

    [JsonPropertyName("lon")]
    public double Longitude { get; set; }
}
