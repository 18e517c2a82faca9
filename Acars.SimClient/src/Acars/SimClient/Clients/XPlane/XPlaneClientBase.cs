/*
 * Connects to the plugin over TCP, then serves the base client's calls by sending plugin requests
 * and turning the replies into the app's models. Static DRef fields register the datarefs of
 * groups S, D and W when the type initializes. ParseGroupResponse writes each reply's values into
 * those shared objects. BuildStartRequest, BuildDataRequest and BuildWeather then read them back
 * and convert X-Plane units (kilograms, metres, metres per second) into UnitsNet quantities.
 * Requests go through SendReceiveAsync, either directly or through a command that RunAsync hands
 * that delegate. FromXpAirport converts the plugin's airport message into the app's Airport, with
 * its runways, gates and helipads.
 */
using System.Buffers.Binary;
using System.Net.Sockets;
using Acars.Models.Client;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimClient.Messages;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using Acars.SimClient.Clients.XPlane.Commands;
using Acars.SimClient.Interfaces;
using BRILEVIO.Utilities.GeoUtils;
using FlatSharp;
using Serilog;
using UnitsNet;
using Airport = Acars.Models.SimObjects.Airport;
using Gate = Acars.Models.SimObjects.Gate;
using Helipad = Acars.Models.SimObjects.Helipad;
using LatLonPoint = BRILEVIO.Utilities.GeoUtils.LatLonPoint;
using Runway = Acars.Models.SimObjects.Runway;

namespace Acars.SimClient.Clients.XPlane;

/// <summary>
/// X-Plane client. It talks to the X-Plane plugin over TCP at the address from the settings
/// ("host" or "host:port", empty means this machine, port <see cref="DefaultPort" /> when none is
/// given). Each request and each reply is one FlatBuffers message (AcarsPluginRequest /
/// AcarsPluginResponse) preceded by its length as a 4-byte little-endian integer; requests go one at
/// a time and each waits for its reply. Dataref values are kept per group: "S" (start state),
/// "D" (telemetry plus the aircraft config's addresses) and "W" (weather).
/// </summary>
public class XPlaneClientBase : SimClientBase, IRuntimeConnectionAddressClient
{
    /// <summary>
    /// Used when the address is blank or has no port that parses after its last colon.
    /// </summary>
    public const int DefaultPort = 52000;

    // Start state.
    private static readonly DRef SIcao = Add("S", DRef.CreateString("sim/aircraft/view/acf_ICAO"));
    /// <summary>
    /// Only BuildStartRequest reads the S fields, so they hold whatever values were last parsed
    /// into group S.
    /// </summary>
    private static readonly DRef STitle = Add("S", DRef.CreateString("sim/aircraft/view/acf_ui_name"));
    private static readonly DRef SConfig = Add("S", DRef.CreateString("sim/aircraft/view/acf_relative_path"));
    private static readonly DRef SVersion = Add("S", DRef.CreateInt("sim/version/xplane_internal_version"));
    private static readonly DRef SLat = Add("S", DRef.CreateDouble("sim/flightmodel/position/latitude"));
    private static readonly DRef SLon = Add("S", DRef.CreateDouble("sim/flightmodel/position/longitude"));
    private static readonly DRef SHeading = Add("S", DRef.CreateDouble("sim/flightmodel/position/psi"));
    private static readonly DRef SHeadingMag = Add("S", DRef.CreateDouble("sim/flightmodel/position/mag_psi"));
    private static readonly DRef SOnGround = Add("S", DRef.CreateBool("sim/flightmodel/failures/onground_any"));
    /// <summary>
    /// A ratio dataref read as a double. The start request turns it into ParkBrake through AsBool.
    /// </summary>
    private static readonly DRef SParkBrake = Add("S", DRef.CreateDouble("sim/cockpit2/controls/parking_brake_ratio"));
    private static readonly DRef SPaused = Add("S", DRef.CreateBool("sim/time/paused"));
    /// <summary>
    /// One entry per engine slot. Only the first entry decides the reported engine type.
    /// </summary>
    private static readonly DRef SEngineType = Add("S", DRef.CreateIntArray("sim/aircraft/prop/acf_en_type"));
    private static readonly DRef SEngineCount = Add("S", DRef.CreateInt("sim/aircraft/engine/acf_num_engines"));
    private static readonly DRef SFlapDetents = Add("S", DRef.CreateInt("sim/aircraft/controls/acf_flap_detents"));
    private static readonly DRef SGearRetract = Add("S", DRef.CreateBool("sim/aircraft/gear/acf_gear_retract"));
    /// <summary>
    /// Day of the year. SimTimeUtc adds it to January 1 of the current UTC year.
    /// </summary>
    private static readonly DRef SDays = Add("S", DRef.CreateInt("sim/time/local_date_days"));
    private static readonly DRef SLocalTime = Add("S", DRef.CreateDouble("sim/time/local_time_sec"));
    private static readonly DRef SZuluTime = Add("S", DRef.CreateDouble("sim/time/zulu_time_sec"));

    // Telemetry.
    private static readonly DRef DLat = Add("D", DRef.CreateDouble("sim/flightmodel/position/latitude"));
    /// <summary>
    /// The position addresses that group S already holds are added again here as new DRef objects
    /// in group D. A telemetry read therefore updates these fields and leaves the S fields at their
    /// last start-state values.
    /// </summary>
    private static readonly DRef DLon = Add("D", DRef.CreateDouble("sim/flightmodel/position/longitude"));
    private static readonly DRef DElevation = Add("D", DRef.CreateDouble("sim/flightmodel/position/elevation"));
    /// <summary>
    /// Height above ground in metres, reported as GroundAltitude. Elevation above it becomes
    /// PlaneAltitude.
    /// </summary>
    private static readonly DRef DAgl = Add("D", DRef.CreateDouble("sim/flightmodel/position/y_agl"));
    private static readonly DRef DHeading = Add("D", DRef.CreateDouble("sim/flightmodel/position/psi"));
    private static readonly DRef DHeadingMag = Add("D", DRef.CreateDouble("sim/flightmodel/position/mag_psi"));
    private static readonly DRef DMagVar = Add("D", DRef.CreateDouble("sim/flightmodel/position/magnetic_variation"));
    private static readonly DRef DPitch = Add("D", DRef.CreateDouble("sim/flightmodel/position/theta"));
    private static readonly DRef DBank = Add("D", DRef.CreateDouble("sim/flightmodel/position/phi"));
    /// <summary>
    /// Metres per second, used for both GroundSpeed and SimGroundSpeed.
    /// </summary>
    private static readonly DRef DGroundSpeed = Add("D", DRef.CreateDouble("sim/flightmodel/position/groundspeed"));
    private static readonly DRef DIas = Add("D", DRef.CreateDouble("sim/flightmodel/position/indicated_airspeed"));
    private static readonly DRef DVerticalSpeed = Add("D", DRef.CreateDouble("sim/flightmodel/position/vh_ind_fpm"));
    private static readonly DRef DGForce = Add("D", DRef.CreateDouble("sim/flightmodel/forces/g_nrml"));
    private static readonly DRef DOnGround = Add("D", DRef.CreateBool("sim/flightmodel/failures/onground_any"));
    private static readonly DRef DParkBrake = Add("D", DRef.CreateDouble("sim/cockpit2/controls/parking_brake_ratio"));
    private static readonly DRef DGearHandle = Add("D", DRef.CreateInt("sim/cockpit/switches/gear_handle_status"));
    /// <summary>
    /// BuildDataRequest multiplies this ratio by DFlapDetents and rounds the product to get the
    /// reported flap position.
    /// </summary>
    private static readonly DRef DFlapRatio = Add("D", DRef.CreateDouble("sim/cockpit2/controls/flap_ratio"));
    private static readonly DRef DFlapDetents = Add("D", DRef.CreateInt("sim/aircraft/controls/acf_flap_detents"));
    private static readonly DRef DPaused = Add("D", DRef.CreateBool("sim/time/paused"));
    private static readonly DRef DReplay = Add("D", DRef.CreateBool("sim/operation/prefs/replay_mode"));
    private static readonly DRef DSimRate = Add("D", DRef.CreateDouble("sim/time/sim_speed"));
    private static readonly DRef DTotalWeight = Add("D", DRef.CreateDouble("sim/flightmodel/weight/m_total"));
    private static readonly DRef DFuelWeight = Add("D", DRef.CreateDouble("sim/flightmodel/weight/m_fuel_total"));
    private static readonly DRef DEmptyWeight = Add("D", DRef.CreateDouble("sim/aircraft/weight/acf_m_empty"));
    private static readonly DRef DEngineType = Add("D", DRef.CreateIntArray("sim/aircraft/prop/acf_en_type"));
    private static readonly DRef DEngineCount = Add("D", DRef.CreateInt("sim/aircraft/engine/acf_num_engines"));
    /// <summary>
    /// Per-engine float arrays. BuildDataRequest keeps only the first DEngineCount entries of each.
    /// </summary>
    private static readonly DRef DEngineN2 = Add("D", DRef.CreateFloatArray("sim/flightmodel/engine/ENGN_N2_"));
    private static readonly DRef DFuelFlow = Add("D", DRef.CreateFloatArray("sim/cockpit2/engine/indicators/fuel_flow_kg_sec"));
    private static readonly DRef DTransponder = Add("D", DRef.CreateInt("sim/cockpit/radios/transponder_code"));
    private static readonly DRef DDays = Add("D", DRef.CreateInt("sim/time/local_date_days"));
    private static readonly DRef DLocalTime = Add("D", DRef.CreateDouble("sim/time/local_time_sec"));
    private static readonly DRef DZuluTime = Add("D", DRef.CreateDouble("sim/time/zulu_time_sec"));

    // Weather at the aircraft.
    private static readonly DRef WWindDirection = Add("W", DRef.CreateDouble("sim/cockpit2/gauges/indicators/wind_heading_deg_mag"));
    /// <summary>
    /// Only BuildWeather reads the W fields.
    /// </summary>
    private static readonly DRef WWindSpeed = Add("W", DRef.CreateDouble("sim/cockpit2/gauges/indicators/wind_speed_kts"));
    private static readonly DRef WTemperature = Add("W", DRef.CreateDouble("sim/weather/temperature_ambient_c"));
    private static readonly DRef WDewpoint = Add("W", DRef.CreateDouble("sim/weather/dewpoi_sealevel_c"));
    private static readonly DRef WBarometer = Add("W", DRef.CreateDouble("sim/weather/barometer_current_inhg"));
    private static readonly DRef WBarometerSeaLevel = Add("W", DRef.CreateDouble("sim/weather/barometer_sealevel_inhg"));
    private static readonly DRef WVisibility = Add("W", DRef.CreateDouble("sim/weather/visibility_reported_m"));
    /// <summary>
    /// BuildWeather compares this value with 0.3 and 0.6 to pick the precipitation intensity.
    /// </summary>
    private static readonly DRef WRain = Add("W", DRef.CreateDouble("sim/weather/rain_percent"));

    /// <summary>
    /// One slot, so each request and its reply finish on the shared stream before the next request
    /// is written. Without it, replies could be read by the wrong caller.
    /// </summary>
    private readonly SemaphoreSlim _sendLock = new(1, 1);
    /// <summary>
    /// SimTimeUtc uses it to turn the sim's local time at the aircraft position into UTC.
    /// </summary>
    private readonly XPlaneTimeZoneResolver _timeZoneResolver = new();
    /// <summary>
    /// Set by SetRuntimeConnectionAddress. Connect falls back to it when called without an address.
    /// </summary>
    private string _address = "";
    /// <summary>
    /// Null until Connect succeeds, and null again after Stop. SendReceiveAsync and
    /// WaitForReadyAsync treat null as not connected.
    /// </summary>
    private TcpClient? _tcpClient;

    // An explicit static constructor fills the groups before the first instance exists, not at first field use.
    static XPlaneClientBase() { }

    public XPlaneClientBase(CancellationToken token) : base(token) { }

    /// <summary>
    /// Returns the instance the group holds for that address after the add, not the argument. The
    /// field then refers to the same object that ParseGroupResponse updates.
    /// </summary>
    private static DRef Add(string group, DRef dref)
    {
        DRefGroup.AddToGroup(group, dref);
        return DRefGroup.Groups[group][dref.Address];
    }

    public void SetRuntimeConnectionAddress(string address) => _address = address;

    public override void Dispose() => Stop();

    protected override async Task<bool> Connect(string address = "")
    {
        // Any earlier connection is closed first, so a reconnect never leaves two sockets open.
        Stop();
        // An explicit address wins. A blank one falls back to the stored runtime address, and
        // ParseAddress then falls back to localhost.
        var (host, port) = ParseAddress(string.IsNullOrWhiteSpace(address) ? _address : address);
        // NoDelay sends each small framed request at once instead of letting Nagle's algorithm
        // hold it back.
        var client = new TcpClient { NoDelay = true };
        try
        {
            // Linked to the parent token so that client shutdown also ends the attempt, while
            // CancelAfter caps it at 10 seconds.
            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(_parentToken);
            timeout.CancelAfter(TimeSpan.FromSeconds(10));
            await client.ConnectAsync(host, port, timeout.Token);
        }
        catch (Exception ex) when (ex is SocketException or OperationCanceledException)
        {
            // A refused or timed-out connection gives false rather than an exception. Other
            // exception types are not caught here.
            Log.Warning("Could not connect to the X-Plane plugin at {Host}:{Port}: {Error}", host, port, ex.Message);
            client.Dispose();
            return false;
        }

        // Stored only after ConnectAsync succeeds, so a failed attempt leaves _tcpClient null,
        // since Stop already cleared it.
        _tcpClient = client;
        return true;
    }

    /// <summary>
    /// Splits at the last colon. "simpc:53000" gives ("simpc", 53000), "simpc" gives ("simpc",
    /// 52000), and "simpc:abc" keeps the whole text as the host with port 52000.
    /// </summary>
    private static (string Host, int Port) ParseAddress(string address)
    {
        if (string.IsNullOrWhiteSpace(address))
            return ("localhost", DefaultPort);
        var colon = address.LastIndexOf(':');
        // The colon must come after position 0, so ":53000" is treated as a host name with the
        // default port.
        return colon > 0 && int.TryParse(address[(colon + 1)..], out var port)
            ? (address[..colon].Trim(), port)
            : (address.Trim(), DefaultPort);
    }

    protected override void Stop()
    {
        // Later requests throw SimClientNotConnectedError until Connect runs again.
        _tcpClient?.Dispose();
        _tcpClient = null;
    }

    /// <summary>
    /// The send-and-receive delegate handed to the commands: one framed request, then its framed reply.
    /// </summary>
    private async Task<AcarsPluginResponse> SendReceiveAsync(AcarsPluginRequest request, CancellationToken ct)
    {
        // WaitAsync sits outside the try, so a wait cancelled by ct never reaches the finally and
        // never releases a slot it did not take.
        await _sendLock.WaitAsync(ct);
        try
        {
            var stream = _tcpClient?.GetStream() ?? throw new SimClientNotConnectedError("X-Plane is not connected.");
            // A request without an id gets a new ULID string. One that already has an id keeps it.
            request.RequestId ??= Ulid.NewUlid().ToString();
            // Reserves 4 bytes for the length prefix ahead of the largest size the serializer
            // could need for this request.
            var buffer = new byte[4 + AcarsPluginRequest.Serializer.GetMaxSize(request)];
            var length = AcarsPluginRequest.Serializer.Write(buffer.AsSpan(4), request);
            // Write returns the bytes it actually used, and that count goes in the prefix. For
            // example, a 120-byte message is sent as 78 00 00 00 followed by those 120 bytes.
            BinaryPrimitives.WriteInt32LittleEndian(buffer, length);
            await stream.WriteAsync(buffer.AsMemory(0, 4 + length), ct);

            var header = new byte[4];
            // Waits until all 4 prefix bytes arrive. If the stream ends first, ReadExactlyAsync
            // throws EndOfStreamException, which is an IOException and is handled below.
            await stream.ReadExactlyAsync(header, ct);
            // The plugin's prefix sets the size of the reply buffer read next.
            var reply = new byte[BinaryPrimitives.ReadInt32LittleEndian(header)];
            await stream.ReadExactlyAsync(reply, ct);
            return AcarsPluginResponse.Serializer.Parse(new ArrayInputBuffer(reply));
        }
        catch (IOException ex)
        {
            // Drops the broken connection so that later calls fail at once with not connected.
            Stop();
            throw new SimClientNotConnectedError("Lost the connection to the X-Plane plugin.", ex);
        }
        finally
        {
            // Released on success, error or cancellation after the wait, so the next request can
            // proceed.
            _sendLock.Release();
        }
    }

    /// <summary>
    /// The command sends through SendReceiveAsync and reports its result through its own Task,
    /// which is awaited once ExecuteAsync completes.
    /// </summary>
    private async Task<T> RunAsync<T>(XPlaneCommand<T> command, CancellationToken ct)
    {
        await command.ExecuteAsync(SendReceiveAsync, ct);
        return await command.Task;
    }

    /// <summary>
    /// Asks the plugin for its version; an older plugin than required is a compatibility error.
    /// </summary>
    protected override async Task<bool> SimModuleInstalled(Version requiredVersion)
    {
        // Sent with the parent token rather than a caller's, so only client shutdown cancels this
        // check.
        var response = await SendReceiveAsync(new AcarsPluginRequest { Type = RequestType.Version }, _parentToken);
        // The top-level version field wins. The VersionResponse inside Data is used only when that
        // field is null.
        var version = response.Version ?? response.Data?.VersionResponse.Version;
        // Missing or unparsable text fails TryParse and counts as out of date. With required
        // 1.4.0, "1.3.9" throws and "1.4.0" passes, so the method never returns false.
        if (!Version.TryParse(version, out var installed) || installed < requiredVersion)
            throw new SimClientCompatibilityError(
                $"The X-Plane plugin version {version} is out of date, minimum {requiredVersion} is required, please update it");
        return true;
    }

    /// <summary>
    /// The plugin runs only while X-Plane has a flight loaded, so a connected plugin is ready.
    /// </summary>
    public override Task WaitForReadyAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // Checks the socket's Connected flag only and sends nothing to the plugin.
        if (_tcpClient is not { Connected: true })
            throw new SimClientNotConnectedError("X-Plane is not connected.");
        return Task.CompletedTask;
    }

    public override Task<AcarsStartRequest> GetStartupStateAsync(CancellationToken cancellationToken) =>
        RunAsync(new StartRequestCommand(this), cancellationToken);

    /// <summary>
    /// The aircraft config's addresses are datarefs; they are read with the "D" group.
    /// </summary>
    public override async Task RegisterDataStreamsAsync(AircraftConfig.AircraftConfig aircraftConfig,
        CancellationToken cancellationToken)
    {
        // The config is stored first so that GetLastTelemetry can copy values into it after each
        // read.
        SetAircraftConfig(aircraftConfig);
        // Each config address joins group D. DRefGroup.Groups is static, so these entries are
        // shared by every instance of this class, and nothing here removes them.
        foreach (var (address, _) in aircraftConfig.GetAllAddresses())
            DRefGroup.AddToGroup("D", new DRef(address));
        await RunAsync(new RegisterDataStreamsCommand(), cancellationToken);
    }

    protected override async Task<AcarsDataRequest> GetLastTelemetry(CancellationToken token)
    {
        // Asks for group D by name and waits for the reply on the shared connection.
        var read = await SendReceiveAsync(new AcarsPluginRequest
        {
            Type = RequestType.Datarefs,
            Data = new RequestData(new DatarefRequest { Group = "D" })
        }, token);
        // Throws SimClientError when the reply carries no dataref values.
        ParseGroupResponse("D", read);

        // An address whose DRef never received a value is skipped. One that has a value gets the
        // latest value stored, which may come from an earlier read if this reply left it out.
        if (_aircraftConfig != null && DRefGroup.Groups.TryGetValue("D", out var drefs))
            foreach (var (address, _) in _aircraftConfig.GetAllAddresses())
                if (drefs.TryGetValue(address, out var dref) && dref.HasValue)
                    _aircraftConfig.SetValueForAddress(address, dref.Value);

        // Built from the D fields that ParseGroupResponse just updated.
        return BuildDataRequest();
    }

    /// <summary>
    /// Both paths perform a full read, so each data request costs one round trip to the plugin.
    /// </summary>
    protected override Task<AcarsDataRequest> CreateDataRequest(CancellationToken token) => GetLastTelemetry(token);

    protected override Task<Airport> GetAirportData(string icao, CancellationToken cancellationToken) =>
        RunAsync(new GetAirportDataCommand(icao), cancellationToken)!;

    /// <summary>
    /// The plugin finds the airport closest to the aircraft itself, so the location is not sent.
    /// </summary>
    protected override Task<Airport> FindClosestAirport(LatLonPoint location, CancellationToken cancellationToken) =>
        RunAsync(new FindClosestAirportCommand(), cancellationToken)!;

    protected override Task<Weather> GetCurrentWeather(CancellationToken cancellationToken) =>
        RunAsync(new WeatherCommand(this), cancellationToken);

    public override void SendEventToSim(SimEvent ev)
    {
        // Only Pause has a plugin request type. Every other event maps to Unknown and is dropped
        // without a message.
        var requestType = ev switch
        {
            SimEvent.Pause => RequestType.Pause,
            _ => RequestType.Unknown
        };
        if (requestType == RequestType.Unknown)
            return;

        // Not awaited, so the call returns at once. A failure is only logged, by the continuation
        // that runs when the task faults.
        RunAsync(new SendEventCommand(requestType), _parentToken)
            .ContinueWith(t => Log.Warning(t.Exception, "Sending {Event} to X-Plane failed", ev),
                TaskContinuationOptions.OnlyOnFaulted);
    }

    /// <summary>
    /// Stores the values of a read reply in the group's datarefs; names the group does not hold are skipped.
    /// </summary>
    public void ParseGroupResponse(string group, AcarsPluginResponse response)
    {
        // A null Data also fails this check, because null?.Kind is not DataRefResponse.
        if (response.Data?.Kind != ResponseData.ItemKind.DataRefResponse)
            throw new SimClientError($"X-Plane sent no dataref values for group {group}");
        // An unknown group name is not an error, and the reply is ignored.
        if (!DRefGroup.Groups.TryGetValue(group, out var drefs))
            return;

        foreach (var value in response.Data.Value.DataRefResponse.Datarefs ?? [])
        {
            // Values named for addresses the group does not hold are skipped silently.
            if (value.Name is null || !drefs.TryGetValue(value.Name, out var dref))
                continue;
            switch (value.Type)
            {
                case DataType.String:
                    // A missing string becomes empty and a missing array becomes an empty array,
                    // so a DRef is never given null.
                    dref.SetValue(value.ValString ?? "");
                    break;
                case DataType.FloatArray or DataType.IntArray:
                    dref.SetValue(value.ValNumberArray?.ToArray() ?? []);
                    break;
                default:
                    // Every other data type is stored from the single ValNumber.
                    dref.SetValue(value.ValNumber);
                    break;
            }
        }
    }

    /// <summary>
    /// Sends no request. It reads only the S fields, so a caller must parse a group S reply first.
    /// </summary>
    public AcarsStartRequest BuildStartRequest()
    {
        // An empty engine-type array gives 0 through FirstOrDefault, which maps to Piston.
        return new AcarsStartRequest
        {
            SimType = SimType.Xplane,
            DateTimeSystem = DateTime.UtcNow,
            DateTime = SimTimeUtc(SLat, SLon, SDays, SLocalTime, SZuluTime),
            Title = STitle.AsString,
            AircraftIcao = SIcao.AsString,
            ConfigFile = SConfig.AsString,
            SimVersion = SVersion.AsInt.ToString(),
            Latitude = new Latitude(SLat.AsDouble, true),
            Longitude = new Longitude(SLon.AsDouble, true),
            Heading = GeometryUtils.NormalizeHeading(SHeading.AsDouble),
            HeadingMagnetic = GeometryUtils.NormalizeHeading(SHeadingMag.AsDouble),
            OnGround = SOnGround.AsBool,
            ParkBrake = SParkBrake.AsBool,
            Paused = SPaused.AsBool,
            EngineType = FromXpEngineType(SEngineType.AsIntArray.FirstOrDefault()),
            EngineCount = SEngineCount.AsInt,
            FlapsCount = SFlapDetents.AsInt,
            GearRetractable = SGearRetract.AsBool
        };
    }

    /// <summary>
    /// Sends no request. It reads only the D fields from the last ParseGroupResponse for group D.
    /// </summary>
    private AcarsDataRequest BuildDataRequest()
    {
        // The engine count also trims the per-engine arrays. With 2 engines and an 8-slot N2
        // array, only the first 2 values are sent.
        var engineCount = DEngineCount.AsInt;
        // X-Plane weights are in kilograms. ZeroFuelWeight is total minus fuel, so 60000 kg minus
        // 12000 kg gives 48000 kg.
        var totalWeight = Mass.FromKilograms(DTotalWeight.AsDouble);
        var fuelWeight = Mass.FromKilograms(DFuelWeight.AsDouble);
        // GearUp is true only when the gear handle reads 0. Flaps is the ratio times the detent
        // count, rounded to even by Math.Round: 0.5 × 4 gives 2, 1.2 gives 1, and 2.5 gives 2.
        return new AcarsDataRequest
        {
            IsFilled = true,
            DateTimeSystem = DateTime.UtcNow,
            DateTime = SimTimeUtc(DLat, DLon, DDays, DLocalTime, DZuluTime),
            Paused = DPaused.AsBool,
            Replay = DReplay.AsBool,
            Latitude = DLat.AsDouble,
            Longitude = DLon.AsDouble,
            OnGround = DOnGround.AsBool,
            Pitch = DPitch.AsDouble,
            Bank = DBank.AsDouble,
            Heading = GeometryUtils.NormalizeHeading(DHeading.AsDouble),
            HeadingMagnetic = GeometryUtils.NormalizeHeading(DHeadingMag.AsDouble),
            MagVar = DMagVar.AsDouble,
            GroundAltitude = Length.FromMeters(DAgl.AsDouble),
            PlaneAltitude = Length.FromMeters(DElevation.AsDouble),
            GroundSpeed = Speed.FromMetersPerSecond(DGroundSpeed.AsDouble),
            SimGroundSpeed = Speed.FromMetersPerSecond(DGroundSpeed.AsDouble),
            IndicatedAirspeed = Speed.FromKnots(DIas.AsDouble),
            VerticalSpeed = Speed.FromFeetPerMinute(DVerticalSpeed.AsDouble),
            GForce = DGForce.AsDouble,
            GForceTouchDown = DGForce.AsDouble,
            ParkBrake = DParkBrake.AsBool,
            GearUp = DGearHandle.AsInt == 0,
            Flaps = (int)Math.Round(DFlapRatio.AsDouble * DFlapDetents.AsInt),
            SimRate = DSimRate.AsDouble,
            TotalWeight = totalWeight,
            FuelQuantity = fuelWeight,
            EmptyWeight = Mass.FromKilograms(DEmptyWeight.AsDouble),
            ZeroFuelWeight = totalWeight - fuelWeight,
            EngineType = FromXpEngineType(DEngineType.AsIntArray.FirstOrDefault()),
            EngineCount = (short)engineCount,
            EngineN2Percent = DEngineN2.AsDoubleArray.Take(engineCount).Select(x => (float)x).ToArray(),
            EngineFuelFlow = DFuelFlow.AsDoubleArray.Take(engineCount).Select(x => MassFlow.FromKilogramsPerSecond(x)).ToArray(),
            TransponderCode = (uint)DTransponder.AsInt
        };
    }

    /// <summary>
    /// Sends no request. It reads only the W fields as last parsed.
    /// </summary>
    public Weather BuildWeather()
    {
        // With rain at 0 the result is no precipitation. At 0.2 it is light rain, at 0.45 moderate
        // and at 0.6 or more heavy.
        var rain = WRain.AsDouble;
        return new Weather
        {
            WindDirection = Angle.FromDegrees(WWindDirection.AsDouble),
            WindSpeed = Speed.FromKnots(WWindSpeed.AsDouble),
            Temperature = Temperature.FromDegreesCelsius(WTemperature.AsDouble),
            Dewpoint = Temperature.FromDegreesCelsius(WDewpoint.AsDouble),
            BarometricPressure = Pressure.FromInchesOfMercury(WBarometer.AsDouble),
            SeaLevelPressure = Pressure.FromInchesOfMercury(WBarometerSeaLevel.AsDouble),
            Visibility = Length.FromMeters(WVisibility.AsDouble),
            PrecipitationType = rain > 0 ? PrecipitationType.Rain : PrecipitationType.None,
            PrecipitationIntensity = rain <= 0 ? PrecipitationIntensity.None
                : rain < 0.3 ? PrecipitationIntensity.Light
                : rain < 0.6 ? PrecipitationIntensity.Moderate
                : PrecipitationIntensity.Heavy
        };
    }

    /// <summary>
    /// X-Plane gives the local day of the year and local and zulu seconds of the day, no year: the
    /// current year is taken, the date comes from the local time in the zone of the position.
    /// </summary>
    private DateTime SimTimeUtc(DRef lat, DRef lon, DRef days, DRef localTime, DRef zuluTime)
    {
        // With days 31 and a local time of 3600 seconds, local is February 1, 01:00 of the current
        // UTC year.
        var local = new DateTime(DateTime.UtcNow.Year, 1, 1).AddDays(days.AsInt).AddSeconds(localTime.AsDouble);
        // The zulu seconds are truncated to whole seconds before the resolver combines them with
        // the position and the local time.
        return _timeZoneResolver.ConvertLocalToUtc(lat.AsDouble, lon.AsDouble, local, (int)zuluTime.AsDouble);
    }

    /// <summary>
    /// acf_en_type: 0/1 reciprocating, 2/8 turboprop, 3 electric, 4/5 jet, 6/7 rocket.
    /// </summary>
    private static EngineType FromXpEngineType(int type) => type switch
    {
        0 or 1 => EngineType.Piston,
        2 or 8 => EngineType.Turboprop,
        4 or 5 => EngineType.Jet,
        6 or 7 => EngineType.Rocket,
        _ => EngineType.None
    };

    /// <summary>
    /// Plugin airports carry apt.dat units: elevation in feet, runway and helipad sizes and
    /// threshold offsets in metres, headings true.
    /// </summary>
    public static Airport FromXpAirport(Acars.Models.SimClient.Messages.Airport xpAirport)
    {
        // Elevation is read as feet, and a null name becomes empty.
        var airport = new Airport
        {
            ICAO = xpAirport.Identifier,
            Name = xpAirport.Name ?? "",
            Altitude = Length.FromFeet(xpAirport.Elevation)
        };
        // The airport location is set before any child part is built.
        airport.SetLocation(xpAirport.Latitude, xpAirport.Longitude);

        foreach (var rwy in xpAirport.Runways ?? [])
        {
            // The plugin's runway position is used as the start point.
            var start = new LatLonPoint(rwy.Latitude, rwy.Longitude);
            // ThresholdLocation moves the start along the runway heading by the threshold offset.
            // 300 m at heading 90 gives a point 300 m east of the start, and 0 m leaves it at the
            // start.
            var runway = new Runway
            {
                Airport = airport,
                ICAO = airport.ICAO,
                RunwayID = ParseRunwayId(rwy.Name),
                Length = Length.FromMeters(rwy.Length),
                Width = Length.FromMeters(rwy.Width),
                HeadingMagnetic = rwy.Heading,
                Surface = FromXpSurface(rwy.Surface),
                StartLocation = start,
                ThresholdOffset = Length.FromMeters(rwy.Threshold),
                ThresholdLocation = start.OffsetBy(rwy.Heading, Length.FromMeters(rwy.Threshold))
            };
            // Each runway gets its location before CreateBounds and is added only after its bounds
            // exist. Gates and helipads follow the same order.
            runway.SetLocation(start);
            runway.CreateBounds();
            airport.Runways.Add(runway);
        }

        foreach (var gate in xpAirport.Gates ?? [])
        {
            // Width code D gives a 26 m radius, and a missing or unknown code gives 18 m, the same
            // as C. Gate types other than gate, hangar and tie-down become None.
            var g = new Gate
            {
                Airport = airport,
                ICAO = airport.ICAO,
                Name = gate.Name ?? "",
                HeadingTrue = gate.Heading,
                // Half the largest wingspan of the ICAO width code.
                Radius = Length.FromMeters(gate.IcaoWidthCode switch
                {
                    "A" => 7.5, "B" => 12, "C" => 18, "D" => 26, "E" => 32.5, "F" => 40, _ => 18
                }),
                Type = gate.Type switch
                {
                    "gate" => GateType.Gate_Medium,
                    "hangar" => GateType.Dock_GA,
                    "tie_down" or "tie-down" => GateType.Ramp_GA,
                    _ => GateType.None
                }
            };
            g.SetLocation(gate.Latitude, gate.Longitude);
            g.CreateBounds();
            airport.Gates.Add(g);
        }

        foreach (var heli in xpAirport.Helipads ?? [])
        {
            // Every helipad gets type H, whatever the plugin sends, and the shoulder field is not
            // used.
            var helipad = new Helipad
            {
                Airport = airport,
                ICAO = airport.ICAO,
                Name = heli.Designator ?? "",
                HeadingTrue = heli.Heading,
                Length = Length.FromMeters(heli.Length),
                Width = Length.FromMeters(heli.Width),
                Surface = FromXpSurface(heli.Surface),
                Type = HelipadType.H
            };
            helipad.SetLocation(heli.Latitude, heli.Longitude);
            helipad.CreateBounds();
            airport.Helipads.Add(helipad);
        }

        // Airport bounds are built last, after all runways, gates and helipads are in place.
        airport.CreateBounds();
        return airport;
    }

    /// <summary>
    /// "09L" gives number 9, Left.
    /// </summary>
    private static RunwayId ParseRunwayId(string? name)
    {
        // A null name becomes empty, giving number 0 and no designator. "36" gives 36 with None.
        // "H1" has no leading digits, so it gives 0 and None. "09 L" keeps the space in its suffix
        // and gets None, a lowercase "l" gets None, and a number above 255 fails byte.TryParse and
        // becomes 0.
        name = name?.Trim() ?? "";
        var digits = new string(name.TakeWhile(char.IsDigit).ToArray());
        return new RunwayId
        {
            Number = byte.TryParse(digits, out var number) ? number : (byte)0,
            Designator = name[digits.Length..] switch
            {
                "L" => RunwayDesignator.Left,
                "R" => RunwayDesignator.Right,
                "C" => RunwayDesignator.Center,
                "W" => RunwayDesignator.Water,
                _ => RunwayDesignator.None
            }
        };
    }

    /// <summary>
    /// apt.dat surface codes: 1 asphalt, 2 concrete, 3 grass, 4 dirt, 5 gravel, 13 water, 14 snow.
    /// </summary>
    private static Surface FromXpSurface(int surface) => surface switch
    {
        1 => Surface.Asphalt,
        2 => Surface.Concrete,
        3 => Surface.Grass,
        4 => Surface.Dirt,
        5 => Surface.Gravel,
        13 => Surface.Water,
        14 => Surface.Snow,
        _ => Surface.Asphalt
    };
}
