/*
 * Writes apt.dat files into a temporary X-Plane root and checks three things: XPlaneDbReader turns
 * one airport's rows into an airport with both runway ends, its gates and a helipad; a Custom
 * Scenery pack replaces the same ICAO from Global Airports and is marked as an addon; and a root
 * with no apt.dat raises FileNotFoundException. WriteAptDat and Zurich are internal static so
 * other tests can reuse them.
 */
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using BRILEVIO.Scenery.Sources;

namespace Acars.Tests.Scenery;

public class XPlaneDbReaderTests : IDisposable
{
    private readonly string _root = Directory.CreateTempSubdirectory("xplane-").FullName;

    public void Dispose() => Directory.Delete(_root, true);

    /// <summary>Writes an apt.dat under the X-Plane root; <paramref name="pack"/> is relative to it.</summary>
    internal static void WriteAptDat(string root, string pack, string airports)
    {
        // The pack path decides where the file sits, and the custom-scenery test relies on that to
        // tell global from addon airports.
        var dir = Path.Combine(root, pack, "Earth nav data");
        Directory.CreateDirectory(dir);
        // Wraps the rows in the header lines and the closing 99 row of an apt.dat file.
        File.WriteAllText(Path.Combine(dir, "apt.dat"), "I\n1200 Version\n\n" + airports + "\n99\n");
    }

    /// <summary>
    /// In the apt.dat format, 1 is the airport header with elevation 1378 ft and 1302 rows add
    /// city, IATA code and datum position. 100 is a land runway with both ends, 102 a helipad, 1300
    /// a parking spot and 1301 that spot's size code and operation.
    /// </summary>
    internal const string Zurich = """
        1    1378 0 0 LSZH Zurich Kloten
        1302 city Zurich
        1302 iata_code ZRH
        1302 datum_lat 47.458056
        1302 datum_lon 8.548056
        100 60.00 1 0 0.25 1 2 1 14 47.482 8.536 0 0 3 0 1 0 32 47.463 8.559 150 0 3 0 1 0
        102 H1 47.460 8.550 90.00 20.00 20.00 2 0 0 0.25 0
        1300 47.4600 8.5600 90.00 gate jets|heavy A12
        1301 E airline
        1300 47.4610 8.5610 180.00 tie_down props GA 1
        """;

    [Fact]
    public void Reads_airport_runways_gates_and_helipads_from_apt_dat()
    {
        WriteAptDat(_root, "Global Scenery/Global Airports", Zurich);

        var airport = Assert.Single(new XPlaneDbReader { RootPath = _root }.GetAllAirports(false));

        Assert.Equal(("LSZH", "ZRH", "Zurich Kloten", "Zurich"), (airport.ICAO, airport.IATA, airport.Name, airport.City));
        Assert.Equal(1378, airport.Altitude.Feet, 3);
        Assert.Equal((47.458056, 8.548056), (airport.Location.Latitude, airport.Location.Longitude));

        // One row gives both runway ends, each starting at its own end and heading to the other.
        Assert.Equal(["14", "32"], airport.Runways.Select(r => r.RunwayID.ToString()));
        var rwy14 = airport.Runways[0];
        var rwy32 = airport.Runways[1];
        Assert.Equal(47.482, rwy14.StartLocation.Latitude);
        // The heading is the bearing from end 14 at (47.482, 8.536) to end 32 at (47.463, 8.559),
        // which points south-east.
        Assert.InRange(rwy14.HeadingTrue, 135, 145);
        Assert.Equal(rwy14.HeadingTrue + 180, rwy32.HeadingTrue, 0);
        // The length is the distance between the two end positions in the row, about 2.7 km.
        Assert.InRange(rwy14.Length.Meters, 2700, 2760);
        Assert.Equal(60, rwy14.Width.Meters, 3);
        // The 150 is the displaced threshold given on the 32 end of the row.
        Assert.Equal(150, rwy32.ThresholdOffset.Meters, 3);
        Assert.Equal(Surface.Asphalt, rwy14.Surface);

        // The 1301 size code E sizes the gate; a tie-down without one gets the default.
        Assert.Equal(("A12", GateType.Gate_Heavy, 32.5), (airport.Gates[0].Name, airport.Gates[0].Type, airport.Gates[0].Radius.Meters));
        // A tie_down for props becomes Ramp_GA_Small, and the name keeps its space.
        Assert.Equal(("GA 1", GateType.Ramp_GA_Small), (airport.Gates[1].Name, airport.Gates[1].Type));

        var pad = Assert.Single(airport.Helipads);
        Assert.Equal(("H1", 20d), (pad.Name, pad.Width.Meters));
    }

    [Fact]
    public void Custom_scenery_wins_over_the_global_airports()
    {
        WriteAptDat(_root, "Global Scenery/Global Airports", Zurich + "\n1 1700 0 0 LSGG Geneva\n");
        WriteAptDat(_root, "Custom Scenery/Better Zurich", "1 1400 0 0 LSZH Zurich Addon\n");

        // ToDictionary throws on a repeated key, so this also proves LSZH comes back only once.
        var airports = new XPlaneDbReader { RootPath = _root }.GetAllAirports(false).ToDictionary(a => a.ICAO);

        // SceneryName is the pack's folder name under Custom Scenery.
        Assert.Equal(("Zurich Addon", true, "Better Zurich"), (airports["LSZH"].Name, airports["LSZH"].IsAddonAirport, airports["LSZH"].SceneryName));
        Assert.False(airports["LSGG"].IsAddonAirport);
    }

    [Fact]
    public void A_root_without_apt_dat_is_reported()
    {
        // The root is empty; ToList forces the enumeration in which the missing file is found.
        Assert.Throws<FileNotFoundException>(() => new XPlaneDbReader { RootPath = _root }.GetAllAirports(true).ToList());
    }
}
