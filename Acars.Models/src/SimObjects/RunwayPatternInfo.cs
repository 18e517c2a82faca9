/*
 * Traffic pattern directions for takeoff and landing, plus the pattern altitude.
 */
using Acars.Models.SimObjects.Enums;

namespace Acars.Models.SimObjects;

public class RunwayPatternInfo
{
    public RunwayPatternDirection DirectionTakeoff { get; set; }

    public RunwayPatternDirection DirectionLanding { get; set; }

    public double AltitudeMetres { get; set; }

    /// <summary>
    /// Multiplies by 3.28084 feet per metre.
    /// </summary>
    public double AltitudeFeet => AltitudeMetres * 3.28084;
}
