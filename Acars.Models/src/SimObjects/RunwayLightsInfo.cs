/*
 * Flags and a strobe count that describe a runway's lighting.
 */
namespace Acars.Models.SimObjects;

public class RunwayLightsInfo
{
    public bool CentreRed { get; set; }

    public bool HasEndLights { get; set; }

    public bool HasREIL { get; set; }

    public bool HasTouchdownLights { get; set; }

    public int StrobeCount { get; set; }
}
