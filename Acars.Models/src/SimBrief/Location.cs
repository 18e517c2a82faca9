/*
 * Describes one airport of a plan for both XmlSerializer, through the element name on each
 * property, and System.Text.Json, where only Latitude and Longitude carry an explicit JSON name.
 * Text fields start as "" and numbers as 0, which is also what an empty alternate array yields
 * through SingleLocationFromArrayConverter.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// An airport of the plan (origin, destination, alternates). The route and burn fields are only
/// filled for alternates.
/// </summary>
public class Location
{
    [XmlElement(ElementName = "icao_code")] public string IcaoCode { get; set; } = "";

    [XmlElement(ElementName = "iata_code")] public string IataCode { get; set; } = "";

    [XmlElement(ElementName = "faa_code")] public string FaaCode { get; set; } = "";

    [XmlElement(ElementName = "name")] public string Name { get; set; } = "";

    [XmlElement(ElementName = "elevation")] public int Elevation { get; set; }

    /// <summary>
    /// The property names differ from the source keys, so pos_lat and pos_long are given for JSON
    /// as well as for XML. The other properties depend on how the serializer options map their own
    /// names.
    /// </summary>
    [XmlElement(ElementName = "pos_lat")]
    [JsonPropertyName("pos_lat")]
    public double Latitude { get; set; }

    [XmlElement(ElementName = "pos_long")]
    [JsonPropertyName("pos_long")]
    public double Longitude { get; set; }

    [XmlElement(ElementName = "plan_rwy")] public string PlanRwy { get; set; } = "";

    /// <summary>
    /// These figures are ints, so text that is not a whole number in any of them makes
    /// XmlSerializer fail the whole read.
    /// </summary>
    [XmlElement(ElementName = "cruise_altitude")] public int CruiseAltitude { get; set; }

    [XmlElement(ElementName = "distance")] public int Distance { get; set; }

    [XmlElement(ElementName = "gc_distance")] public int GcDistance { get; set; }

    [XmlElement(ElementName = "air_distance")] public int AirDistance { get; set; }

    [XmlElement(ElementName = "track_true")] public int TrackTrue { get; set; }

    [XmlElement(ElementName = "track_mag")] public int TrackMag { get; set; }

    [XmlElement(ElementName = "tas")] public int Tas { get; set; }

    [XmlElement(ElementName = "gs")] public int Gs { get; set; }

    [XmlElement(ElementName = "avg_wind_comp")] public string AvgWindComp { get; set; } = "";

    [XmlElement(ElementName = "avg_wind_dir")] public int AvgWindDir { get; set; }

    [XmlElement(ElementName = "avg_wind_spd")] public int AvgWindSpd { get; set; }

    [XmlElement(ElementName = "avg_tdv")] public string AvgTdv { get; set; } = "";

    [XmlElement(ElementName = "avg_tropopause")] public int AvgTropopause { get; set; }

    [XmlElement(ElementName = "ete")] public int Ete { get; set; }

    [XmlElement(ElementName = "burn")] public int Burn { get; set; }

    [XmlElement(ElementName = "route")] public string Route { get; set; } = "";

    [XmlElement(ElementName = "route_ifps")] public string RouteIfps { get; set; } = "";
}
