/*
 * Holds one flight's route: airports, ordered route points, top-of-climb and top-of-descent
 * positions, cruise altitude and display fields. A plan is built either from two airports through
 * the constructor or from a SimBrief plan through SetSimbriefFlightPlan, which feeds each navlog
 * fix through AddPoint. CurrentPositionIdx is a cursor into Points that GoToNextPoint advances and
 * that CurrentPoint and NextPoint read. Distance walks departure, points and arrival once and
 * caches the sum, and LengthClassification derives from it. AtTopOfClimb and AtTopOfDescent
 * compare live telemetry against the cruise altitude and the TOD position or estimate.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Text.Json.Serialization;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Acars.Models.SimBrief;
using Acars.Models.Client.Enums;
using Serilog;
using TypescriptGenerator.Runtime.Attributes;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Models.Client;

public class FlightPlan : Model
{
    [MaxLength(100)]
    public string FlightId { get; set; } = "";

    [MaxLength(100)]
    public string SimbriefId { get; set; } = "";

    [MaxLength(3)]
    [DefaultValue("")]
    public string AirlineICAO { get; set; } = "";

    [MaxLength(5)]
    public string DepartureAirportICAO { get; set; } = "";

    [MaxLength(5)]
    public string ArrivalAirportICAO { get; set; } = "";

    [MaxLength(5)]
    [DefaultValue("")]
    public string AltICAO { get; set; } = "";

    public List<Field> FlightPlanFields { get; set; } = [];
    public List<RoutePoint> Points { get; set; } = [];

    public FlightPlan()
    {
    }

    public FlightPlan(Airport departure, Airport arrival)
    {
        DepartureAirport = departure;
        DepartureCoords = departure.Location;
        DepartureAirportICAO = departure.ICAO;

        ArrivalAirport = arrival;
        ArrivalCoords = arrival.Location;
        ArrivalAirportICAO = arrival.ICAO;
    }

    [JsonIgnore] public int Id { get; set; }
    public FlightPlanType FlightPlanType { get; set; }
    public LatLonPoint DepartureCoords { get; set; }

    [NotMapped]
    public Airport? DepartureAirport { get; set; }
    [NotMapped]
    public Airport? ArrivalAirport { get; set; }

    public LatLonPoint ArrivalCoords { get; set; }

    public bool LoadedFromFile { get; set; }

    public Length CruiseAlt { get; set; }
    public LatLonPoint TOC { get; set; }
    public LatLonPoint TOD { get; set; }

    public int PassengersCount { get; set; }
    public Mass CargoWeight { get; set; }

    /// <summary>
    /// Starts at 0 and can move past the end of Points after GoToNextPoint, at which point
    /// CurrentPoint becomes null.
    /// </summary>
    public int CurrentPositionIdx { get; set; }
    /// <summary>
    /// Incremented only by AddPoint, so route points get 1-based Order values: the first added
    /// point gets 1.
    /// </summary>
    public int PointCount { get; set; }

    [MaxLength(3000)]
    public string? Briefing { get; set; }

    public SimBriefFlightPlan? SimBriefFlightPlan { get; set; }

    [NotMapped] public RoutePoint? CurrentPoint => CurrentPositionIdx < Points.Count ? Points[CurrentPositionIdx] : null;

    [NotMapped] public RoutePoint? NextPoint => CurrentPositionIdx + 1 < Points.Count ? Points[CurrentPositionIdx + 1] : null;

    [NotMapped]
    public string Route
    {
        get
        {
            var route = "";
            // Yields an empty string when there are no points; Trim removes the trailing
            // separator.
            foreach (var rp in Points) route += rp.Name + " ";

            return route.Trim();
        }
    }

    [NotMapped]
    public FlightPlanLengthClassification LengthClassification
    {
        get
        {
            var nm = Distance.NauticalMiles;
            // Example: 150 nm gives Short, 200 or 499.9 nm give Medium, and 500 nm gives Long.
            return nm is < 200 ? FlightPlanLengthClassification.Short :
                   nm < 500 ? FlightPlanLengthClassification.Medium : FlightPlanLengthClassification.Long;
        }
    }

    /// <summary>
    /// Cache for Distance; stays zero until both Airport objects are set.
    /// </summary>
    private Length _distance;

    [NotMapped]
    public Length Distance
    {
        get
        {
            // SetSimbriefFlightPlan sets only ICAO codes and coordinates, not these Airport
            // objects, so a plan built that way reports zero here unless they are assigned
            // separately.
            if (DepartureAirport is null || ArrivalAirport is null)
                return Length.Zero;

            // Once a positive total is cached, it is returned as is, so points or airports changed
            // afterwards do not alter it.
            if (_distance > Length.Zero)
                return _distance;

            var prevPoint = DepartureAirport.Location;

            if (Points.Count > 0)
                foreach (var rp in Points)
                {
                    // Sums the legs departure, p1, p2, and so on; the final leg to arrival is
                    // added after the loop.
                    _distance += rp.Location.DistanceFrom(prevPoint);
                    prevPoint = rp.Location;
                }

            _distance += ArrivalAirport.Location.DistanceFrom(prevPoint);

            return _distance;
        }
    }

    /// <summary>
    ///     Switch to next way point
    /// </summary>
    /// <returns>New point or null if none left.</returns>
    public RoutePoint? GoToNextPoint()
    {
        // Deactivating before the index moves leaves at most one point flagged active by this
        // method.
        if (CurrentPoint is not null)
            CurrentPoint.Active = false;

        // Past the last point CurrentPoint is null, so the method returns null and no point stays
        // active.
        CurrentPositionIdx++;

        if (CurrentPoint is not null)
            CurrentPoint.Active = true;

        return CurrentPoint;
    }

    public void AddPoint(RoutePoint point)
    {
        var pointUpper = point.Name.ToUpper(CultureInfo.InvariantCulture);
        switch (pointUpper)
        {
            case "TOC":
            case "TOP OF CLIMB":
                {
                    // TOC and TOD entries are kept only as coordinates; they are not added to
                    // Points and do not consume an Order number.
                    TOC = new LatLonPoint(point.Latitude, point.Longitude);
                    break;
                }
            case "TOD":
            case "TOP OF DESCENT":
                {
                    TOD = new LatLonPoint(point.Latitude, point.Longitude);
                    break;
                }
            default:
                {
                    point.Order = ++PointCount;
                    Points.Add(point);
                    break;
                }
        }
    }

    public Length CalculateTodDistance(AcarsDataRequest acarsData)
    {
        if (ArrivalAirport is null)
        {
            Log.Warning("No arrival airport for TOD detection");
            return Length.Zero;
        }

        // Uses 3 nm per 1000 ft above the arrival field: a plane at 35000 ft over a 1000 ft
        // airport gives 34000 * 3 / 1000 = 102 nm.
        var ftNm = Length.FromNauticalMiles((acarsData.PlaneAltitude.Feet - ArrivalAirport.Altitude.Feet) * 3 / 1000);
        // An aircraft below the arrival elevation gives a negative value, clamped to zero.
        return ftNm.NauticalMiles >= 0 ? ftNm : Length.Zero;
    }

    public Length GetArrivalAirportDistance(AcarsDataRequest acarsData)
    {
        return ArrivalAirport is null ? Length.Zero : acarsData.Location.DistanceFrom(ArrivalAirport.Location);
    }

    public Length GetDistanceFromArrivalAirport(LatLonPoint point)
    {
        return ArrivalAirport is null ? Length.Zero : ArrivalAirport.Location.DistanceFrom(point);
    }

    public bool AtTopOfClimb(AcarsDataRequest acarsData)
    {
        if (acarsData is null) return false;

        // Requires being strictly above cruise altitude; while CruiseAlt is zero, for example
        // after a failed parse, this is always false.
        var isTopOfClimb = CruiseAlt.Feet > 0 && acarsData.PlaneAltitude > CruiseAlt;
        return isTopOfClimb;
    }

    public bool AtTopOfDescent(AcarsDataRequest acarsData)
    {
        // A planned TOD point is preferred; otherwise the altitude-based estimate is used.
        var todDist = TOD.IsFilled ? GetDistanceFromArrivalAirport(TOD) : CalculateTodDistance(acarsData);

        var distFromArrivalAirport = GetArrivalAirportDistance(acarsData);

        // With no arrival airport both distances are zero, so this returns false.
        return distFromArrivalAirport < todDist;
    }

    public void SetSimbriefFlightPlan(SimBriefFlightPlan flightPlan)
    {
        SimBriefFlightPlan = flightPlan;
        FlightId = flightPlan.General.FlightNumber;
        DepartureAirportICAO = flightPlan.Origin.IcaoCode;
        DepartureCoords = new LatLonPoint(flightPlan.Origin.Latitude, flightPlan.Origin.Longitude);

        ArrivalAirportICAO = flightPlan.Destination.IcaoCode;
        ArrivalCoords = new LatLonPoint(flightPlan.Destination.Latitude, flightPlan.Destination.Longitude);
        AltICAO = flightPlan.Alternate.IcaoCode;

        foreach (var fix in flightPlan.Navlog.Fix)
        {
            var ident = fix.Ident;
            var fixLat = fix.Latitude;
            var fixLon = fix.Longitude;

            // Fixes at exactly 0,0 are logged and skipped rather than added as route points.
            if (fixLat is 0 && fixLon is 0)
            {
                Log.Warning("Flight plan has 0,0 coords for {pt}", ident);
                continue;
            }

            var rp = new RoutePoint(fixLat, fixLon) {Name = ident};
            rp.SetCoords(fixLat, fixLon);

            AddPoint(rp);
        }

        // Fields are appended, so calling this method twice leaves duplicate entries.
        FlightPlanFields.Add(Field.Create("AIRAC", flightPlan.Params.Airac));
        FlightPlanFields.Add(Field.Create("Dispatch Remarks", flightPlan.General.DxRmk));
        FlightPlanFields.Add(Field.Create("System Remarks", flightPlan.General.SysRmk));
        FlightPlanFields.Add(Field.Create("ETOPS", flightPlan.General.IsEtops));
        FlightPlanFields.Add(Field.Create("Alternate", flightPlan.Alternate.IcaoCode));
        FlightPlanFields.Add(Field.Create("Cost Index", flightPlan.General.CostIndex));
        FlightPlanFields.Add(Field.Create("Cruise Profile", flightPlan.General.CruiseProfile));
        FlightPlanFields.Add(Field.Create("Climb Profile", flightPlan.General.ClimbProfile));
        FlightPlanFields.Add(Field.Create("Descent Profile", flightPlan.General.DescentProfile));
        FlightPlanFields.Add(Field.Create("Extra Fuel", flightPlan.Fuel.Extra));

        var altStr = flightPlan.General.InitialAltitude;
        FlightPlanFields.Add(Field.Create("Initial Altitude", altStr));

        // If conversion throws, the error is only logged and CruiseAlt keeps its previous value,
        // zero by default.
        try
        {
            CruiseAlt = Length.FromFeet(altStr);
        }
        catch (Exception ex)
        {
            Log.Error(
                "Could not parse altitude from flightplan, value={Altitude}, ex={error}",
                altStr,
                ex.Message);
        }
    }
}
