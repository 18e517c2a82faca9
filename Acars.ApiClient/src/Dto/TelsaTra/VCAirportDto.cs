using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto.TelsaTra;

/// <summary>
/// Represents an airport from the TelsaTra API.
/// </summary>
public record VCAirportDto
{
    /// <summary>
    /// Airport identifier code (ICAO). Examples: EHAM, KJFK, WSSS.
    /// </summary>
    [JsonPropertyName("icao")]
    public string Icao { get; set; } = "";

    /// <summary>
    /// Airport identifier code (IATA). Examples: AMS, JFK, SIN.
    /// </summary>
    [JsonPropertyName("iata")]
    public string Iata { get; set; } = "";

    /// <summary>
    /// Airport Name.
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; } = "";

    /// <summary>
    /// The city located closes to the Airport.
    /// </summary>
    [JsonPropertyName("city")]
    public string City { get; set; } = "";

    /// <summary>
    /// The country where the airport is located in.
    /// </summary>
    [JsonPropertyName("country")]
    public string Country { get; set; } = "";

    /// <summary>
    /// The region where the airport is located in.
    /// </summary>
    [JsonPropertyName("region")]
    public string Region { get; set; } = "";

    /// <summary>
    /// The timezone of the airport.
    /// </summary>
    [JsonPropertyName("tz")]
    public string Timezone { get; set; } = "";

    /// <summary>
    /// Elevation in meters
    /// </summary>
    [JsonPropertyName("elevation")]
    public float Elevation { get; set; }

    /// <summary>
    /// Latitude in Degrees, in WGS84 Coordinate System
    /// </summary>
    [JsonPropertyName("lat")]
    public double Latitude { get; set; }

    /// <summary>
    /// Longitude in Degrees, in WGS84 Coordinate System
    /// </summary>
    [JsonPropertyName("lon")]
    public double Longitude { get; set; }
}
