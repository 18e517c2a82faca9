/*
 * Holds one route waypoint with the order, type, name and coordinates that appear in JSON. The
 * NotMapped members (activity, distances and the LatLonPoint view) are neither stored nor
 * serialized.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Models.Client;

public class RoutePoint
{
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("order")]
    public int Order { get; set; }

    [JsonPropertyName("type")]
    public int Type { get; set; }

    [JsonPropertyName("name")]
    [MaxLength(20)]
    public string Name { get; set; } = "";

    [JsonPropertyName("lat")]
    public double Latitude { get; set; }

    [JsonPropertyName("lon")]
    public double Longitude { get; set; }

    public RoutePoint()
    {
    }

    public RoutePoint(double lat, double lon)
    {
        SetCoords(lat, lon);
    }

    /// <summary>
    /// Counts as filled only when both coordinates are non-zero. A default point (0, 0), or any
    /// point with either coordinate exactly zero, reads as unfilled.
    /// </summary>
    [JsonIgnore]
    [NotMapped]
    public bool Filled => Latitude != 0 && Longitude != 0;

    [JsonIgnore]
    [NotMapped]
    public bool Active { get; set; }

    [JsonIgnore]
    [NotMapped]
    public Length DistanceTo { get; set; }

    [JsonIgnore]
    [NotMapped]
    public Length DistanceToNext { get; set; }

    /// <summary>
    /// Each read builds a new LatLonPoint from Latitude and Longitude, and setting it writes both
    /// coordinates back into those two properties.
    /// </summary>
    [JsonIgnore]
    [NotMapped]
    public LatLonPoint Location
    {
        get => new LatLonPoint(Latitude, Longitude);
        set
        {
            Latitude = value.Latitude;
            Longitude = value.Longitude;
        }
    }

    public void SetCoords(double lat, double lon)
    {
        Latitude = lat;
        Longitude = lon;
    }
}
