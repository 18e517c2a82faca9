/*
 * Holds a flight plan's route points read from the JSON "route" property.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.ApiClient.Dto;

public record FlightPlanDto
{
    private List<RoutePoint> _points = new();

    [JsonPropertyName("route")]
    public List<RoutePoint> Points
    {
        get => _points;
        // Stores a new list that keeps only points with both coordinates non-zero. For example, a
        // point at (0, 45) is discarded.
        set => _points = value.FindAll(p => p.Latitude != 0 && p.Longitude != 0);
    }
}
