/*
 * Writes a small MakeRwys output set (Runways.xml, R5.csv, G5.csv and Helipads.csv) into a
 * temporary directory. It checks that MakeRwysReader merges the files into one airport with a
 * runway, a gate and a helipad, and that a missing G5.csv raises SceneryFileMissingException. It
 * also checks that MsFs2020SceneryReader takes the packages path from UserCfg.opt.
 */
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using BRILEVIO.Scenery.Errors;
using BRILEVIO.Scenery.Sources;

namespace Acars.Tests.Scenery;

public class MakeRwysReaderTests : IDisposable
{
    /// <summary>
    /// Each test gets a fresh directory, since xUnit builds one class instance per test, and
    /// Dispose removes it recursively.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory("makerwys-").FullName;

    public void Dispose() => Directory.Delete(_root, true);

    /// <summary>MakeRwys output for one airport with runway 09L, one gate and one helipad.</summary>
    internal static void WriteMakeRwys(string root, bool withGates = true)
    {
        // Internal and static so other test classes can write the same fixture. Runways.xml holds
        // the airport position and a runway heading with a separate MagVar.
        File.WriteAllText(Path.Combine(root, "Runways.xml"), """
            <?xml version="1.0" encoding="ISO-8859-1"?>
            <data>
            <ICAO id="EGLL">
            <ICAOName>London Heathrow</ICAOName>
            <Country>United Kingdom</Country>
            <City>London</City>
            <Longitude>-0.461389</Longitude>
            <Latitude>51.4775</Latitude>
            <Altitude>83</Altitude>
            <MagVar>1.0</MagVar>
            <Runway id="09L">
            <Len>12799</Len>
            <Hdg>88.67</Hdg>
            <Def>Asphalt</Def>
            <Lat>51.4775</Lat>
            <Lon>-0.4850</Lon>
            <FSStartLat>51.4775</FSStartLat>
            <FSStartLon>-0.4849</FSStartLon>
            <ClosedLanding>FALSE</ClosedLanding>
            <ClosedTakeoff>TRUE</ClosedTakeoff>
            </Runway>
            </ICAO>
            </data>
            """);
        File.WriteAllText(Path.Combine(root, "R5.csv"), "EGLL,0091,0,0,0,0,0,0,164\n");
        // withGates: false leaves G5.csv out, which is the case that must stop the reader.
        if (withGates)
            File.WriteAllText(Path.Combine(root, "G5.csv"), "EGLL,Park,12,51.4700,-0.4500,20,90,10\n");
        File.WriteAllText(Path.Combine(root, "Helipads.csv"), "EGLL,51.4710,-0.4400,83,90,60,60,4,35\n");
    }

    [Fact]
    public void Reads_runways_xml_and_csv_files_into_airports()
    {
        WriteMakeRwys(_root);

        // One airport comes back, assembled from all four files.
        var airport = Assert.Single(new MakeRwysReader { RootDirectory = _root, SimType = SimType.Fsx }.GetAllAirports(false));

        Assert.Equal(("EGLL", "London Heathrow", "London"), (airport.ICAO, airport.Name, airport.City));
        // The expected location is the ICAO element's Latitude and Longitude, not the runway's Lat
        // and Lon.
        Assert.Equal((51.4775, -0.461389), (airport.Location.Latitude, airport.Location.Longitude));
        var runway = Assert.Single(airport.Runways);
        // "09L" splits into number 9 and the Left designator.
        Assert.Equal(new RunwayId { Number = 9, Designator = RunwayDesignator.Left }, runway.RunwayID);
        Assert.Equal(164, runway.Width.Feet, 3); // from R5.csv
        // 88.67 + 1.0 = 89.67.
        Assert.Equal(89.67, runway.HeadingTrue, 3); // Hdg + MagVar
        // ClosedTakeoff TRUE sets ClosedForTakeoff; ClosedLanding is not asserted.
        Assert.True(runway.ClosedForTakeoff);
        var gate = Assert.Single(airport.Gates);
        // The CSV's "Park" and "12" become the name "Parking 12", and its 20 becomes the radius in
        // meters.
        Assert.Equal(("Parking 12", GateType.Gate_Heavy, 20d), (gate.Name, gate.Type, gate.Radius.Meters));
        var pad = Assert.Single(airport.Helipads);
        Assert.Equal((HelipadType.Circle, true), (pad.Type, pad.Closed)); // 35 = type 3, closed bit
    }

    [Fact]
    public void A_missing_gates_file_asks_to_rerun_MakeRwys()
    {
        WriteMakeRwys(_root, withGates: false);

        // ToList runs the enumeration inside the lambda, so an exception raised while iterating
        // still reaches Assert.Throws.
        var e = Assert.Throws<SceneryFileMissingException>(() =>
            new MakeRwysReader { RootDirectory = _root, SimType = SimType.Fsx }.GetAllAirports(true).ToList());
        Assert.Contains("G5.csv missing, re-run MakeRwys", e.Message);
    }

    [Fact]
    public void Msfs2020_reader_finds_the_packages_path_in_UserCfg_opt()
    {
        // The NextBoot line comes first and starts with the same words. The expected path shows
        // that the value of the InstalledPackagesPath line itself is used.
        File.WriteAllText(Path.Combine(_root, "UserCfg.opt"), "InstalledPackagesPathNextBoot \"/x\"\nInstalledPackagesPath \"/sim/packages\"\n");
        var reader = new MsFs2020SceneryReader(SimType.FlightSimulator2020) { InstallPaths = [_root], MsFsInstallPath = null!, MsFsContentRoot = null! };
        try
        {
            // The expected path is the packages path plus Community/fsuipc-lvar-module.
            Assert.Equal("/sim/packages/Community/fsuipc-lvar-module", reader.LVarModulePath.ToString());
        }
        finally { reader.MsFsInstallPath = null!; reader.MsFsContentRoot = null!; } // the reader caches both statically
    }
}
