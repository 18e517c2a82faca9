/*
 * Serves as the root model of a flight-plan document whose XML root is VMSAcars. Each section
 * class sits under its own element name, and version, generated and Type are attributes on the
 * root. Sections start as fresh instances so nested fields can be read without null checks. The
 * exceptions are TakeoffAltn, EnrouteAltn and JsonText, which stay null when absent. The text
 * section splits by format: XML fills Text and JSON fills JsonText.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Acars.Models.SimBrief.JsonConverters;

namespace Acars.Models.SimBrief;

[ComplexType]
[XmlRoot(ElementName = "VMSAcars")]
public class SimBriefFlightPlan
{
    [XmlElement(ElementName = "params")] public Params Params { get; set; } = new Params();

    [XmlElement(ElementName = "general")] public General General { get; set; } = new General();

    [XmlElement(ElementName = "origin")] public Location Origin { get; set; } = new Location();

    [XmlElement(ElementName = "destination")]
    public Location Destination { get; set; } = new Location();

    /// <summary>
    /// Has no default instance, unlike Alternate, so a missing element or property leaves it null.
    /// </summary>
    [XmlElement(ElementName = "takeoff_altn")]
    [JsonConverter(typeof(SingleLocationFromArrayConverter))]
    public Location? TakeoffAltn { get; set; }

    [XmlElement(ElementName = "enroute_altn")]
    [JsonConverter(typeof(SingleLocationFromArrayConverter))]
    public Location? EnrouteAltn { get; set; }

    [XmlElement(ElementName = "alternate")]
    [JsonConverter(typeof(SingleLocationFromArrayConverter))]
    public Location Alternate { get; set; } = new Location();

    [XmlElement(ElementName = "navlog")]
    [JsonConverter(typeof(NavlogFromArrayConverter))]
    public Navlog Navlog { get; set; } = new Navlog();

    [XmlElement(ElementName = "atc")] public Atc Atc { get; set; } = new Atc();

    [XmlElement(ElementName = "aircraft")] public Aircraft Aircraft { get; set; } = new Aircraft();

    [XmlElement(ElementName = "fuel")] public Fuel Fuel { get; set; } = new Fuel();

    [XmlElement(ElementName = "times")] public Times Times { get; set; } = new Times();

    [XmlElement(ElementName = "weights")] public Weights Weights { get; set; } = new Weights();

    /// <summary>
    /// Used for XML only, where each repeated text element adds one string. JsonIgnore leaves the
    /// JSON "text" name to JsonText.
    /// </summary>
    [XmlElement(ElementName = "text")]
    [JsonIgnore]
    public List<string> Text { get; set; } = new List<string>();
    /// <summary>
    /// Has no initializer, so it stays null after XML reading or when the JSON has no text.
    /// </summary>
    [XmlIgnore]
    [JsonPropertyName("text")]
    public BriefingText JsonText {get; set;}
    
    [XmlElement(ElementName = "pilotedge_prefile")]
    public string PilotedgePrefile { get; set; } = "";

    [XmlElement(ElementName = "poscon_prefile")]
    public string PosconPrefile { get; set; } = "";

    /// <summary>
    /// Read from attributes on the VMSAcars root element, not from child elements.
    /// </summary>
    [XmlAttribute(AttributeName = "version")]
    public double Version { get; set; }

    [XmlAttribute(AttributeName = "generated")]
    public int Generated { get; set; }

    [XmlAttribute(AttributeName = "Type")] public string Type { get; set; } = "";
}
