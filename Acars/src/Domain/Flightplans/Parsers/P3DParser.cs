/*
 * Reads FSX, Prepar3d and MSFS XML flight plans whose root is SimBase.Document and which have a
 * FlightPlan.FlightPlan child. An AppVersionMajor of 11 selects the MSFS reader. Any other value,
 * including a missing or unreadable version, selects the Prepar3d reader. Both readers copy the
 * airports, coordinates and cruise altitude onto the plan and add one route point per kept
 * ATCWaypoint, in document order.
 */
using System.Globalization;
using System.Xml.Linq;
using Acars.Models.Client;
using Serilog;
using UnitsNet;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Domain.Flightplans.Parsers;

public class P3DParser : AbstractFlightPlanParser
{
    #region Implementation of FlightPlanParser

    public override void Run(ref FlightPlan plan, StreamReader stream)
    {
        var xrootElement = XElement.Load(stream);
        if (xrootElement.Name.ToString() != "SimBase.Document")
        {
            // A wrong root only logs and returns, so the plan keeps only the fields it had before
            // Run.
            Log.Error("Invalid file format");
            return;
        }
        var fp = xrootElement.Element("FlightPlan.FlightPlan");
        if (fp == null) return;

        int version = 10; // Default when the version can't be read
        bool vParse = false;
        var versionEl = fp.Element("AppVersion")?.Element("AppVersionMajor")?.Value;
        if (versionEl != null) vParse = int.TryParse(versionEl, out version);
            
        if (vParse && version == 11)
        {
            Log.Information("Detected MSFS flight plan");
            ReadMsfsPlan(ref plan, fp);
            return;
        }
        Log.Information("Detected FSX/Prepar3d flight plan");
        ReadPrepar3dPlan(ref plan, fp);
    }

    private void ReadPrepar3dPlan(ref FlightPlan plan, XElement fp)
    {
        plan.DepartureAirportICAO = fp.Element("DepartureID")?.Value;
        plan.DepartureCoords = convertDecimalStringToLatLonPoint(fp.Element("DepartureLLA")?.Value);
        plan.ArrivalAirportICAO = fp.Element("DestinationID")?.Value;
        plan.ArrivalCoords = convertDecimalStringToLatLonPoint(fp.Element("DestinationLLA")?.Value);
        // CruisingAlt is read as feet with the invariant culture; a missing element becomes 0 ft,
        // but a value that is present and not numeric throws.
        plan.CruiseAlt = Length.FromFeet(float.Parse(fp.Element("CruisingAlt")?.Value ?? "0", CultureInfo.InvariantCulture));
        foreach (var waypoint in fp.Descendants("ATCWaypoint"))
        {
            var iden = waypoint.Element("ICAO")?.Element("ICAOIdent")?.Value;
            var type = waypoint.Element("ATCWaypointType")?.Value.ToLowerInvariant();
            // Waypoints without an ident or type are dropped, as are airports and user waypoints,
            // so only named fixes reach the route.
            if (string.IsNullOrEmpty(iden) || string.IsNullOrEmpty(type)) continue;
            if (type is "airport" or "user") continue; // Skip if it's an airport or a custom waypoint
                   
            var routePoint = new RoutePoint
            {
                Name = iden
            };
            // WorldPosition holds latitude and longitude in degree form, separated by a comma;
            // without it the point is still added, just without SetCoords.
            var latlon = waypoint.Element("WorldPosition")?.Value.Split(',');
            if (latlon != null)
                routePoint.SetCoords(ConvertDegreesToDecimal(latlon[0]), ConvertDegreesToDecimal(latlon[1]));

            plan.AddPoint(routePoint);
        }
    }

    private void ReadMsfsPlan(ref FlightPlan plan, XElement fp)
    {
        // Unlike the Prepar3d reader, missing airport IDs become empty strings rather than null.
        plan.DepartureAirportICAO = fp.Element("DepartureID")?.Value ?? "";
        plan.DepartureCoords = convertDecimalStringToLatLonPoint(fp.Element("DepartureLLA")?.Value);

        plan.ArrivalAirportICAO = fp.Element("DestinationID")?.Value ?? "";
        plan.CruiseAlt = Length.FromFeet(float.Parse(fp.Element("CruisingAlt")?.Value ?? "0", CultureInfo.InvariantCulture));
        plan.ArrivalCoords = convertDecimalStringToLatLonPoint(fp.Element("DestinationLLA")?.Value);

        foreach (var waypoint in fp.Descendants("ATCWaypoint"))
        {
            // MSFS waypoints take their name from the id attribute, matched in any case, not from
            // ICAO/ICAOIdent.
            var iden = waypoint.AttributeIgnoreCase("id")?.Value;
            var type = waypoint.Element("ATCWaypointType")?.Value.ToLowerInvariant();

            if (type == "airport") continue;

            // Handle the TIMECRUIS and TIMEDSCNT waypoints, they will throw off our map.
            switch (iden)
            {
                case "TIMECRUIS":
                    iden = "TOC";
                    type = ""; // reset this so we don't skip
                    break;
                case "TIMEDSCNT":
                    iden = "TOD";
                    type = ""; // reset this so we don't skip
                    break;
            }
                   
            // An empty id or a missing type does not skip the waypoint here; only the airport and
            // user types do, and a missing id gives an empty name.
            if (type == "user")
                continue; // Skip if it's a custom waypoint
            var routePoint = new RoutePoint { Name = iden ?? "" };
            var latlon = waypoint.Element("WorldPosition")?.Value.Split(',');
            if (latlon != null)
                routePoint.SetCoords(ConvertDegreesToDecimal(latlon[0]), ConvertDegreesToDecimal(latlon[1]));

            plan.AddPoint(routePoint);
        }
    }
    #endregion
}
