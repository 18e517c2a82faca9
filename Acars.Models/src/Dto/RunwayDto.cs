/*
 * Describes one runway as a record exported to the TypeScript file types/types.d.ts as the
 * Acars.Runway interface. Input properties describe the runway itself, including its identifiers,
 * dimensions, headings, surface and key coordinates. Calculated properties hold closure flags, a
 * distance, true and magnetic bearings, and approach state.
 */
using Acars.Models.SimObjects.Enums;
using Reinforced.Typings.Attributes;
using UnitsNet;
using UnitsNet.Units;
using AngleUnit = UnitsNet.Units.AngleUnit;

namespace Acars.Models.Dto;

[TsInterface(Name = "Runway", AutoI = false, Namespace = "Acars")]
[TsFile("types/types.d.ts")]
public record RunwayDto
{
    /*
     * Input properties
     */
    public string runwayId { get; set; } = "";
    
    public string icao { get; set; } = "";
    
    /// <summary>
    /// Lengths are UnitsNet quantities, so each value carries its own unit rather than an implied
    /// one.
    /// </summary>
    public Length length { get; set; }
    
    public Length width { get; set; }
    
    public double magVar { get; set; }
    public double headingMagnetic { get; set; }
    public double headingTrue { get; set; }
    public Surface surface { get; set; }
    
    public CoordsDto thresholdLocation { get; set; }
    
    public Length thresholdOffset { get; set; }
    
    public CoordsDto startLocation { get; set; }
    
    public CoordsDto runwayCenter { get; set; }
    
    public CoordsDto endLocation { get; set; }
    
    /*
     * Calculated props
     */
    public bool closedForLanding{ get; set; }
    
    public bool closedForTakeoff { get; set; }
    
    public Length distance { get; set; }
    
    /// <summary>
    /// Bearings are plain doubles, with no unit type attached.
    /// </summary>
    public double bearingToTrue { get; set; }
    public double bearingToMagnetic { get; set; }
    
    public bool approachingRunway { get; set; }
    
    public Length approachingRunwayDistance { get; set; }
    
}
