using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Acars.Models.SimClient;
using MessagePack;
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Algorithm;
using NetTopologySuite.Geometries;
using UnitsNet;
using Length = UnitsNet.Length;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.GeoUtils.Extensions;

namespace Acars.Models.SimObjects;

[PrimaryKey(nameof(Id))]
[Index(nameof(Point))]
public class Airport
{
    /// <summary>
    /// Coordinates at exactly (0, 0) mark a facility whose location was never set, so any geometry
    /// touching this point is left out of the airport bounds.
    /// </summary>
    private static readonly Coordinate EmptyCoord = new(0d, 0d);

    /// <summary>
    ///  Initializes a new instance of the <see cref="Airport"/> class.
    /// </summary>
    public Airport()
    {
    }

    /// <inheritdoc />
    public Airport(string icao, double lat, double lon)
    {
        // Setting ICAO also sets Id, so the primary key follows the ICAO passed here.
        ICAO = icao;
        Latitude = new(lat);
        Longitude = new(lon);
        // Point is set here as in SetLocation, so spatial queries see the point straight away.
        Location = new(lat, lon);
        Point = Location.ToPoint();
    }

    //This is the primary key
    [MaxLength(6)]
    public string? Id { get; set; }

    /// <summary>
    ///     The current ICAO for the airport.<br />
    ///     If the simulator ICAO (<see cref="SimIcao"/>) is different, use <see cref="SetSimIcao"/> to set it.
    /// </summary>
    [MaxLength(8)]
    public string ICAO
    {
        get => field;
        set
        {
            // Id always mirrors ICAO; changing the ICAO changes the primary key of the row.
            field = value;
            Id = value;
        }
    } = "";

    /// <summary>
    ///     The ICAO for the airport inside the simulator.<br />
    ///     If same as current <see cref="ICAO" />, this will be empty.<br />
    ///     (e.g. if airport ICAO is changed in some way by a GSX or other equivalent program.)
    /// </summary>
    [MaxLength(8)]
    public string SimIcao
    {
        // An empty stored value falls back to ICAO, so callers always get a usable simulator code.
        get => !string.IsNullOrEmpty(field) ? field : ICAO;
        private set;
    } = "";

    /// <summary>
    ///     International Air Transport Association code for the airport.
    /// </summary>
    [MaxLength(8)]
    public string IATA { get; set; } = "";

    /// <summary>
    ///     Faa code (United States only).<br/>
    ///     For US airports, this is the FAA identifier where the IATA code is not known.
    /// </summary>
    [MaxLength(8)]
    public string FaaCode { get; set; } = "";

    /// <summary>
    ///     The name of the airport.
    /// </summary>
    [Unicode]
    [MaxLength(255)]
    public string Name { get; set; } = "";

    /// <summary>
    ///     The country that the airport is located in.
    /// </summary>
    [Unicode]
    [MaxLength(100)]
    public string Country { get; set; } = "";

    /// <summary>
    ///     The state/province/region that the airport is located in.
    /// </summary>
    [Unicode]
    [MaxLength(50)]
    public string State { get; set; } = "";

    /// <summary>
    ///     The city the airport mostly serves.<br />
    ///     Usually the same as the name of the airport.
    /// </summary>
    [Unicode]
    [MaxLength(200)]
    public string City { get; set; } = "";

    /// <summary>
    ///     The file path to the scenery that provided the airport, used to check that there's no duplicate from loading the same scenery twice - shortens the time needed to load.
    /// </summary>
    [Unicode]
    [MaxLength(500)]
    public string SceneryFilePath { get; set; } = "";

    /// <summary>
    ///     Additionally, for easy loading, this is the name of the scenery that contains the airport.
    /// </summary>
    [Unicode]
    [MaxLength(255)]
    public string SceneryName { get; set; } = "";

    /// <summary>
    /// The runways at the airport.
    /// </summary>
    public RunwayCollection Runways { get; set; } = [];

    /// <summary>
    /// The gates at the airport.
    /// </summary>
    public GatesCollection Gates { get; set; } = [];

    /// <summary>
    /// The helipads at the airport.
    /// </summary>
    public HelipadsCollection Helipads { get; set; } = [];

    /// <summary>
    ///     The location of the airport.
    /// </summary>
    public LatLonPoint Location { get; set; } = new(0d, 0d);

    /// <summary>
    ///     The elevation of the airport.
    /// </summary>
    [MessagePackFormatter(typeof(MessagePack.Formatters.TypelessFormatter))]
    public Length Altitude { get; set; }

    /// <summary>
    ///     The transition altitude of the airport - i.e. the altitude at which you should transition from QNH to QNE.
    /// </summary>
    [MessagePackFormatter(typeof(MessagePack.Formatters.TypelessFormatter))]
    public Length TransitionAltitude { get; set; }

    /// <summary>
    ///     The transition level of the airport - i.e. the level at which you should transition from QNE to QNH.
    /// </summary>
    [MessagePackFormatter(typeof(MessagePack.Formatters.TypelessFormatter))]
    public Length TransitionLevel { get; set; }

    /// <summary>
    /// This is the Magnetic Variation at the airport location.
    /// </summary>
    public double MagVar { get; set; }

    /// <summary>
    ///     Distance between the player's aircraft and the airport this is set against.<br />
    ///     This is usually only set when loading an <see cref="Airport"/> from a <see cref="FlightCache"/>.
    /// </summary>
    [NotMapped][IgnoreMember]
    public Length Distance { get; set; }

    /// <summary>
    ///     Angle in (geographic true north) degrees to the airport being examined.<br />
    ///     This is usually only set when loading an <see cref="Airport"/> from a <see cref="FlightCache"/>.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public double BearingToTrue { get; set; }

    /// <summary>
    ///     Angle in (magnetic true north) degrees to the airport being examined.<br />
    ///     This is usually only set when loading an <see cref="Airport"/> from a <see cref="FlightCache"/>.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public double BearingToMagnetic { get; set; }

    /// <summary>
    ///     The latitude of the airport.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public Latitude? Latitude { private get; set; }

    /// <summary>
    ///     The longitude of the airport.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public Longitude? Longitude { private get; set; }

    /// <summary>
    /// Whether the airport is an add-on airport.
    /// </summary>
    public bool IsAddonAirport { get; set; } = false;

    /// <summary>
    ///     The bounds of the airport, in a MultiPolygon geometry.<br />
    ///     Can contain both Polygons, LineStrings, etc. Includes runways and taxiways.
    /// </summary>
    [IgnoreMember]
    public Geometry? Bounds { get; set; }

    /// <summary>
    ///     This is the point of the airport, stored in the database, and used for spatial querries.
    ///     It's a convenient point to match the airport.
    /// </summary>
    [IgnoreMember]
    public Point? Point { get; set; }
    /// <summary>
    ///     Whether the airport's required data was fully populated.
    /// </summary>
    [NotMapped]
    [IgnoreMember]
    public bool IsFilled { get; set; }

    /// <summary>
    ///     Set the location of the airport, and it's associated facilities.
    /// </summary>
    /// <param name="latitude"></param>
    /// <param name="longitude"></param>
    public void SetLocation(double latitude, double longitude)
    {
        // Latitude and Longitude are set too, so a later SetLatitude or SetLongitude call returns
        // early and does not overwrite this location.
        Latitude = new(latitude);
        Longitude = new(longitude);
        Location = new LatLonPoint(latitude, longitude);
        Point = Location.ToPoint();
    }

    /// <summary>
    ///     Sets the ICAO that the simulator has, if it's different to the one that has been assigned.<br />
    ///     Generally used when an airport has been renamed by a program like GSX Pro.<br />
    ///     Returns true if the ICAO was changed, false if not (because it's the same).
    /// </summary>
    /// <param name="actualIcao"></param>
    /// <param name="simIcao"></param>
    public bool SetSimIcao(string actualIcao, string simIcao)
    {
        // An unchanged ICAO leaves the airport and its facilities untouched.
        if (actualIcao == simIcao)
        {
            return false;
        }

        // Setting ICAO also rewrites Id, so the airport key becomes the real ICAO rather than the
        // simulator one.
        ICAO = actualIcao;
        SimIcao = simIcao;

        //Update data that is attached to the airport - facilities.
        Runways.ForEach(r => r.ICAO = actualIcao);
        // Facilities carry their own ICAO column and index, so they are rewritten to keep them
        // matched to the airport.
        Gates.ForEach(g => g.ICAO = actualIcao);
        Helipads.ForEach(h => h.ICAO = actualIcao);

        return true;
    }

    /// <summary>
    /// Creates a bounding area using the specified related spatial objects (runways etc.).
    ///
    /// Facilities do not return good-fitting bounds to regenerate the main bounds.
    /// </summary>
    public void CreateBounds()
    {
        var bounds = new List<Geometry>();
        // Null, empty and (0, 0) geometries are dropped so one unplaced facility cannot stretch
        // the hull out to the equator.
        bounds.AddRange(Runways.Select(x => x.Bounds).WhereNotNull().Where(IsUsableGeometry));
        bounds.AddRange(Gates.Select(x => x.Bounds).WhereNotNull().Where(IsUsableGeometry));
        bounds.AddRange(Helipads.Select(x => x.Bounds).WhereNotNull().Where(IsUsableGeometry));
        static bool IsUsableGeometry(Geometry x)
            => x != null && !x.IsEmpty && !x.Coordinates.Contains(EmptyCoord);
        
        static bool FilterInvalidGeometries(Geometry geometry) =>
            !geometry.Coordinates.Contains(EmptyCoord);

        bounds = bounds.Where(FilterInvalidGeometries)
            .ToList();

        // With no usable facility geometry the bounds are cleared rather than left from an earlier
        // call.
        if (bounds.Count == 0)
        {
            Bounds = null;
            return;
        }

        // The hull is grown by 100 m, converted to degrees at the latitude of the first geometry;
        // the conversion assumes all facilities lie near that latitude.
        Bounds = ConvexHull.Create(bounds)
            .Buffer(Length.FromMeters(100)
            .MetersToDecimalDegrees(bounds[0].Coordinate.Y));
    }

    /// <summary>
    ///     Sets the latitude of the airport, and updates the location.
    /// </summary>
    public void SetLatitude(double latitude)
    {
        // Only the first latitude is kept; later calls are ignored once it is set.
        if (Latitude is not null)
        {
            return;
        }

        Latitude = new(latitude);
        // The location is built only when both halves are present, whichever arrives second.
        CheckLatLongSet();
    }

    /// <summary>
    ///     Sets the longitude of the airport, and updates the location.
    /// </summary>
    public void SetLongitude(double longitude)
    {
        if (Longitude is not null)
        {
            return;
        }

        // Only the first longitude is kept; later calls are ignored once it is set.
        Longitude = new(longitude);
        CheckLatLongSet();
    }

    private void CheckLatLongSet()
    {
        if (Latitude is null || Longitude is null)
        {
            return;
        }

        SetLocation(Latitude.Value.DecimalDegrees, Longitude.Value.DecimalDegrees);
    }

    /// <summary>
    ///     Updates locations against facilities when passed realtime telemetry.
    /// </summary>
    public void UpdateLocations(AcarsDataRequest telemetry) { UpdateLocations(telemetry.Location, (double)telemetry.Heading, telemetry.MagVar, telemetry.OnGround); }

    public void UpdateLocations(LatLonPoint location, double headingTrue, double magVar = 0d, bool isPlayerOnGround = true)
    {
        var point = location.ToPoint();
        Distance = location.DistanceFrom(Location);
        BearingToTrue = location.BearingTo(Location);
        // Magnetic bearing is true minus variation, e.g. true 100 with magVar 5 gives 95.
        BearingToMagnetic = BearingToTrue - magVar;

        foreach (var rw in Runways)
        {
            var startDistanceFromLocation = location.DistanceFrom(rw.StartLocation);
            var thresholdDistanceFromLocation = location.DistanceFrom(rw.ThresholdLocation);
            // The runway distance is to whichever end is nearer, start or threshold.
            rw.Distance = startDistanceFromLocation < thresholdDistanceFromLocation
                ? startDistanceFromLocation
                : thresholdDistanceFromLocation;
            rw.BearingToTrue = location.BearingTo(rw.StartLocation);

            var isFacingSameGeneralDirection = GeometryUtils.FacingGeneralDirection(rw.HeadingTrue, headingTrue);
            var isPlayerInRunwayArea = false;
            // Without runway bounds the area distance stays at 1000 m, above the 75 m limit, so
            // the runway is never flagged as approaching.
            Length distanceToRunwayArea = Length.FromMeters(1000);

            if (rw.Bounds != null)
            {
                isPlayerInRunwayArea = rw.Bounds.Contains(point);
                distanceToRunwayArea = rw.Bounds.DistanceTo(point);
            }

            // Once set, ApproachingRunway is never cleared here; moving away does not reset it.
            if (distanceToRunwayArea.Meters < 75)
            {
                rw.ApproachingRunway = true;
                rw.ApproachingRunwayDistance = rw.Distance;
            }
            
            // Both flags need all three conditions: on the ground, inside the runway bounds, and
            // heading roughly along the runway.
            rw.IsPlayerOnRunway = isPlayerOnGround & isPlayerInRunwayArea & isFacingSameGeneralDirection;
            rw.IsPlayerFacingRunwayDirection = isPlayerOnGround & isPlayerInRunwayArea & isFacingSameGeneralDirection;
        }

        foreach (var gate in Gates)
        {
            gate.Distance = location.DistanceFrom(gate.Location);
            gate.BearingToTrue = location.BearingTo(gate.Location);
            gate.BearingToMagnetic = gate.BearingToTrue - magVar;
            // Gate bounds default to an empty polygon, which contains nothing, so gates without
            // bounds never match.
            gate.IsPlayerAtGate = isPlayerOnGround && gate.Bounds.Contains(point);
            if (gate.IsPlayerAtGate)
            {
                // The loop stops at the first gate the player is in, so later gates keep the
                // distances and flags from the previous update.
                break;
            }
        }

        foreach (var helipad in Helipads)
        {
            helipad.Distance = location.DistanceFrom(helipad.Location);
            helipad.BearingToTrue = location.BearingTo(helipad.Location);
            helipad.BearingToMagnetic = helipad.BearingToTrue - magVar;

            // Gives the smallest angle between the two headings, 0 to 180; e.g. 350 and 10 give
            // 20.
            var headingDifference = 180 - Math.Abs(Math.Abs(headingTrue - helipad.HeadingTrue) - 180);

            //sanity check - if it's too far away, or not facing helipad, don't bother checking if the player is on it
            helipad.IsPlayerOnHelipad =
                isPlayerOnGround &&
                helipad.Distance.Meters < 10000 &&
                headingDifference <= 90 &&
                helipad.Bounds.Contains(location.ToPoint());
        }
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return ICAO + ": " + Name;
    }

}
