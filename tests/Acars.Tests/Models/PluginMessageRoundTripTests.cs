using Acars.Models.SimClient.Messages;
using FlatSharp;

namespace Acars.Tests.Models;

/// <summary>
/// The X-Plane plugin protocol: each root message written to FlatBuffers bytes and read back, in every
/// deserialization mode.
/// </summary>
public class PluginMessageRoundTripTests
{
    public static TheoryData<FlatBufferDeserializationOption> Modes =>
    [
        FlatBufferDeserializationOption.Lazy,
        FlatBufferDeserializationOption.Progressive,
        FlatBufferDeserializationOption.Greedy,
        FlatBufferDeserializationOption.GreedyMutable,
    ];

    [Theory]
    [MemberData(nameof(Modes))]
    public void Request_keeps_both_union_cases_and_absent_fields(FlatBufferDeserializationOption mode)
    {
        var datarefs = RoundTrip(AcarsPluginRequest.Serializer, new AcarsPluginRequest
        {
            RequestId = "r1",
            Type = RequestType.Register,
            Data = new RequestData(new DatarefRequest { Group = "S", Datarefs = ["sim/a", "sim/b"] }),
        }, mode);
        var airport = RoundTrip(AcarsPluginRequest.Serializer, new AcarsPluginRequest
        {
            Type = RequestType.Airport_Data,
            Data = new RequestData(new AirportRequest { Id = "KSFO" }),
        }, mode);
        var bare = RoundTrip(AcarsPluginRequest.Serializer, new AcarsPluginRequest { Type = RequestType.Pause }, mode);

        Assert.Equal(("r1", RequestType.Register, "S"), (datarefs.RequestId, datarefs.Type, datarefs.Data!.Value.Item1.Group));
        Assert.Equal(["sim/a", "sim/b"], datarefs.Data.Value.Item1.Datarefs);
        Assert.Equal((RequestType.Airport_Data, "KSFO"), (airport.Type, airport.Data!.Value.Item2.Id));
        Assert.Null(airport.RequestId);
        Assert.Equal(RequestType.Pause, bare.Type);
        Assert.Null(bare.Data);
    }

    [Theory]
    [MemberData(nameof(Modes))]
    public void Response_keeps_every_payload_kind(FlatBufferDeserializationOption mode)
    {
        var version = RoundTrip(AcarsPluginResponse.Serializer, Response(new ResponseData(new VersionResponse { Version = "2.0.0" })), mode);
        var closest = RoundTrip(AcarsPluginResponse.Serializer, Response(new ResponseData(new ClosestAirportsResponse { Airports = ["KLAX", "KSMO"] })), mode);
        var airports = RoundTrip(AcarsPluginResponse.Serializer, Response(new ResponseData(new AirportsResponse { Airports = [Klax()] })), mode);
        var datarefs = RoundTrip(AcarsPluginResponse.Serializer, Response(new ResponseData(new DataRefResponse
        {
            Datarefs =
            [
                new DataRef { Name = "sim/flaps", Type = DataType.FloatArray, Size = 2, ValNumberArray = [0.25, 0.5] },
                new DataRef { Name = "sim/tail", Type = DataType.String, ValString = "N123", ValNumber = 7 },
            ],
        })), mode);

        Assert.Equal(("x9", RequestType.Version, "1.1"), (version.RequestId, version.Type, version.Version));
        Assert.Equal("2.0.0", version.Data!.Value.Item1.Version);
        Assert.Equal(["KLAX", "KSMO"], closest.Data!.Value.Item2.Airports);
        AssertKlax(airports.Data!.Value.Item3.Airports.Single());
        var refs = datarefs.Data!.Value.Item4.Datarefs;
        Assert.Equal(("sim/flaps", DataType.FloatArray, 2u), (refs[0].Name, refs[0].Type, refs[0].Size));
        Assert.Equal([0.25, 0.5], refs[0].ValNumberArray);
        Assert.Equal(("N123", 7d), (refs[1].ValString, refs[1].ValNumber));
        Assert.Null(refs[1].ValNumberArray);
    }

    [Theory]
    [MemberData(nameof(Modes))]
    public void AirportsResponse_is_a_root_of_its_own(FlatBufferDeserializationOption mode)
    {
        var back = RoundTrip(AirportsResponse.Serializer, new AirportsResponse { Airports = [Klax()] }, mode);

        AssertKlax(back.Airports.Single());
    }

    private static T RoundTrip<T>(ISerializer<T> serializer, T message, FlatBufferDeserializationOption mode) where T : class
    {
        var buffer = new byte[serializer.GetMaxSize(message)];
        int length = serializer.Write(buffer, message);
        return serializer.Parse(buffer.AsMemory(0, length), mode);
    }

    private static AcarsPluginResponse Response(ResponseData data) =>
        new() { RequestId = "x9", Type = RequestType.Version, Version = "1.1", Data = data };

    private static Airport Klax() => new()
    {
        Identifier = "KLAX",
        Name = "Los Angeles Intl",
        Elevation = 125.5,
        Latitude = 33.9425f,
        Longitude = -118.408f,
        Runways = [new Runway { Name = "24R", Heading = 249.4, Length = 3685, Width = 45, Latitude = 33.9521, Longitude = -118.4019, Surface = 1, Threshold = 100 }],
        Gates = [new Gate { Name = "T4-40", Latitude = 33.944f, Longitude = -118.402f, Heading = 180, Type = "GATE_HEAVY", AirlineCode = "AAL" }],
        Helipads = [new Helipad { Designator = "H1", Latitude = 33.94f, Longitude = -118.41f, Heading = 90, Length = 20, Width = 20, Surface = 2, Shoulder = 1 }],
        Metadata = [new Kvp { Key = "country", Value = "US" }],
    };

    private static void AssertKlax(Airport airport)
    {
        Assert.Equal(("KLAX", "Los Angeles Intl", 125.5, 33.9425f, -118.408f), (airport.Identifier, airport.Name, airport.Elevation, airport.Latitude, airport.Longitude));
        var runway = airport.Runways.Single();
        Assert.Equal(("24R", 249.4, 3685d, 45d, 33.9521, -118.4019, 1, 100d), (runway.Name, runway.Heading, runway.Length, runway.Width, runway.Latitude, runway.Longitude, runway.Surface, runway.Threshold));
        var gate = airport.Gates.Single();
        Assert.Equal(("T4-40", 33.944f, -118.402f, 180d, "GATE_HEAVY", "AAL"), (gate.Name, gate.Latitude, gate.Longitude, gate.Heading, gate.Type, gate.AirlineCode));
        var helipad = airport.Helipads.Single();
        Assert.Equal(("H1", 90d, 20d, 2, 1), (helipad.Designator, helipad.Heading, helipad.Length, helipad.Surface, helipad.Shoulder));
        Assert.Equal(("country", "US"), (airport.Metadata.Single().Key, airport.Metadata.Single().Value));
    }
}
