/*
 * Shared conversion methods for Mapperly mappers such as AcarsMapper that derive from this class.
 * Mapperly uses them to convert properties whose types match their parameters. They turn enums
 * into strings, times into numbers, and geo points into coordinate objects or
 * latitude-then-longitude lists.
 */
using Acars.Models.Client.Enums;
using Acars.Models.Dto;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper]
public partial class BaseMapper
{
    // simClient
    public string SimTypeToString(SimType s) => s.ToStringFast();

    // client
    public string PirepStateToString(PirepState s) => s.ToStringFast();

    // simObjects
    public string RunwayIdToString(RunwayId s) => s.ToString();

    // client
    public string FlightPlanTypeToString(FlightPlanType s) => s.ToString();

    // simObjects
    public string RunwayToString(Runway s) => s.ToString();

    /// <summary>
    /// A duration is stored as total seconds, including any fraction, so 1.5 minutes maps to 90.
    /// </summary>
    public double TimeSpanToDouble(TimeSpan s) => s.TotalSeconds;

    // simClient
    public string AircraftTypeToString(AircraftType s) => s.ToStringFast();
    public string EngineTypeToString(EngineType s) => s.ToString();

    // simObjects
    public string GateTypeToString(GateType s) => s.ToStringFast();
    public string SurfaceToString(Surface s) => s.ToStringFast();

    // dto
    public UnitsNet.Length DistanceToLength(DistanceDto s)
    {
        // The length is built from the DTO's nautical-mile value, so its unit carries the
        // distance's meaning.
        return UnitsNet.Length.FromNauticalMiles(s.NauticalMiles);
    }

    public double DateTimeToDouble(DateTime s)
    {
        // DateTime.MinValue counts as unset and maps to 0. Other values become Unix milliseconds,
        // and times whose Kind is not Utc are read as local time.
        return s == DateTime.MinValue ? 0 : new DateTimeOffset(s).ToUnixTimeMilliseconds();
    }

    // geo
    public Dto.CoordsDto LatLonPointToCoordsDto(BRILEVIO.Utilities.GeoUtils.LatLonPoint s)
    {
        return new CoordsDto { lat = s.Latitude, lon = s.Longitude };
    }

    /// <summary>
    /// Latitude comes before longitude, the same order as the other list conversions here.
    /// </summary>
    public List<double> LatLonPointToList(BRILEVIO.Utilities.GeoUtils.LatLonPoint s)
    {
        return [s.Latitude, s.Longitude];
    }

    public List<double> RoutePointToList(RoutePoint? s)
    {
        // A null route point gives an empty list instead of null.
        if (s != null)
            return [s.Latitude, s.Longitude];

        return new List<double>() { };
    }

    public List<double> GeoCoordinateToList(BRILEVIO.Utilities.GeoUtils.GeoCoordinate s)
    {
        return [s.Latitude, s.Longitude];
    }

    public List<List<double>> LatLonQuadrilateralToListList(BRILEVIO.Utilities.GeoUtils.LatLonQuadrilateral s)
    {
        // The four corners go clockwise from northwest, each as a [latitude, longitude] pair.
        return [
            [s.NW.Latitude, s.NW.Longitude],
            [s.NE.Latitude, s.NE.Longitude],
            [s.SE.Latitude, s.SE.Longitude],
            [s.SW.Latitude, s.SW.Longitude]
        ];
    }
}
