/*
 * Holds monitor records in a list serialized to JSON under the short key "r".
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
namespace Acars.Models.Dto;
public class FlightDataMonitorDto
{
    [JsonPropertyName("r")]
    public List<FlightDataMonitorRecord> Records { get; set; } = [];
}

public record FlightDataMonitorRecord;
