/*
 * Reads an X-Plane FMS text flight plan into a FlightPlan. Run checks the first line for "I" or
 * "A", reads the format number from the second line, and hands the rest of the stream to the
 * legacy (3) or X-Plane 11 (1100) body parser. Both body parsers set departure and arrival
 * airports, add each non-airport row as a named RoutePoint, and set CruiseAlt to the highest
 * waypoint altitude in feet, writing into _plan, which Run assigns first.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Acars.Models.Enums;

namespace Acars.Domain.Flightplans.Parsers;

public class XPlaneParser : AbstractFlightPlanParser
{
    private const RegexOptions _ropts = RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase;
    /// <summary>
    /// Legacy row body after the row type: identifier, altitude, latitude and longitude.
    /// </summary>
    private static readonly Regex LegacyRegEx = new (@"(?<id>[\S]+)\s(?<alt>[\d.\+\-]+)\s(?<lat>[\d.\+\-]+)\s(?<lon>[\d.\+\-]+)", _ropts);
    /// <summary>
    /// X-Plane 11 row body adds a via column after the identifier, which holds ADEP or ADES on the
    /// airport rows that are used.
    /// </summary>
    private static readonly Regex Xp11RegEx = new (@"(?<id>[\S]+)\s(?<via>[\S]+)\s(?<alt>[\d.\+\-]+)\s(?<lat>[\d.\+\-]+)\s(?<lon>[\d.\+\-]+)", _ropts);
    /// <summary>
    /// Splitting into at most two parts on spaces or tabs separates the row type from the body,
    /// e.g. "2 ABC 10 1.5 2.5" becomes "2" and "ABC 10 1.5 2.5".
    /// </summary>
    private static readonly char[] Delim = [' ', '\t'];
    private Models.Client.FlightPlan _plan = default!;

    public override void Run(ref Models.Client.FlightPlan fplan, StreamReader stream)
    {
        _plan = fplan;
        int count = 0;

        while (!stream.EndOfStream)
        {
            var line = stream.ReadLine();
            count += 1;

            if (string.IsNullOrWhiteSpace(line) || string.IsNullOrEmpty(line))
                continue;

            switch (count)
            {
                case 1:
                {
                    // Only an exact, case-sensitive "I" or "A" passes; anything else logs an error
                    // and returns with the plan unchanged.
                    if (line == "I" || line == "A")
                        break;

                    Log.Error("Not a valid X-Plane FMS file");
                    return;
                }

                case 2:
                {
                    // A non-integer first token makes int.Parse throw out of Run; formats other
                    // than 3 and 1100 are ignored and the remaining lines are read and dropped.
                    var descriptor = int.Parse(line.Split(' ')[0]);
                    switch (descriptor)
                    {
                        case 3:
                            /*
                             * 4. FMS1100 Standard File Format
                             *
                             * 4.1 Version Line
                             * I
                             * FMS Version x.xx
                             * iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii...
                             *
                             * 4.2 Scratch Pad Entry
                             * nn
                             * iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii...
                             */
                            stream.ReadLine();
                            stream.ReadLine();

                            // The two skipped lines are not counted; the body parser reads to the
                            // end of the stream, which also ends the outer loop.
                            ParseLegacy(stream);
                            break;

                        case 1100:
                            /*
                             * 5. Standard File Format x-plane 11
                             *
                             * 5.1 Version Line
                             * A
                             * 1100 Version - data cycle 2206
                             *
                             * 5.2 Scratch Pad Entry
                             * nn
                             * iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii...
                             *
                             * 5.3
                             * NUMENR
                             * CYCLE 2203
                             * ADEP LIPE
                             * ADES LIRN
                             */
                            ParseXp11(stream);
                            break;
                    }

                    break;
                }
            }
        }
    }

    /// <summary>
    /// The first airport row sets the departure and each later one overwrites the arrival, so the
    /// last airport row becomes the arrival. Airport altitudes do not count toward the cruise
    /// altitude.
    /// </summary>
    private void ParseLegacy(StreamReader stream)
    {
        int highestAlt = 0;
        bool isOrigin = true;

        while (!stream.EndOfStream)
        {
            var line = stream.ReadLine();
            if (line == null || string.IsNullOrEmpty(line))
                continue;

            var parts = line.Split(Delim, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts[0] == "##")
                continue;

            int rowType = int.Parse(parts[0]);
            var matches = LegacyRegEx.Match(parts[1]);

            if (!matches.Success || rowType == (int)XPlaneNavAidType.Blank) continue;

            // Add ADEP/ADES ICAO
            if (rowType == (int)XPlaneNavAidType.Airport)
            {
                if (isOrigin)
                {
                    _plan.DepartureAirportICAO = matches.Groups["id"].Value;
                    _plan.DepartureCoords = new (Convert.ToDouble(matches.Groups["lat"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(matches.Groups["lon"].Value, CultureInfo.InvariantCulture));
                    isOrigin = false;
                }
                else
                {
                    _plan.ArrivalAirportICAO = matches.Groups["id"].Value;
                    _plan.ArrivalCoords = new (Convert.ToDouble(matches.Groups["lat"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(matches.Groups["lon"].Value, CultureInfo.InvariantCulture));
                }
            }
            else 
            {
                var lat = matches.Groups["lat"].Value;
                var lng = matches.Groups["lon"].Value;

                var name = matches.Groups["id"].Value;
                var point = new RoutePoint(lat.ToDouble(), lng.ToDouble())
                {
                    Name = name
                };

                // Altitudes are truncated to whole feet. Example: waypoints at 5000, 35000 and
                // 12000 give a cruise altitude of 35000 ft; with no waypoints it stays 0.
                var point_alt = (int)double.Parse(matches.Groups["alt"].Value, CultureInfo.InvariantCulture);
                if (point_alt > highestAlt)
                    highestAlt = point_alt;
                
                _plan.AddPoint(point);
            }
        }
        _plan.CruiseAlt = Length.FromFeet(highestAlt);
    }

    private void ParseXp11(StreamReader stream)
    {
        int highestAlt = 0;
        // Stays true through the header block, which ends at the first row whose first token is
        // NUMENR.
        bool cycleLine = true;

        while (!stream.EndOfStream)
        {
            var line = stream.ReadLine();
            if (line == null || string.IsNullOrEmpty(line))
                continue;

            var parts = line.Split(Delim, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts[0] == "##")
                continue;

            // Skip header lines up to and including NUMENR
            if (cycleLine)
            {
                // After NUMENR the flag becomes false and &= keeps it false, while the continue
                // still skips the NUMENR line itself.
                cycleLine &= parts[0] != "NUMENR";
                continue;
            }

            // Parse body of fpln file, we skip number of waypoints
            int rowType = int.Parse(parts[0]);
            var matches = Xp11RegEx.Match(parts[1]);

            if (rowType == (int)XPlaneNavAidType.Blank) continue;
            // Airport rows never become route points: ADEP and ADES set departure and arrival, and
            // other airport rows are ignored.
            if (rowType == (int)XPlaneNavAidType.Airport)
            {
                switch (matches.Groups["via"].Value)
                {
                    case "ADEP":
                        _plan.DepartureAirportICAO = matches.Groups["id"].Value;
                        _plan.DepartureCoords = new (Convert.ToDouble(matches.Groups["lat"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(matches.Groups["lon"].Value, CultureInfo.InvariantCulture));
                        continue;

                    case "ADES":
                        _plan.ArrivalAirportICAO = matches.Groups["id"].Value;
                        _plan.ArrivalCoords = new (Convert.ToDouble(matches.Groups["lat"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(matches.Groups["lon"].Value, CultureInfo.InvariantCulture));
                        continue;
                    
                    default:
                        continue;
                }
            }

            var lat = matches.Groups["lat"].Value;
            var lng = matches.Groups["lon"].Value;

            var name = matches.Groups["id"].Value;
            var point = new RoutePoint(lat.ToDouble(), lng.ToDouble())
            {
                Name = name
            };
            _plan.AddPoint(point);
        
            // The comparison uses the unrounded value and only the stored maximum is truncated, so
            // 35000.6 against 35000 stores 35000 again.
            var point_alt = double.Parse(matches.Groups["alt"].Value, CultureInfo.InvariantCulture);
            if (point_alt > highestAlt)
                highestAlt = (int)point_alt;
        }
        _plan.CruiseAlt = Length.FromFeet(highestAlt);
    }
}
