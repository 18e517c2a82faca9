/*
 * Models the params and general sections of a flight-plan document as property bags that
 * XmlSerializer maps by element name. The same classes are also read from JSON, where two remark
 * fields go through a converter. String properties start as "" so an absent element leaves an
 * empty string rather than null, and absent numeric elements leave 0. MaxLength caps a few strings
 * for DataAnnotations validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Acars.Models.SimBrief.JsonConverters;

namespace Acars.Models.SimBrief;

/// <summary>
/// Has no XmlRoot, so when nested its element name comes from the XmlElement attribute on
/// SimBriefFlightPlan.Params.
/// </summary>
public class Params
{
    [XmlElement(ElementName = "request_id")]
    public int RequestId { get; set; }

    [XmlElement(ElementName = "user_id")] public int UserId { get; set; }

    [XmlElement(ElementName = "time_generated")]
    public int TimeGenerated { get; set; }

    [XmlElement(ElementName = "ofp_layout")]
    public string OfpLayout { get; set; } = "";

    /// <summary>
    /// A value over 50 characters fails wherever DataAnnotations validation runs, but XML reading
    /// does not check it.
    /// </summary>
    [MaxLength(50)]
    [XmlElement(ElementName = "airac")]
    public string Airac { get; set; } = "";

    [MaxLength(50)]
    [XmlElement(ElementName = "units")]
    public string Units { get; set; } = "";
}

/// <summary>
/// XmlRoot lets General be deserialized as a standalone document whose root element is "general".
/// When it is nested, the owning property's XmlElement names it instead.
/// </summary>
[XmlRoot(ElementName = "general")]
public class General
{
    [XmlElement(ElementName = "release")]
    public int Release { get; set; }

    [MaxLength(10)]
    [XmlElement(ElementName = "icao_airline")]
    public string IcaoAirline { get; set; } = "";

    [MaxLength(50)]
    [XmlElement(ElementName = "flight_number")]
    public string FlightNumber { get; set; } = "";

    /// <summary>
    /// Kept as an int, so the flag's raw number is stored as sent instead of being mapped to a
    /// bool.
    /// </summary>
    [XmlElement(ElementName = "is_etops")]
    public int IsEtops { get; set; }

    [XmlElement(ElementName = "is_detailed_profile")]
    public int IsDetailedProfile { get; set; }

    [XmlElement(ElementName = "costindex")]
    public int CostIndex { get; set; }

    [XmlElement(ElementName = "initial_altitude")]
    public int InitialAltitude { get; set; }

    [XmlElement(ElementName = "avg_temp_dev")]
    public int AvgTempDev { get; set; }

    [XmlElement(ElementName = "avg_tropopause")]
    public int AvgTropopause { get; set; }

    [XmlElement(ElementName = "avg_wind_comp")]
    public int AvgWindComp { get; set; }

    [XmlElement(ElementName = "avg_wind_dir")]
    public int AvgWindDir { get; set; }

    [XmlElement(ElementName = "avg_wind_spd")]
    public int AvgWindSpd { get; set; }

    [XmlElement(ElementName = "gc_distance")]
    public int GcDistance { get; set; }

    [XmlElement(ElementName = "route_distance")]
    public int RouteDistance { get; set; }

    [XmlElement(ElementName = "air_distance")]
    public int AirDistance { get; set; }

    [XmlElement(ElementName = "total_burn")]
    public int TotalBurn { get; set; }

    [XmlElement(ElementName = "cruise_tas")]
    public int CruiseTas { get; set; }

    /// <summary>
    /// The only floating-point field here. An XML value with a decimal point in an int field would
    /// make deserialization throw.
    /// </summary>
    [XmlElement(ElementName = "cruise_mach")]
    public double CruiseMach { get; set; }

    [XmlElement(ElementName = "passengers")]
    public int Passengers { get; set; }

    /// <summary>
    /// Only JSON reading uses StringOrFirstFromArrayConverter. XmlSerializer ignores
    /// System.Text.Json attributes and takes the plain element text.
    /// </summary>
    [XmlElement(ElementName = "dx_rmk")]
    [System.Text.Json.Serialization.JsonConverter(typeof(StringOrFirstFromArrayConverter))]
    public string DxRmk { get; set; } = "";

    [XmlElement(ElementName = "sys_rmk")]
    [System.Text.Json.Serialization.JsonConverter(typeof(StringOrFirstFromArrayConverter))]
    public string SysRmk { get; set; } = "";

    [XmlElement(ElementName = "cruise_profile")]
    public string CruiseProfile { get; set; } = "";

    [XmlElement(ElementName = "climb_profile")]
    public string ClimbProfile { get; set; } = "";

    [XmlElement(ElementName = "descent_profile")]
    public string DescentProfile { get; set; } = "";

    [XmlElement(ElementName = "alternate_profile")]
    public string AlternateProfile { get; set; } = "";

    [XmlElement(ElementName = "reserve_profile")]
    public string ReserveProfile { get; set; } = "";

    [XmlElement(ElementName = "stepclimb_string")]
    public string StepclimbString { get; set; } = "";

    [XmlElement(ElementName = "route")] public string Route { get; set; } = "";

    [XmlElement(ElementName = "route_ifps")]
    public string RouteIfps { get; set; } = "";
    
    [XmlElement(ElementName = "route_navigraph")]
    public string RouteNavigraph { get; set; } = "";
    
}
