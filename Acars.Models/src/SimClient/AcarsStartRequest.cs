/*
 * Describes the simulator and aircraft when a flight starts: simulator type and version, aircraft
 * identity and configuration file, starting position, heading and ground state, and capabilities
 * such as retractable gear, unlimited fuel, engine and flap counts. Location turns Latitude and
 * Longitude into a cached LatLonPoint, and ToString writes the whole request as indented JSON for
 * logging or display.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.Json;

namespace Acars.Models.SimClient;

[ComplexType]
public class AcarsStartRequest : AcarsRequest
{
    public SimType                      SimType              { get; set; }
    /// <summary>
    /// This string Id hides the inherited TelemetryId Id, so code holding the object as
    /// AcarsRequest sees the base property, not this one.
    /// </summary>
    public string                       Id                   { get; set; } = "";
    public AircraftType                 AircraftType         { get; set; }
    public string                       AircraftIcao         { get; set; } = "";
    public string                       Title                { get; set; } = "";
    public string                       ConfigFile           { get; set; } = "";
    public string                       SimVersion           { get; set; } = "";
    public Latitude                     Latitude             { get; set; }
    public Longitude                    Longitude            { get; set; }
    public double                       Heading              { get; set; }
    public double                       HeadingMagnetic      { get; set; }
    public bool                         OnGround             { get; set; }
    public bool                         ParkBrake            { get; set; }
    public EngineType                   EngineType           { get; set; }
    public bool                         GearRetractable      { get; set; }
    public bool                         UnlimitedFuel        { get; set; }
    public bool                         Paused               { get; set; }
    public int                          EngineCount          { get; set; }
    public int                          FlapsCount           { get; set; }

    private bool                        _latLonCached        = false;
    private LatLonPoint                 _latLonPoint;
    
    public LatLonPoint Location
    {
        get
        {
            // A separate flag marks the cache, so the point is built on the first read and later
            // changes to Latitude or Longitude are not reflected.
            if (_latLonCached) return _latLonPoint;
            _latLonPoint = new LatLonPoint(Latitude, Longitude);
            _latLonCached = true;
            return _latLonPoint;
        }
    }

    public override string ToString() => NsJson.ObjToStringIndented(this);
}
