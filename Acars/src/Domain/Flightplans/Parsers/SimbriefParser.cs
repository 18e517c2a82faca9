/*
 * Turns a SimBrief XML plan into a FlightPlan by reading fixed parent/child element pairs under
 * the root with GetNestedValue, which gives an empty string for anything missing. Run sets the
 * airports, coordinates, briefing and airline data, then appends the navlog fixes as route points.
 * After that it records the labelled extra fields and the cruise altitude, and finally passengers
 * and cargo. Because the plan is filled step by step, an exception partway through leaves the
 * earlier fields set.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using Acars.Models.Client;
using Flurl;
using Serilog;
using UnitsNet;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Domain.Flightplans.Parsers;

/// <summary>
/// Parses SimBrief's XML flight plan (root element <c>VMSAcars</c> or <c>OFP</c>) and fills
/// the route, the airports, the briefing and the extra flight plan fields.
/// </summary>
public class SimbriefParser : AbstractFlightPlanParser
{
    #region Implementation of FlightPlanParser

    /// <summary>
    /// Run method
    /// </summary>
    /// <param name="plan"></param>
    /// <param name="stream"></param>
    /// <exception cref="XmlException"></exception>
    public override void Run(ref FlightPlan plan, StreamReader stream)
    {
        var xrootElement = XElement.Load(stream);
        // The root name is compared upper-cased, so VMSAcars, OFP and any casing of them pass;
        // anything else only logs and leaves the plan's fields unchanged.
        var rootName = xrootElement.Name.ToString().ToUpper();
        if (rootName != "VMSACARS" && rootName != "OFP")
        {
            Log.Error("Not a valid flight plan format");
            return;
        }
        
        
        try
        {
            // Units are read first because the cargo conversion at the end depends on them; a
            // missing value becomes an empty string, which counts as pounds.
            var unit = GetNestedValue(ref xrootElement, "params", "units").ToUpper();
            plan.AirlineICAO = GetNestedValue(ref xrootElement, "general", "icao_airline");
            plan.FlightId = GetNestedValue(ref xrootElement, "general", "flight_number");
            plan.DepartureAirportICAO = GetNestedValue(ref xrootElement, "origin", "icao_code");
            plan.DepartureCoords =
                new LatLonPoint(
                    Convert.ToDouble(GetNestedValue(ref xrootElement, "origin", "pos_lat"), CultureInfo.InvariantCulture),
                    Convert.ToDouble(GetNestedValue(ref xrootElement, "origin", "pos_long"), CultureInfo.InvariantCulture)
                );
            plan.ArrivalAirportICAO = GetNestedValue(ref xrootElement, "destination", "icao_code");
            plan.ArrivalCoords =
                new LatLonPoint(
                    Convert.ToDouble(GetNestedValue(ref xrootElement, "destination", "pos_lat"), CultureInfo.InvariantCulture),
                    Convert.ToDouble(GetNestedValue(ref xrootElement, "destination", "pos_long"), CultureInfo.InvariantCulture)
                );
            plan.AltICAO = GetNestedValue(ref xrootElement, "alternate", "icao_code");
            plan.Briefing = GetNestedValue(ref xrootElement, "text", "plan_html");

            ParseFlightRoute(ref plan, ref xrootElement);
            ParseFlightFields(ref plan, ref xrootElement);
            // int.Parse uses the current culture and throws on an empty or missing value.
            plan.PassengersCount = int.Parse(GetNestedValue(ref xrootElement, "general", "passengers"));

            // Cargo is taken as kilograms only when the units equal KGS; any other value, e.g. LBS
            // or empty, is pounds. Double.Parse here uses the current culture.
            plan.CargoWeight = unit == "KGS"
                ? Mass.FromKilograms(Double.Parse(GetNestedValue(ref xrootElement, "weights", "cargo")))
                : Mass.FromPounds(Double.Parse(GetNestedValue(ref xrootElement, "weights", "cargo")));
        }
        catch (XmlException e)
        {
            // Only the message is logged, then the exception is rethrown so the caller still sees
            // the XML error.
            Log.Error("Error parsing flightplan: {error}", e.Message);
            throw;
        }
    }

    /// <summary>
    /// Helper to reduce code
    /// </summary>
    /// <param name="root"></param>
    /// <param name="parent"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    private static string GetNestedValue(ref XElement root, string parent, string key)
    {
        return root.Element(parent)?.Element(key)?.Value ?? "";
    }
    /// <summary>
    /// Parses the flight route navlog section out of the xml file
    /// </summary>
    /// <param name="plan"></param>
    /// <param name="root"></param>
    private static void ParseFlightRoute(ref FlightPlan plan, ref XElement root)
    {
        // Descendants takes fix elements at any depth under navlog, in document order, so route
        // points follow the navlog sequence; no navlog means no points.
        var fixes = root.Element("navlog")?.Descendants("fix");
        
        if (fixes == null) return;
        
        foreach (var navlogfix in fixes)
        {
            var fixName = navlogfix.Element("ident")?.Value ?? "";
            var fixLat = navlogfix.Element("pos_lat")?.Value;
            var fixLon = navlogfix.Element("pos_long")?.Value;
            // Fixes missing either coordinate are skipped without a log entry, while a fix at
            // exactly 0,0 is logged and skipped.
            if (string.IsNullOrEmpty(fixLat) || string.IsNullOrEmpty(fixLon)) continue;
            var fixLatD = fixLat.ToDouble();
            var fixLonD = fixLon.ToDouble();
            if (fixLatD == 0 && fixLonD == 0)
            {
                Log.Warning("Flight plan has 0,0 coords for {pt}", fixName);
                continue;
            }

            var routePoint = new RoutePoint(fixLatD, fixLonD)
            {
                Name = fixName
            };
            routePoint.SetCoords(fixLatD, fixLonD);
            plan.AddPoint(routePoint);
        }
    }
    
    /// <summary>
    /// Remaining flightplan fields. Add all the key/values to the flightplan's
    /// fields
    /// </summary>
    /// <param name="plan"></param>
    /// <param name="root"></param>
    private void ParseFlightFields(ref FlightPlan plan, ref XElement root)
    {
        // Each SetField adds a labelled entry only when the value is non-empty, in this order; the
        // Alternate entry repeats the AltICAO value already set in Run.
        SetField(ref plan, ref root, "AIRAC", "params", "airac");
        SetField(ref plan, ref root, "Dispatch Remarks", "general", "dx_rmk");
        SetField(ref plan, ref root, "System Remarks", "general", "sys_rmk");
        SetField(ref plan, ref root, "ETOPS", "general", "is_etops");
        SetField(ref plan, ref root, "Alternate", "alternate", "icao_code");
        SetField(ref plan, ref root, "Cost Index", "general", "costindex");
        SetField(ref plan, ref root, "Cruise Profile", "general", "cruise_profile");
        SetField(ref plan, ref root, "Climb Profile", "general", "climb_profile");
        SetField(ref plan, ref root, "Descent Profile", "general", "descent_profile");
        SetField(ref plan, ref root, "Extra Fuel", "fuel", "extra");
        var alt = SetField(ref plan, ref root, "Initial Altitude", "general", "initial_altitude");
    
        try
        {
            // The initial altitude is taken as feet; if it is empty or not numeric, float.Parse
            // throws, the error is logged and CruiseAlt is left unchanged.
            plan.CruiseAlt = Length.FromFeet(float.Parse(alt));
        }
        catch (Exception e)
        {
            Log.Error("Could not parse altitude from flightplan, value="+alt+", ex="+e.Message);
        }
    }

    /// <summary>
    /// Add a new field to the flightplan field data
    /// </summary>
    /// <param name="plan"></param>
    /// <param name="root"></param>
    /// <param name="fieldName"></param>
    /// <param name="parent"></param>
    /// <param name="key"></param>
    private string SetField(ref FlightPlan plan, ref XElement root, string fieldName, string parent, string key)
    {
        var val = GetNestedValue(ref root, parent, key);
        if (!string.IsNullOrEmpty(val))
        {
            plan.FlightPlanFields.Add(new Field
            {
                Name = fieldName,
                Value = val
            });
        }

        // The raw value, possibly empty, is returned so the altitude step can reuse it without a
        // second lookup.
        return val;
    }
    #endregion
}
