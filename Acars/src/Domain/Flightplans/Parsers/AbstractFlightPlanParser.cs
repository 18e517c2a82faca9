/*
 * Base for the flight plan parsers: each subclass fills a FlightPlan passed by reference from a
 * text stream. The shared helpers turn comma-separated degree, minute and second strings into
 * decimal latitude and longitude.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Acars.Models.Client;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Domain.Flightplans.Parsers;

public abstract class AbstractFlightPlanParser
{
    public abstract void Run(ref FlightPlan plan, StreamReader stream);

    #region Parsing utils
    protected static GeoCoordinate ConvertDecimalStringToCoords(string coords)
    {
        var coordSplit = coords.Split(',');
        return new GeoCoordinate(ConvertDegreesToDecimal(coordSplit[0]), ConvertDegreesToDecimal(coordSplit[1]));
    }

    protected static LatLonPoint convertDecimalStringToLatLonPoint(string? coords)
    {
        // A null or empty string gives 0,0 instead of failing.
        if (string.IsNullOrEmpty(coords))
            return new LatLonPoint(0,0);
        var coordSplit = coords.Split(',');
        return new LatLonPoint(ConvertDegreesToDecimal(coordSplit[0]), ConvertDegreesToDecimal(coordSplit[1]));
    }

    protected static double ConvertDegreesToDecimal(string point) 
    {
        int hemi = (point.Contains("S") || point.Contains("W")) ? -1 : 1;
        point = Regex.Replace(point, @"[^\d\s-\.]", "");

        // After the marks are stripped, the value must split on single spaces into at least three
        // numbers; e.g. 47, 25 and 10.8 give 47 + 0.41667 + 0.003 = 47.41967, negated if S or W
        // appeared.
        string[] result = point.Split(' ');

        double degrees = double.Parse(result[0], CultureInfo.InvariantCulture);
        double minutes =  double.Parse(result[1], CultureInfo.InvariantCulture) / 60;
        double seconds = double.Parse(result[2], CultureInfo.InvariantCulture) / 3600;
        return (degrees + minutes + seconds) * hemi;
      }
    #endregion
}
