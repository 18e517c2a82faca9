/*
 * Binds the aircraft element of an XML plan to properties through XmlSerializer, one element name
 * per property. Text fields default to "", so a missing element reads as empty rather than null,
 * and numbers default to 0. XmlSerializer fails the read if MaxPassengers or Fuelfact holds text
 * that is not a number.
 */
using System.Xml.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// The aircraft the plan was made for.
/// </summary>
public class Aircraft
{
    [XmlElement(ElementName = "icaocode")] public string Icaocode { get; set; } = "";

    [XmlElement(ElementName = "iatacode")] public string Iatacode { get; set; } = "";

    [XmlElement(ElementName = "name")] public string Name { get; set; } = "";

    [XmlElement(ElementName = "reg")] public string Reg { get; set; } = "";

    [XmlElement(ElementName = "fin")] public string Fin { get; set; } = "";

    [XmlElement(ElementName = "selcal")] public string Selcal { get; set; } = "";

    [XmlElement(ElementName = "equip")] public string Equip { get; set; } = "";

    [XmlElement(ElementName = "max_passengers")] public int MaxPassengers { get; set; }

    [XmlElement(ElementName = "fuelfact")] public double Fuelfact { get; set; }
}
