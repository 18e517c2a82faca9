/*
 * Loads flight plans from SimBrief OFP XML, MSFS/Prepar3d PLN and X-Plane FMS files, from SimBrief
 * by user name, and from briefings by id. It then compares the type, airports, cruise altitude and
 * waypoint names of each result. The three embedded plans describe the same EDDF–EDDM route
 * through TOBAK, each with its own cruise altitude, so a mix-up between formats shows in the
 * altitude. A second test reads the same texts under a culture whose decimal separator is a comma
 * and expects the same numbers.
 */
using System.Globalization;
using System.Text;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Configuration.Interfaces;
using Acars.Domain.Flightplans;
using Acars.Models.Keys;
using Acars.Services.Interfaces;
using Acars.Startup;
using Acars.Tests.Core;
using Microsoft.Extensions.DependencyInjection;
using Nuke.Common.IO;

namespace Acars.Tests.Flights;

[Collection(CoreCollection.Name)]
public class FlightPlanTests(CoreStandIns standIns)
{
    /// <summary>
    /// Units are kgs, so a cargo of 2500 reads as 2500 kg. The TOC fix at 0,0 is not expected among
    /// the plan's points, which hold only TOBAK.
    /// </summary>
    private const string SimBriefXml = """
        <?xml version="1.0" encoding="utf-8"?>
        <OFP>
          <params><units>kgs</units><airac>2512</airac></params>
          <general><icao_airline>SVA</icao_airline><flight_number>7</flight_number><passengers>90</passengers>
            <initial_altitude>24000</initial_altitude></general>
          <origin><icao_code>EDDF</icao_code><pos_lat>50.033333</pos_lat><pos_long>8.570556</pos_long></origin>
          <destination><icao_code>EDDM</icao_code><pos_lat>48.353783</pos_lat><pos_long>11.786086</pos_long></destination>
          <alternate><icao_code>EDDN</icao_code></alternate>
          <navlog>
            <fix><ident>TOBAK</ident><pos_lat>49.8</pos_lat><pos_long>9.2</pos_long></fix>
            <fix><ident>TOC</ident><pos_lat>0</pos_lat><pos_long>0</pos_long></fix>
          </navlog>
          <weights><cargo>2500</cargo></weights>
        </OFP>
        """;

    /// <summary>
    /// Positions are in degrees, minutes and seconds: TOBAK's N49° 48' 0.00" is 49 + 48/60 = 49.8,
    /// the latitude checked below. Only TOBAK is expected among the points, not the two airport
    /// waypoints.
    /// </summary>
    private const string MsfsPln = """
        <?xml version="1.0" encoding="UTF-8"?>
        <SimBase.Document Type="AceXML" version="1,0">
          <FlightPlan.FlightPlan>
            <CruisingAlt>11000</CruisingAlt>
            <DepartureID>EDDF</DepartureID>
            <DepartureLLA>N50° 1' 59.99",E8° 34' 14.00",+000364.00</DepartureLLA>
            <DestinationID>EDDM</DestinationID>
            <DestinationLLA>N48° 21' 13.62",E11° 47' 9.91",+001487.00</DestinationLLA>
            <AppVersion><AppVersionMajor>11</AppVersionMajor></AppVersion>
            <ATCWaypoint id="EDDF"><ATCWaypointType>Airport</ATCWaypointType><WorldPosition>N50° 1' 59.99",E8° 34' 14.00",+000364.00</WorldPosition></ATCWaypoint>
            <ATCWaypoint id="TOBAK"><ATCWaypointType>Intersection</ATCWaypointType><WorldPosition>N49° 48' 0.00",E9° 12' 0.00",+011000.00</WorldPosition></ATCWaypoint>
            <ATCWaypoint id="EDDM"><ATCWaypointType>Airport</ATCWaypointType><WorldPosition>N48° 21' 13.62",E11° 47' 9.91",+001487.00</WorldPosition></ATCWaypoint>
          </FlightPlan.FlightPlan>
        </SimBase.Document>
        """;

    /// <summary>
    /// The 15000 ft cruise altitude expected below matches TOBAK's altitude column, since the plan
    /// has no separate cruise entry. The departure line gives latitude 50.033333.
    /// </summary>
    private const string XPlaneFms = """
        I
        1100 Version
        CYCLE 2512
        ADEP EDDF
        ADES EDDM
        NUMENR 3
        1 EDDF ADEP 364.000000 50.033333 8.570556
        11 TOBAK DRCT 15000.000000 49.800000 9.200000
        1 EDDM ADES 1487.000000 48.353783 11.786086
        """;

    [Fact]
    public async Task Flight_plans_load_from_SimBrief_xml_pln_and_fms_files_and_SimBrief_json_and_xml_from_the_website_and_SimBrief()
    {
        // Settings are loaded and the pipeline is run so the flight service has a profile and
        // airline config before any plan is loaded.
        await standIns.Services.GetRequiredService<IAppConfig>().Init();
        await standIns.Services.GetRequiredService<IStartupPipeline>().RunAsync(standIns.NewProfile());
        var flights = standIns.Services.GetRequiredService<IFlightService>();
        var dir = standIns.Root / "plans";
        dir.CreateDirectory();
        File.WriteAllText(dir / "ofp.xml", SimBriefXml);
        File.WriteAllText(dir / "plan.pln", MsfsPln);
        File.WriteAllText(dir / "plan.fms", XPlaneFms);
        (standIns.DataDir / "simbrief" / "briefings").CreateDirectory();
        // A request_id of 300 is added so this copy can be loaded as briefing "300", and it must
        // then read the same as ofp.xml.
        File.WriteAllText(standIns.DataDir / "simbrief" / "briefings" / "300.xml", SimBriefXml.Replace("<params>", "<params><request_id>300</request_id>"));

        var xml = (await flights.LoadFlightPlanFromFile(dir / "ofp.xml"))!;
        var pln = (await flights.LoadFlightPlanFromFile(dir / "plan.pln"))!;
        var fms = (await flights.LoadFlightPlanFromFile(dir / "plan.fms"))!;
        // The plans fetched by user name and by id "ofp-100" come from the fixture's server, which
        // answers with an EGLL–KJFK plan at 35000 ft.
        var latest = (await flights.LoadFromSimbrief("pilot1"))!;
        var briefing = (await flights.LoadFromGarmeVex(new SimBrief { Id = "ofp-100" }))!;
        var xmlBriefing = (await flights.LoadFromGarmeVex(new SimBrief { Id = "300" }))!;

        // Assert.Equal compares the tuple field by field, with the waypoint names joined by
        // spaces.
        static object Summary(FlightPlan p) =>
            (p.FlightPlanType, p.DepartureAirportICAO, p.ArrivalAirportICAO, p.CruiseAlt.Feet, string.Join(" ", p.Points.Select(x => x.Name)));
        Assert.Equal((FlightPlanType.SimBrief, "EDDF", "EDDM", 24000.0, "TOBAK"), Summary(xml));
        Assert.Equal((2500.0, 90, "EDDN"), (xml.CargoWeight.Kilograms, xml.PassengersCount, xml.AltICAO));
        Assert.Equal((FlightPlanType.Prepar3d, "EDDF", "EDDM", 11000.0, "TOBAK"), Summary(pln));
        Assert.Equal(49.8, pln.Points[0].Latitude, 3);
        Assert.Equal((FlightPlanType.Xplane, "EDDF", "EDDM", 15000.0, "TOBAK"), Summary(fms));
        Assert.Equal((FlightPlanType.SimBrief, "EGLL", "KJFK", 35000.0, "EGLL KJFK"), Summary(latest));
        Assert.Equal((FlightPlanType.SimBrief, "EGLL", "KJFK", 35000.0, "EGLL KJFK"), Summary(briefing));
        Assert.Equal("ofp-100", briefing.SimbriefId);
        Assert.Equal(Summary(xml), Summary(xmlBriefing));
        // the OFPs as received are kept in the logs folder
        Assert.True(File.Exists(Acars.Configuration.Files.LogsDirectory / "exported-ofp-100.json"));
        // an unknown user gives no plan
        Assert.Null(await flights.LoadFromSimbrief("nobody"));
        // a damaged file gives no plan and is copied into the logs folder
        File.WriteAllText(dir / "broken.pln", "<SimBase.Document");
        // A file that cannot be parsed gives null rather than an exception, and a copy of it goes
        // to the logs folder.
        Assert.Null(await flights.LoadFlightPlanFromFile(dir / "broken.pln"));
        Assert.True(File.Exists(Acars.Configuration.Files.LogsDirectory / "broken.pln"));
        // an airport found nowhere is the not-found error the form shows
        var unknown = await standIns.Services.GetRequiredService<IAirportService>().GetAirportFromApi(IcaoCode.From("ZZZZ"));
        // AsT1 reads the error case of the result and would throw if an airport had been returned.
        Assert.Equal("Airport ZZZZ not found", unknown.AsT1.Message);
    }

    [Fact]
    public async Task Flight_plan_files_read_the_same_where_the_decimal_separator_is_a_comma()
    {
        var culture = CultureInfo.CurrentCulture;
        // In de-DE the decimal separator is a comma, so parsing with the current culture would
        // misread "50.033333".
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            async Task<(double, double)> Read(FlightPlanType type, string text)
            {
                // FlightPlanReader is used directly on an in-memory stream, without the file and
                // service path.
                var plan = await new FlightPlanReader().ParseFlightPlan(type, new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text))));
                // Latitude is rounded to two places, so 50.033333 becomes 50.03.
                return (Math.Round(plan.DepartureCoords.Latitude, 2), plan.CruiseAlt.Feet);
            }

            Assert.Equal((50.03, 24000.0), await Read(FlightPlanType.SimBrief, SimBriefXml));
            // The altitude is given a decimal point so that the PLN holds a number this culture
            // would otherwise misread.
            Assert.Equal((50.03, 11000.0), await Read(FlightPlanType.Prepar3d, MsfsPln.Replace(">11000<", ">11000.000<")));
            Assert.Equal((50.03, 15000.0), await Read(FlightPlanType.Xplane, XPlaneFms));
        }
        finally
        {
            // CurrentCulture is restored so code that runs later is not left in de-DE.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
