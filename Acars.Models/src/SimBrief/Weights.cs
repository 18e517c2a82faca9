/*
 * Describes the weights section of a SimBrief plan for XmlSerializer, with one property per
 * element name. Masses are floats in the unit that Params.Units names, so a reader must apply that
 * unit. The passenger count is an int.
 */
using System.Xml.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// Planned weights, in the plan's units (Params.Units).
/// </summary>
public class Weights
{
    [XmlElement(ElementName = "oew")] public float Oew { get; set; }

    [XmlElement(ElementName = "pax_count")] public int PaxCount { get; set; }

    [XmlElement(ElementName = "pax_weight")] public float PaxWeight { get; set; }

    [XmlElement(ElementName = "cargo")] public float Cargo { get; set; }

    [XmlElement(ElementName = "payload")] public float Payload { get; set; }

    /// <summary>
    /// In the same unit as MaxZfw, so the two compare directly.
    /// </summary>
    [XmlElement(ElementName = "est_zfw")] public float EstZfw { get; set; }

    [XmlElement(ElementName = "max_zfw")] public float MaxZfw { get; set; }

    [XmlElement(ElementName = "est_tow")] public float EstTow { get; set; }

    [XmlElement(ElementName = "max_tow")] public float MaxTow { get; set; }

    [XmlElement(ElementName = "max_tow_struct")] public float MaxTowStruct { get; set; }

    /// <summary>
    /// Kept as the plan's text, and empty rather than null when the element is absent.
    /// </summary>
    [XmlElement(ElementName = "tow_limit_code")] public string TowLimitCode { get; set; } = "";

    [XmlElement(ElementName = "est_ldw")] public float EstLdw { get; set; }

    [XmlElement(ElementName = "max_ldw")] public float MaxLdw { get; set; }

    [XmlElement(ElementName = "est_ramp")] public float EstRamp { get; set; }
}
