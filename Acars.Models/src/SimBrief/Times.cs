/*
 * Describes the times section of a SimBrief plan, with each property bound by XmlSerializer to the
 * element name on it. Every value is a whole-number int, so points in time carry no fractions of a
 * second and durations are counted in seconds.
 */
using System.Xml.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// Planned times: the points in time are Unix seconds, the durations seconds, the time zones hours.
/// </summary>
public class Times
{
    /// <summary>
    /// Seconds, not minutes: 7380 means 2 hours 3 minutes.
    /// </summary>
    [XmlElement(ElementName = "est_time_enroute")] public int EstTimeEnroute { get; set; }

    [XmlElement(ElementName = "sched_time_enroute")] public int SchedTimeEnroute { get; set; }

    [XmlElement(ElementName = "sched_out")] public int SchedOut { get; set; }

    [XmlElement(ElementName = "sched_off")] public int SchedOff { get; set; }

    [XmlElement(ElementName = "sched_on")] public int SchedOn { get; set; }

    [XmlElement(ElementName = "sched_in")] public int SchedIn { get; set; }

    [XmlElement(ElementName = "sched_block")] public int SchedBlock { get; set; }

    /// <summary>
    /// Unix seconds like the other out, off, on and in values, so the difference of two of them,
    /// such as EstOn minus EstOff, is a duration in seconds.
    /// </summary>
    [XmlElement(ElementName = "est_out")] public int EstOut { get; set; }

    [XmlElement(ElementName = "est_off")] public int EstOff { get; set; }

    [XmlElement(ElementName = "est_on")] public int EstOn { get; set; }

    [XmlElement(ElementName = "est_in")] public int EstIn { get; set; }

    [XmlElement(ElementName = "est_block")] public int EstBlock { get; set; }

    /// <summary>
    /// Whole hours, so this int cannot hold a zone offset that includes half or quarter hours.
    /// </summary>
    [XmlElement(ElementName = "orig_timezone")] public int OrigTimezone { get; set; }

    [XmlElement(ElementName = "dest_timezone")] public int DestTimezone { get; set; }

    [XmlElement(ElementName = "taxi_out")] public int TaxiOut { get; set; }

    [XmlElement(ElementName = "taxi_in")] public int TaxiIn { get; set; }

    [XmlElement(ElementName = "reserve_time")] public int ReserveTime { get; set; }

    [XmlElement(ElementName = "endurance")] public int Endurance { get; set; }

    [XmlElement(ElementName = "contfuel_time")] public int ContfuelTime { get; set; }

    [XmlElement(ElementName = "etopsfuel_time")] public int EtopsfuelTime { get; set; }

    [XmlElement(ElementName = "extrafuel_time")] public int ExtrafuelTime { get; set; }
}
