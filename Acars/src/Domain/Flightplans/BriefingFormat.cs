namespace Acars.Domain.Flightplans;

/// <summary>
/// Content format of a briefing string.
/// </summary>
public enum BriefingFormat
{
    /// <summary>
    /// Zero default, so an unset value reads as Unknown.
    /// </summary>
    Unknown = 0,
    Xml = 1,
    Json = 2
}
