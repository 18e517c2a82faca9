/*
 * Reads a list of flights from the JSON "data" property and inherits from AbstractAcarsUpdate.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.ApiClient.Dto;

public record FlightListDto : AbstractAcarsUpdate
{
    [JsonPropertyName("data")]
    public List<Flight> Flights { get; set; } = new();
}
