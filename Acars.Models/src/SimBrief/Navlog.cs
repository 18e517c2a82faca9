/*
 * Describes the navlog part of a SimBrief flight plan. Navlog holds the Fix list bound to repeated
 * fix elements, and each Fix holds one waypoint's identity, position, altitude, distance, tracks,
 * headings, stage and airway. XmlElement names bind every property for XmlSerializer. Only
 * latitude and longitude also carry JsonPropertyName, so JSON uses pos_lat and pos_long for them
 * and the C# names for the rest.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// The planned route, one Fix per waypoint in flying order.
/// </summary>
public class Navlog
{
    [XmlElement(ElementName = "fix")] public List<Fix> Fix { get; set; } = new List<Fix>();
}

/// <summary>
/// One waypoint of the navlog. Type, Stage and ViaAirway keep SimBrief's text ("wpt", "CLB", "DCT").
/// </summary>
public class Fix
{
    /// <summary>
    /// Text fields start empty rather than null when the plan omits them.
    /// </summary>
    [XmlElement(ElementName = "ident")] public string Ident { get; set; } = "";

    [XmlElement(ElementName = "name")] public string Name { get; set; } = "";

    [XmlElement(ElementName = "type")] public string Type { get; set; } = "";

    [XmlElement(ElementName = "pos_lat")]
    [JsonPropertyName("pos_lat")]
    public double Latitude { get; set; }

    [XmlElement(ElementName = "pos_long")]
    [JsonPropertyName("pos_long")]
    public double Longitude { get; set; }

    [XmlElement(ElementName = "altitude_feet")] public int AltitudeFeet { get; set; }

    [XmlElement(ElementName = "is_sid_star")] public int IsSidStar { get; set; }

    [XmlElement(ElementName = "distance")] public int Distance { get; set; }

    [XmlElement(ElementName = "track_true")] public int TrackTrue { get; set; }

    [XmlElement(ElementName = "track_mag")] public int TrackMag { get; set; }

    [XmlElement(ElementName = "heading_true")] public int HeadingTrue { get; set; }

    [XmlElement(ElementName = "heading_mag")] public int HeadingMag { get; set; }

    [XmlElement(ElementName = "stage")] public string Stage { get; set; } = "";

    [XmlElement(ElementName = "via_airway")] public string ViaAirway { get; set; } = "";
}
