/*
 * Maps the ATC section of an XML plan onto properties by element name for XmlSerializer. The
 * strings start as "", so a missing element stays empty, and a missing InitialSpd or InitialAlt
 * stays 0.
 */
using System.Xml.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// The ATC flight plan as filed.
/// </summary>
public class Atc
{
    [XmlElement(ElementName = "flightplan_text")] public string FlightplanText { get; set; } = "";

    [XmlElement(ElementName = "route")] public string Route { get; set; } = "";

    [XmlElement(ElementName = "route_ifps")] public string RouteIfps { get; set; } = "";

    [XmlElement(ElementName = "callsign")] public string Callsign { get; set; } = "";

    /// <summary>
    /// Only the number is kept here, while its unit is read separately into InitialSpdUnit. Text in
    /// this element that is not a whole number makes XmlSerializer reject the document.
    /// </summary>
    [XmlElement(ElementName = "initial_spd")] public int InitialSpd { get; set; }

    [XmlElement(ElementName = "initial_spd_unit")] public string InitialSpdUnit { get; set; } = "";

    [XmlElement(ElementName = "initial_alt")] public int InitialAlt { get; set; }

    [XmlElement(ElementName = "initial_alt_unit")] public string InitialAltUnit { get; set; } = "";

    [XmlElement(ElementName = "section18")] public string Section18 { get; set; } = "";

    [XmlElement(ElementName = "fir_orig")] public string FirOrig { get; set; } = "";

    [XmlElement(ElementName = "fir_dest")] public string FirDest { get; set; } = "";

    [XmlElement(ElementName = "fir_altn")] public string FirAltn { get; set; } = "";

    [XmlElement(ElementName = "fir_etops")] public string FirEtops { get; set; } = "";

    [XmlElement(ElementName = "fir_enroute")] public string FirEnroute { get; set; } = "";
}
