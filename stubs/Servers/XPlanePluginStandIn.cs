// Stand-in for X-Plane with its ACARS plugin (a host): a TCP server on loopback speaking the plugin protocol of
// 009's XPlaneClientBase (each message a FlatBuffers AcarsPluginRequest/AcarsPluginResponse preceded by its
// length as a 4-byte little-endian integer, one reply per request). It answers the plugin version, registers
// and reads dataref groups, finds the closest airport and gives airport data, and pauses the sim.
// Dataref values play back a flight profile (JSON: "version" and "frames", each frame {"at": seconds since
// start, "values": {dataref: number | string | number[]}}, a value holding until a later frame changes it);
// airports come from a JSON list in the shape of the plugin's Airport message.
// Settings: Ports:XPlane, XPlane:Profile, XPlane:Airports (defaults data/xplane/profile.json and airports.json).
using System.Buffers.Binary;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Acars.Models.SimClient.Messages;
using FlatSharp;

namespace StandIns;

public sealed class XPlanePluginStandIn : IHostedService, IDisposable
{
    private static readonly JsonSerializerOptions JsonOptions = new() { PropertyNameCaseInsensitive = true };

    private readonly int _port;
    private readonly string _profilePath;
    private readonly string _airportsPath;
    private readonly Stopwatch _clock = new();
    private readonly object _gate = new();
    private readonly Dictionary<string, List<string>> _groups = [];
    private readonly Dictionary<string, JsonElement> _overrides = [];
    private FlightProfile _profile = new("0.0.0", []);
    private List<Airport> _airports = [];
    private TcpListener? _listener;
    private CancellationTokenSource? _cts;

    public XPlanePluginStandIn(IConfiguration configuration)
        : this(configuration.GetValue<int>("Ports:XPlane"),
               configuration["XPlane:Profile"] ?? configuration.DataPath("xplane", "profile.json"),
               configuration["XPlane:Airports"] ?? configuration.DataPath("xplane", "airports.json")) { }

    /// <summary>Port 0 takes a free port; read it from <see cref="Port" /> after <see cref="Start" />.</summary>
    public XPlanePluginStandIn(int port, string profilePath, string airportsPath)
    {
        _port = port;
        _profilePath = profilePath;
        _airportsPath = airportsPath;
    }

    public int Port => ((IPEndPoint)_listener!.LocalEndpoint).Port;

    public void Start()
    {
        _profile = JsonSerializer.Deserialize<FlightProfile>(File.ReadAllText(_profilePath), JsonOptions)!;
        _airports = JsonSerializer.Deserialize<List<Airport>>(File.ReadAllText(_airportsPath), JsonOptions)!;
        _cts = new CancellationTokenSource();
        _listener = new TcpListener(IPAddress.Loopback, _port);
        _listener.Start();
        _clock.Restart();
        _ = AcceptLoopAsync(_listener, _cts.Token);
    }

    public void Stop()
    {
        _cts?.Cancel();
        _listener?.Stop();
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        Start();
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        Stop();
        return Task.CompletedTask;
    }

    public void Dispose() => Stop();

    private async Task AcceptLoopAsync(TcpListener listener, CancellationToken ct)
    {
        try
        {
            while (!ct.IsCancellationRequested)
                _ = ServeAsync(await listener.AcceptTcpClientAsync(ct), ct);
        }
        catch (Exception e) when (e is OperationCanceledException or ObjectDisposedException or SocketException) { }
    }

    private async Task ServeAsync(TcpClient client, CancellationToken ct)
    {
        using var _ = client;
        var stream = client.GetStream();
        var header = new byte[4];
        try
        {
            while (!ct.IsCancellationRequested)
            {
                await stream.ReadExactlyAsync(header, ct);
                var payload = new byte[BinaryPrimitives.ReadInt32LittleEndian(header)];
                await stream.ReadExactlyAsync(payload, ct);

                var response = Handle(AcarsPluginRequest.Serializer.Parse(new ArrayInputBuffer(payload)));
                var buffer = new byte[4 + AcarsPluginResponse.Serializer.GetMaxSize(response)];
                var length = AcarsPluginResponse.Serializer.Write(buffer.AsSpan(4), response);
                BinaryPrimitives.WriteInt32LittleEndian(buffer, length);
                await stream.WriteAsync(buffer.AsMemory(0, 4 + length), ct);
            }
        }
        catch (Exception e) when (e is OperationCanceledException or IOException) { }
    }

    private AcarsPluginResponse Handle(AcarsPluginRequest request)
    {
        var response = new AcarsPluginResponse { RequestId = request.RequestId, Type = request.Type, Version = _profile.Version };
        lock (_gate)
        {
            switch (request.Type)
            {
                case RequestType.Version:
                    response.Data = new ResponseData(new VersionResponse { Version = _profile.Version });
                    break;
                case RequestType.Register when request.Data?.TryGet(out DatarefRequest? register) == true:
                    _groups[register.Group] = [.. register.Datarefs ?? []];
                    break;
                case RequestType.Datarefs when request.Data?.TryGet(out DatarefRequest? read) == true:
                    response.Data = new ResponseData(new DataRefResponse
                    {
                        Datarefs = (_groups.GetValueOrDefault(read.Group) ?? []).Select(ReadDataref).ToList()
                    });
                    break;
                case RequestType.Closest_Airport:
                    var (lat, lon) = (Number("sim/flightmodel/position/latitude"), Number("sim/flightmodel/position/longitude"));
                    response.Data = new ResponseData(new ClosestAirportsResponse
                    {
                        Airports = _airports.OrderBy(a => DistanceMetres(lat, lon, a.Latitude, a.Longitude))
                                            .Select(a => a.Identifier).ToList()
                    });
                    break;
                case RequestType.Airport_Data when request.Data?.TryGet(out AirportRequest? wanted) == true:
                    var found = _airports.Where(a => string.Equals(a.Identifier, wanted.Id, StringComparison.OrdinalIgnoreCase)).ToList();
                    response.Data = new ResponseData(new AirportsResponse { Airports = found.Count > 0 ? found : null! });
                    break;
                case RequestType.Pause:
                    // A pause request only makes sim/time/paused read 1 from then on. The clock
                    // that drives the profile keeps running, so position and the other profile
                    // datarefs go on changing. In X-Plane, by contrast, pausing stops the flight
                    // model and those values hold still.
                    _overrides["sim/time/paused"] = JsonSerializer.SerializeToElement(1);
                    break;
            }
        }

        return response;
    }

    /// <summary>The value of a dataref now: a pause override, else the latest profile frame that sets it.</summary>
    private JsonElement? Current(string name)
    {
        if (_overrides.TryGetValue(name, out var value))
            return value;
        var now = _clock.Elapsed.TotalSeconds;
        JsonElement? current = null;
        foreach (var frame in _profile.Frames.Where(f => f.At <= now).OrderBy(f => f.At))
            if (frame.Values.TryGetValue(name, out var v))
                current = v;
        return current;
    }

    private double Number(string name) => Current(name) is { ValueKind: JsonValueKind.Number } v ? v.GetDouble() : 0;

    private DataRef ReadDataref(string name)
    {
        var value = Current(name);
        return value?.ValueKind switch
        {
            JsonValueKind.String => new DataRef { Name = name, Type = DataType.String, ValString = value.Value.GetString() },
            JsonValueKind.Array => new DataRef
            {
                Name = name, Type = DataType.FloatArray, Size = (uint)value.Value.GetArrayLength(),
                ValNumberArray = value.Value.EnumerateArray().Select(e => e.GetDouble()).ToList()
            },
            JsonValueKind.True => new DataRef { Name = name, Type = DataType.Int, ValNumber = 1 },
            JsonValueKind.Number => new DataRef { Name = name, Type = DataType.Double, ValNumber = value.Value.GetDouble() },
            _ => new DataRef { Name = name, Type = DataType.Int, ValNumber = 0 }
        };
    }

    private static double DistanceMetres(double lat1, double lon1, double lat2, double lon2)
    {
        const double toRad = Math.PI / 180;
        var dLat = (lat2 - lat1) * toRad;
        var dLon = (lon2 - lon1) * toRad;
        var a = Math.Pow(Math.Sin(dLat / 2), 2) +
                Math.Cos(lat1 * toRad) * Math.Cos(lat2 * toRad) * Math.Pow(Math.Sin(dLon / 2), 2);
        return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
    }

    private sealed record FlightProfile(string Version, List<ProfileFrame> Frames);

    private sealed record ProfileFrame(double At, Dictionary<string, JsonElement> Values);
}
