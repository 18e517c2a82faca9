/*
 * Connects to a flight simulator through the FSUIPC library on one dedicated background thread,
 * and turns its raw offsets into telemetry, startup-state and airport objects. Connect starts that
 * thread. The thread opens the link, maps the detected simulator and prepares the airports
 * database, then loops: it drains a bounded command channel and polls every 100 ms. Until
 * RegisterDataStreamsAsync finishes, polling reads only the Start offset group to track sim
 * readiness. After that it reads the Data group, updates aircraft-config features and stores the
 * latest AcarsDataRequest under a lock. The async lookups reach FSUIPC by queueing commands that
 * the thread runs, and Stop cancels the loop, completes the channel and waits up to two seconds
 * for the thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using Acars.Configuration;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Contracts;
using Acars.SimClient.Enums;
using Acars.SimClient.Utils;
using Acars.SimClient.Windows.FsuipcClient.Commands;
using FSUIPC;
using Nuke.Common.IO;
using Serilog;
using UnitsNet;
using ZLinq;
using UnitConverter = Acars.SimClient.Utils.UnitConverter;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.GeoUtils.Units;
using Length = UnitsNet.Length;
using Speed = UnitsNet.Speed;

namespace Acars.SimClient.Windows.FsuipcClient;

// FSUIPC Offset Types:
// Use byte for bytes, unsigned char
// Use short for short, signed short
// Use ushort for unsigned short
// Use int for int, signed int, long
// Use uint for unsigned int, unsigned long
// Use float for floats
// Use double for doubles

public class FsuipcClientBase : Acars.SimClient.Clients.SimClientBase
{
    /// <summary>
    /// One full turn is 2^32 raw units, so ValueToDegrees maps 1073741824 to 90.0 and 2147483648 to
    /// 180.0.
    /// </summary>
    private const long _degreeDenominator = 0x100000000;

    /// <summary>
    /// A new channel is made by each Connect. Any thread may write to it, but only the FSUIPC
    /// thread reads and runs the commands. Stop sets it to null, which also makes Connected false.
    /// </summary>
    private Channel<IFsuipcCommand>? _commandChannel;

    /// <summary>
    /// Per-connection token. Stop cancels it to end the thread loop, and GetStartupStateAsync links
    /// it into its wait.
    /// </summary>
    private CancellationTokenSource? _connectionCts;

    /// <summary>
    /// Set by the thread once the link is open. It is used for the detection log and for
    /// SimVersion, which becomes an empty string while this is null.
    /// </summary>
    private FsVersion? _fsVersion;

    /// <summary>
    /// Latest ready telemetry sample. It is null before the first ready poll, while the sim reports
    /// not ready, and after the thread exits.
    /// </summary>
    private AcarsDataRequest? _latestData;

    /// <summary>
    /// Guards _latestData between the FSUIPC thread, which writes it, and GetLastTelemetry callers,
    /// which read it.
    /// </summary>
    private readonly Lock _dataUpdateLock = new();

    /// <summary>
    /// Both polling paths write this, so a readiness change is logged once even when polling moves
    /// from the Start group to the Data group. Stop resets it.
    /// </summary>
    private bool _previousSimReady;

    /// <summary>
    /// The thread sets this to true once connected and the airport database is ready, or to an
    /// exception when opening or sim detection fails. Connect awaits it.
    /// </summary>
    private TaskCompletionSource<bool>? _readyTcs;

    /// <summary>
    /// Holds the constructor value only until the thread replaces it with the detected simulator.
    /// It selects Fs9 date and fuel handling and the airport database folder.
    /// </summary>
    private SimType _simType;

    /// <summary>
    /// Only the Start-group poll writes this. WaitForReadyAsync reads it from other threads, hence
    /// volatile.
    /// </summary>
    private volatile bool _startGroupReady;

    /// <summary>
    /// Stays false until the registration command has run on the thread, and decides which group
    /// PollTelemetry reads. The _ad offsets are null until then.
    /// </summary>
    private volatile bool _telemetryPollingEnabled;

    /// <summary>
    /// Background thread, so it does not keep the process alive.
    /// </summary>
    private Thread? _thread;

    public FsuipcClientBase(SimType simType, CancellationToken parentToken) : base(parentToken)
    {
        // Provisional; FsuipcThreadLoop overwrites it with the simulator it detects.
        _simType = simType;
        // Lets offset groups be processed off their creating thread. The _as offsets are built by
        // field initialisers on the constructing thread but processed on the FSUIPC thread.
        FSUIPCConnection.GroupsIsolatedToThread = false;
    }

    /// <summary>
    /// True only while a channel exists and the thread is alive. It is false as soon as Stop nulls
    /// them, even if the thread is still finishing.
    /// </summary>
    public bool Connected => _commandChannel is not null && _thread is { IsAlive: true };
    internal bool IsTelemetryPollingEnabled => _telemetryPollingEnabled;

    /// <summary>
    /// Same rule as IsStartRequestReady: (0,0) gives true, while (1,0) or (0,1) gives false.
    /// </summary>
    internal static bool ProbeStartGroupReadyState(byte readyToFly, byte inMenu)
    {
        // readyToFly=1 means the aircraft is still warming up / in a pre-flight
        // spawn state. inMenu=1 means the sim main menu is open. Both counters
        // live in the 'Start' group so that they are refreshed via Process('Start')
        // from a cheap pre-warmup context (before RegisterDataStreams runs).
        return readyToFly == 0 && inMenu == 0;
    }

    /// <summary>
    /// Disposal only stops the connection; Stop can run again without harm because every step
    /// checks for null or liveness.
    /// </summary>
    public override void Dispose()
    {
        Stop();
    }

    private static double ValueToDegrees(double value)
    {
        // Rounded to two decimals; a signed raw value of -1073741824 gives -90.0.
        return Math.Round(value * 360.0 / _degreeDenominator, 2);
    }

    private static double ValueToMagneticVariation(double value)
    {
        // One turn is 65536 units: 16384 gives 90.0, and -182 gives -1.0 after rounding.
        return Math.Round(value * 360.0 / 65536, 2);
    }

    protected override Task<bool> SimModuleInstalled(Version requiredVersion)
    {
        // Reports the module as installed for any required version.
        return Task.FromResult(true);
    }

    protected override async Task<bool> Connect(string address = "")
    {
        // A second Connect while the thread runs returns true and keeps the existing channel and
        // completion source.
        if (_thread is { IsAlive: true })
            return true;

        _connectionCts = CreateConnectionCts();
        _startGroupReady = false;
        // Both flags start false, so a new connection begins in Start-group polling mode.
        _telemetryPollingEnabled = false;

        // Capacity 16. WriteAsync waits when the channel is full, while TryWrite in
        // EnqueueFireAndForget fails instead.
        _commandChannel = Channel.CreateBounded<IFsuipcCommand>(new BoundedChannelOptions(16)
        {
            FullMode = BoundedChannelFullMode.Wait,
            SingleReader = true,
            SingleWriter = false
        });

        // Continuations run asynchronously, so Connect's code after the await does not run inline
        // on the FSUIPC thread when that thread calls TrySetResult.
        _readyTcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        _thread = new Thread(FsuipcThreadLoop)
        {
            IsBackground = true,
            Name = "FSUIPC"
        };

        _thread.Start();

        try
        {
            // The catch takes the TimeoutException after 10 s or any exception the thread set. If
            // the thread returns on cancellation before TrySetResult, only the timeout ends this
            // wait.
            return await _readyTcs.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }
        catch
        {
            // Tears down the thread and channel so the next Connect starts from scratch.
            Stop();
            return false;
        }
    }

    public override async Task WaitForReadyAsync(CancellationToken cancellationToken)
    {
        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Throws once the thread has died, Stop has run, or the connection token is cancelled,
            // instead of waiting forever.
            if (!Connected || _connectionCts is null || _connectionCts.IsCancellationRequested)
                throw new SimClientNotConnectedError("FSUIPC is not connected.");

            if (_startGroupReady)
                return;

            // Rechecks every 100 ms; the flag itself is refreshed by the FSUIPC thread's 100 ms
            // poll.
            await Task.Delay(TimeSpan.FromMilliseconds(100), cancellationToken);
        }
    }


    private void FsuipcThreadLoop()
    {
        try
        {
            // Captured once; Stop cancels it to end the loop below.
            var token = _connectionCts!.Token;

            // Every FSUIPC call for this connection happens on this thread from here on.
            FSUIPCConnection.Open(FlightSim.Any);

            if (!FSUIPCConnection.IsOpen)
            {
                // Faults Connect's wait, which then calls Stop and returns false.
                _readyTcs?.TrySetException(new SimClientError("Could not open client connection"));
                return;
            }

            _fsVersion = FSUIPCConnection.FlightSimVersionConnected;

            // FS9, FSX and both P3D variants are accepted. Any other simulator throws, which the
            // general catch turns into a faulted Connect and a Disconnected event.
            _simType = _fsVersion.Value.Simulator switch
            {
                FlightSim.FSX => SimType.Fsx,
                FlightSim.FS2K4 => SimType.Fs9,
                FlightSim.P3D => SimType.Prepar3D,
                FlightSim.P3D64 => SimType.Prepar3D,
                _ => throw new SimClientError($"Invalid sim type for FSUIPC: {_fsVersion}")
            };

            Log.Information("Detected sim {sim}", _fsVersion.ToString());

            // Blocks this thread until the database is checked. No commands are served meanwhile,
            // and the time counts against Connect's 10-second wait.
            CheckAirportDatabase().GetAwaiter().GetResult();

            // If Stop ran during database preparation, the thread exits without settling the
            // completion source.
            if (token.IsCancellationRequested)
                return;

            // Connect resolves true before the first poll, and the Connected event follows.
            _readyTcs?.TrySetResult(true);
            PublishSimClientEventAsync(new SimClientEvent(SimClientEventKind.Connected));

            var stopwatch = Stopwatch.StartNew();

            while (!token.IsCancellationRequested)
            {
                // Drains every queued command before polling. A throwing command is logged and the
                // loop keeps going.
                while (_commandChannel!.Reader.TryRead(out var command))
                    try
                    {
                        command.Execute();
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "FSUIPC command failed");
                    }

                // Polls at most every 100 ms. The 10 ms sleep keeps command latency near 10 ms
                // plus any poll in progress.
                if (stopwatch.ElapsedMilliseconds >= 100)
                {
                    PollTelemetry();
                    stopwatch.Restart();
                }

                Thread.Sleep(10);
            }
        }
        catch (FSUIPCException ex)
        {
            // Setting the exception has no effect if Connect already got true. The Disconnected
            // event is published in both error paths.
            Log.Error(ex, "FSUIPC connection error: {Message}", ex.Message);
            _readyTcs?.TrySetException(new SimClientError(ex.Message));
            HandleThreadDisconnect();
        }
        catch (OperationCanceledException)
        {
            // expected shutdown path
        }
        catch (Exception ex)
        {
            Log.Error(ex, "FSUIPC thread exception: {Message}", ex.Message);

            _readyTcs?.TrySetException(ex);
            HandleThreadDisconnect();
        }
        finally
        {
            while (_commandChannel?.Reader.TryRead(out var cmd) == true) cmd.Cancel();

            // Commands still queued have been cancelled above before the link closes. Close errors
            // are only logged, so the snapshot is still cleared.
            try
            {
                FSUIPCConnection.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error closing FSUIPC connection");
            }

            lock (_dataUpdateLock)
            {
                // Clears the last sample so no telemetry from the closed link survives.
                _latestData = null;
            }

            Log.Debug("FSUIPC background thread exited");
        }
    }

    private void PollStartGroupReadyState()
    {
        // Refreshes only the Start group, which is the only group that exists before registration.
        FSUIPCConnection.Process(SimGroups.Start);

        var isReady = ProbeStartGroupReadyState(_asReadyToFly.Value, _asInMenu.Value);
        // This is the only place _startGroupReady is written; once telemetry polling is on, it
        // keeps its last value.
        _startGroupReady = isReady;

        var wasReady = _previousSimReady;
        _previousSimReady = isReady;

        // Logs transitions only, not every poll.
        if (isReady == wasReady)
            return;

        Log.Information("FSUIPC sim ready state: {IsReady}", isReady);
    }

    private void PollTelemetry()
    {
        // Before registration the _ad offsets are null, so only the Start group can be read.
        if (!_telemetryPollingEnabled)
        {
            PollStartGroupReadyState();
            return;
        }

        // Reads every Data offset, including the feature offsets that RegisterFeatureOffsets
        // placed in this group.
        FSUIPCConnection.Process(SimGroups.Data);

        // Feature values are pushed even when the readiness check below drops the sample.
        UpdateFeatures();

        // Uses the Data-group copies of the readiness bytes, so the Start group need not be
        // processed here.
        var readyToFly = ProbeStartGroupReadyState(_adReadyToFly.Value, _adInMenu.Value);
        if (readyToFly != _previousSimReady)
        {
            _previousSimReady = readyToFly;
            Log.Information("FSUIPC sim ready state: {IsReady}", readyToFly);
        }

        if (!readyToFly)
        {
            // While the sim is in its menu or not ready to fly, callers get null telemetry instead
            // of a stale sample.
            lock (_dataUpdateLock)
            {
                _latestData = null;
            }

            return;
        }

        // True heading uses the 2^32-per-turn scale, and magnetic variation uses the 65536 scale.
        var heading = GeometryUtils.NormalizeHeading(ValueToDegrees(_adHeading.Value));
        var magvar = ValueToMagneticVariation(_adMagVar.Value);
        // Magnetic heading is true heading minus the scaled variation, normalised again since the
        // difference can leave 0 to 360.
        var headingMag = GeometryUtils.NormalizeHeading(heading - magvar);

        // Raw scales traced: SimRate 512/256 = 2.0; IAS 256/128 = 2 kt; ground speed 65536/65536 =
        // 1 m/s, stored in both speed fields; G 624/624 = 1.0; vertical speed 256 gives
        // 256*60*3.2808/256 ≈ 196.8 ft/min, 3.2808 turning metres into feet as in both altitudes.
        // Pitch is sign-flipped. ParkBrake needs exactly 32767, GearUp means a raw 0, and Paused
        // is also set while the menu byte is non-zero.
        var data = new AcarsDataRequest
        {
            IsFilled = true,
            DateTimeSystem = DateTime.UtcNow,
            OnGround = _adOnGround.Value == 1,
            ParkBrake = _adParkingBrake.Value == 32767,
            SimRate = _adSimRate.Value / 256.0,
            GearUp = _adGearUp.Value == 0,
            Paused = _adPaused.Value == 1 || _adInMenu.Value != 0,
            Replay = _adReplay.Value == 1,
            SlewActive = _adSlew.Value == 1,
            Latitude = _adLat.Value.DecimalDegrees,
            Longitude = _adLon.Value.DecimalDegrees,
            Heading = heading,
            HeadingMagnetic = headingMag,
            MagVar = magvar,
            Pitch = ValueToDegrees(_adPitch.Value) * -1,
            Bank = ValueToDegrees(_adBank.Value),
            GroundAltitude = Length.FromFeet(_adGroundAlt.Value / 65536.0 * 3.2808),
            PlaneAltitude = Length.FromFeet(_adPlaneAlt.Value * 3.2808),
            SimGroundSpeed = Speed.FromMetersPerSecond(_adGroundSpeed.Value / 65536.0),
            GroundSpeed = Speed.FromMetersPerSecond(_adGroundSpeed.Value / 65536.0),
            IndicatedAirspeed = Speed.FromKnots(_adIas.Value / 128.0),
            GForce = _adGForce.Value / 624.0,
            GForceTouchDown = _adGForceTouchdown.Value / 624.0,
            VerticalSpeed = Speed.FromFeetPerMinute(_adVertSpeed.Value * 60 * 3.2808 / 256),
            VerticalSpeedTouchdown = Speed.FromFeetPerMinute(_adVertSpeedTouchdown.Value * 60 * 3.2808 / 256)
        };

        // A detent size of zero leaves Flaps unset instead of dividing by zero; a current value of
        // 4096 with size 2048 gives 2.
        if (_adFlapDetentSize.Value > 0)
            data.Flaps = _adFlapCurrentDetent.Value / _adFlapDetentSize.Value;

        // Fs9 supplies a day-of-year count; the other sims supply month and day.
        if (_simType == SimType.Fs9)
            data.SetDateTimeElapsedDays(_adYear.Value, _adDaysFromYear.Value, _adHour.Value, _adMinute.Value, _adSecond.Value);
        else
            data.SetDateTime(_adYear.Value, _adMonth.Value, _adDay.Value, _adHour.Value, _adMinute.Value, _adSecond.Value); 

        // Folds a heading outside 0..360 back by one turn, e.g. -10 becomes 350.
        if (data.Heading < 0)
            data.Heading += 360;
        else if (data.Heading > 360)
            data.Heading -= 360;

        // On the ground the read ground altitude is replaced with zero.
        if (data.OnGround)
            data.GroundAltitude = Length.Zero;

        data.TotalWeight = Mass.FromPounds(_adAircraftWeight.Value);
        // The raw ZFW value is divided by 256 before it is taken as pounds.
        data.ZeroFuelWeight = Mass.FromPounds(_adAircraftZfw.Value / 256);
        // For Fs9, fuel is derived as total minus zero-fuel weight, e.g. 150000 - 120000 = 30000
        // lb; other sims read the fuel offset directly.
        data.FuelQuantity = _simType == SimType.Fs9 ? data.TotalWeight - data.ZeroFuelWeight : Mass.FromPounds(_adFuelWeight.Value);
        data.EngineType = (EngineType)_adEngineType.Value;
        data.EngineCount = _adEngCount.Value;

        // Arrays are sized by the reported engine count. A count of 0 gives empty arrays, and only
        // the first four slots are ever filled.
        data.EngineN2Percent = new float[data.EngineCount];
        data.EngineFuelFlow = new MassFlow[data.EngineCount];

        if (data.EngineCount >= 1)
        {
            // N2 raw 16384 gives 100.0 %.
            data.EngineN2Percent[0] = ConvertEngineToPercent(_adEng1N2.Value);
            data.EngineFuelFlow[0] = MassFlow.FromPoundsPerHour(_adEng1FuelFlow.Value);
        }

        if (data.EngineCount >= 2)
        {
            data.EngineN2Percent[1] = ConvertEngineToPercent(_adEng2N2.Value);
            data.EngineFuelFlow[1] = MassFlow.FromPoundsPerHour(_adEng2FuelFlow.Value);
        }

        if (data.EngineCount >= 3)
        {
            data.EngineN2Percent[2] = ConvertEngineToPercent(_adEng3N2.Value);
            data.EngineFuelFlow[2] = MassFlow.FromPoundsPerHour(_adEng3FuelFlow.Value);
        }

        if (data.EngineCount >= 4)
        {
            data.EngineN2Percent[3] = ConvertEngineToPercent(_adEng4N2.Value);
            data.EngineFuelFlow[3] = MassFlow.FromPoundsPerHour(_adEng4FuelFlow.Value);
        }

        data.TransponderCode = UnitConverter.BCD5ToInt(_adTransponderCode.Value);

        lock (_dataUpdateLock)
        {
            // Swaps in the whole new object under the lock, so readers see either the old or the
            // new sample.
            _latestData = data;
        }
    }

    private void HandleThreadDisconnect()
    {
        // Only publishes the event; flags and handles are reset by Stop.
        PublishSimClientEventAsync(new SimClientEvent(SimClientEventKind.Disconnected));
    }

    protected override Task<AcarsDataRequest?> GetLastTelemetry(CancellationToken token)
    {
        token.ThrowIfCancellationRequested();

        // Throws once the thread is gone or Stop ran, so callers can tell a disconnect from a
        // not-ready null.
        if (!Connected)
            throw new SimClientNotConnectedError("FSUIPC connection closed");

        lock (_dataUpdateLock)
        {
            // Hands out FastDeepClone of the stored sample, or null when there is no ready sample.
            return Task.FromResult(_latestData?.FastDeepClone());
        }
    }

    protected override void Stop()
    {
        // Readiness is cleared first, so WaitForReadyAsync and polling mode start over on the next
        // Connect.
        _telemetryPollingEnabled = false;
        _startGroupReady = false;
        _previousSimReady = false;

        // Cancelling ends the loop after the current command, poll or 10 ms sleep. Completing the
        // writer makes later WriteAsync calls throw and TryWrite return false.
        _connectionCts?.Cancel();
        _commandChannel?.Writer.TryComplete();

        if (_thread is { IsAlive: true })
        {
            Log.Verbose("Waiting for FSUIPC thread to exit");

            // After 2 s the thread is left running, but its reference is dropped below all the
            // same.
            if (!_thread.Join(TimeSpan.FromSeconds(2)))
                Log.Warning("FSUIPC thread did not exit within 2 seconds — abandoning");
        }

        // Disposed only after the join attempt, since the thread reads its token.
        _connectionCts?.Dispose();
        _connectionCts = null;

        _commandChannel = null;
        _thread = null;
    }

    /// <summary>
    /// Enqueues a typed command and waits for the result.
    /// </summary>
    private async Task<T> EnqueueCommandAsync<T>(FsuipcCommand<T> command, CancellationToken ct)
    {
        // Refuses early so callers get SimClientError instead of waiting on a channel nobody
        // reads.
        if (!Connected || _commandChannel is null)
            throw new SimClientError("FSUIPC not connected");
        
        // Waits for space when 16 commands are already queued, or until ct fires.
        await _commandChannel.Writer.WriteAsync(command, ct);
        // Waits on the command's own Task until it finishes or ct is cancelled.
        return await command.Task.WaitAsync(ct);
    }

    /// <summary>
    /// Enqueues a fire-and-forget command (e.g. SendEvent).
    /// No result is returned; the command must call SetResult(true) if it needs to signal completion.
    /// </summary>
    private void EnqueueFireAndForget(IFsuipcCommand command)
    {
        // TryWrite fails when the channel is full or completed; the command is then dropped and
        // only logged.
        if (_commandChannel is not null && _commandChannel.Writer.TryWrite(command))
            return;

        Log.Warning(
            "Failed to enqueue FSUIPC fire-and-forget command {CommandType} (ChannelAvailable={ChannelAvailable}, ThreadAlive={ThreadAlive}, ParentCanceled={ParentCanceled})",
            command.GetType().Name,
            _commandChannel is not null,
            _thread is { IsAlive: true },
            _connectionCts?.IsCancellationRequested ?? true);
    }



    private async Task CheckAirportDatabase()
    {
        // One database folder per simulator type, named by the lower-cased type name under
        // SceneryDbDirectory.
        var dbPath = Files.SceneryDbDirectory / _simType.ToStringFast().ToLowerInvariant();
        
        FSUIPCConnection.AirportsDatabase.DatabaseFolder = dbPath;
        FSUIPCConnection.AirportsDatabase.CheckStatus();

        var timer = new Stopwatch();
        
        // Rebuilds only when CheckStatus reports the database is out of date.
        if (FSUIPCConnection.AirportsDatabase.DatabaseUpToDate == false)
        {
            timer.Start();
            await FSUIPCConnection.AirportsDatabase.RebuildDatabaseAsync();
            timer.Stop();
            
            Log.Information("MakeRwys change detected, scanned airports in {elapsed}ms", timer.ElapsedMilliseconds);
        }

        // initialise airports database
        timer.Reset();
        // Times only the load step. When the database is already loaded, Load is skipped and the
        // logged time is near zero.
        timer.Start();

        if (!FSUIPCConnection.AirportsDatabase.IsLoaded)
            FSUIPCConnection.AirportsDatabase.Load();

        timer.Stop();
        Log.Information("Loaded airports in {elapsed}ms", timer.ElapsedMilliseconds);
    }

    protected override async Task<Airport?> GetAirportData(string icao, CancellationToken cancellationToken)
    {
        // Queued to the FSUIPC thread and awaited there.
        return await EnqueueCommandAsync(new GetAirportDataCommand(this, icao), cancellationToken);
    }

    internal Airport? GetAirportDataInternal(string icao)
    {
        // Loads the database on demand, blocking the calling thread until CheckAirportDatabase
        // finishes.
        if (!FSUIPCConnection.AirportsDatabase.IsLoaded)
            CheckAirportDatabase().GetAwaiter().GetResult();
        
        // Linear scan for an exact, case-sensitive ICAO match; the first hit wins and a miss
        // returns null.
        var fsApt = FSUIPCConnection.AirportsDatabase.Airports.FirstOrDefault(x => x.ICAO == icao);
        if (fsApt is null)
            return null;

        // All components are loaded first, so the conversion sees runways, gates and helipads.
        fsApt.LoadComponents(AirportComponents.All);
        return FromFsAirport(fsApt);
    }

    protected override async Task<Airport?> FindClosestAirport(LatLonPoint location, CancellationToken cancellationToken)
    {
        // Queued to the FSUIPC thread and awaited like GetAirportData.
        return await EnqueueCommandAsync(new FindClosestAirportCommand(this), cancellationToken);
    }

    internal Airport? FindClosestAirportInternal()
    {
        if (!FSUIPCConnection.AirportsDatabase.IsLoaded)
            CheckAirportDatabase().GetAwaiter().GetResult();

        FSUIPCConnection.AirportsDatabase.Airports.SetReferenceLocation();
        var airportLoc = FSUIPCConnection.AirportsDatabase.Airports.GetPlayerLocation();
        // Returns null when the player-location lookup yields no airport.
        if (airportLoc.Airport is null)
            return null;

        airportLoc.Airport.LoadComponents(AirportComponents.All);
        return FromFsAirport(airportLoc.Airport);
    }
    
    /// <summary>
    /// Maps a library airport to the app model. Each runway, gate and helipad points back to the
    /// new airport and takes the library airport's magnetic variation. Each child gets its location
    /// before CreateBounds, and the airport's own bounds are built only after all children are
    /// added.
    /// </summary>
    public static Airport FromFsAirport(FsAirport fsApt)
    {
        var airport = new Airport
        {
            ICAO = fsApt.ICAO,
            IATA = fsApt.ICAO,
            Name = fsApt.Name,
            Altitude = Length.FromFeet(fsApt.AltitudeFeet),
            MagVar = fsApt.MagVar,
            Country = fsApt.Country
        };

        airport.SetLocation(fsApt.Location.Latitude.DecimalDegrees, fsApt.Location.Longitude.DecimalDegrees);

        foreach (var rwy in fsApt.Runways)
        {
            var runway = new Runway
            {
                Airport = airport,
                RunwayID = FromFsRunwayId(rwy.ID),
                Length = Length.FromFeet(rwy.LengthFeet),
                HeadingMagnetic = rwy.HeadingMagnetic,
                MagVar = rwy.Airport.MagVar,
                Width = Length.FromFeet(rwy.WidthFeet),
                Surface = FromFsSurface(rwy.Surface),
                StartLocation = FromFsLatLonPoint(rwy.StartLocation),
                ThresholdLocation = FromFsLatLonPoint(rwy.ThresholdLocation),
                ThresholdOffset = Length.FromFeet(rwy.ThresholdOffsetFeet),
            };
            // A runway's location is its start point, not its threshold.
            runway.SetLocation(FromFsLatLonPoint(rwy.StartLocation));
            runway.CreateBounds();
            airport.Runways.Add(runway);
        }

        foreach (var gate in fsApt.Gates)
        {
            var g = new Gate
            {
                Airport = airport,
                Name = gate.Name,
                HeadingTrue = gate.HeadingTrue,
                MagVar = gate.Airport.MagVar,
                Radius = Length.FromFeet(gate.RadiusFeet),
                Type = FromFsGateType(gate.Type)
            };
            g.SetLocation(FromFsLatLonPoint(gate.Location));
            g.CreateBounds();
            airport.Gates.Add(g);
        }

        foreach (var heli in fsApt.Helipads)
        {
            var helipad = new Helipad
            {
                Airport = airport,
                ICAO = heli.ICAO,
                Name = heli.ID,
                HeadingTrue = heli.HeadingTrue,
                MagVar = heli.Airport.MagVar,
                Width = Length.FromFeet(heli.WidthFeet),
                Length = Length.FromFeet(heli.LengthFeet),
                Surface = FromFsSurface(heli.Surface),
                Type = FromFsHelipadType(heli.Type)
            };
            helipad.SetLocation(FromFsLatLonPoint(heli.Location));
            helipad.CreateBounds();
            
            airport.Helipads.Add(helipad);
        }

        airport.CreateBounds();
        return airport;
    }

    private static LatLonPoint FromFsLatLonPoint(FsLatLonPoint location)
    {
        return new LatLonPoint(
            location.Latitude.DecimalDegrees,
            location.Longitude.DecimalDegrees
        );
    }

    private static RunwayId FromFsRunwayId(FsRunwayID rwy)
    {
        return new RunwayId
        {
            Number = rwy.Number,
            Designator = FromFsRunwayDesignator(rwy.Designator)
        };
    }

    private static RunwayDesignator FromFsRunwayDesignator(FSRunwayDesignator rwy)
    {
        // Any designator other than Left or Right maps to None.
        return rwy switch
        {
            FSRunwayDesignator.FsRunwayDesignatorLeft => RunwayDesignator.Left,
            FSRunwayDesignator.FsRunwayDesignatorRight => RunwayDesignator.Right,
            _ => RunwayDesignator.None
        };
    }

    private static GateType FromFsGateType(FsGateType fsGate)
    {
        // Unlisted gate types, like the unknown variants, map to None.
        return fsGate switch
        {
            FsGateType.FsGenericUnk => GateType.None,
            FsGateType.FsGenericUnk1 => GateType.None,
            FsGateType.FsGenericUnk2 => GateType.None,
            FsGateType.FsNorthAmerican => GateType.Gate_Medium,
            FsGateType.FsNorthAmericanCargo => GateType.Ramp_Cargo,
            FsGateType.FsEasternAsiaPacific => GateType.Gate_Medium,
            FsGateType.FsEasternAsiaPacificCargo => GateType.Ramp_Cargo,
            FsGateType.FsGeneralAviation => GateType.Ramp_GA,
            FsGateType.FsGeneralAviation1 => GateType.Ramp_GA,
            FsGateType.FsMilitary => GateType.Ramp_Military_Combat,
            FsGateType.FsGeneralAviation2 => GateType.Ramp_GA,
            FsGateType.FsHelicopter => GateType.Ramp_GA_Small,
            FsGateType.FsMilitary1 => GateType.Ramp_Military_Combat,
            FsGateType.FsMilitaryCargo => GateType.Ramp_Military_Cargo,
            _ => GateType.None
        };
    }

    private static Surface FromFsSurface(FsSurface rwySurface)
    {
        // FsUnknown maps to Unknown, but a value missing from the list falls through to Asphalt.
        return rwySurface switch
        {
            FsSurface.FsConcrete => Surface.Concrete,
            FsSurface.FsGrass => Surface.Grass,
            FsSurface.FsWater => Surface.Water,
            FsSurface.FsGrassBumpy => Surface.Grass,
            FsSurface.FsAsphalt => Surface.Asphalt,
            FsSurface.FsShortGrass => Surface.Grass,
            FsSurface.FsLongGrass => Surface.Grass,
            FsSurface.FsHardTurf => Surface.Clay,
            FsSurface.FsSnow => Surface.Snow,
            FsSurface.FsIce => Surface.Ice,
            FsSurface.FsUrban => Surface.Unknown,
            FsSurface.FsForest => Surface.Unknown,
            FsSurface.FsDirt => Surface.Dirt,
            FsSurface.FsCoral => Surface.Coral,
            FsSurface.FsGravel => Surface.Gravel,
            FsSurface.FsOilTreated => Surface.Oil_treated,
            FsSurface.FsSteelMats => Surface.Mats,
            FsSurface.FsBituminus => Surface.Bituminous,
            FsSurface.FsBrick => Surface.Brick,
            FsSurface.FsMacadam => Surface.Macadam,
            FsSurface.FsPlanks => Surface.Planks,
            FsSurface.FsSand => Surface.Sand,
            FsSurface.FsShale => Surface.Shale,
            FsSurface.FsTarmac => Surface.Tarmac,
            FsSurface.FsUnknown => Surface.Unknown,
            _ => Surface.Asphalt // Default surface if not recognized
        };
    }

    private static HelipadType FromFsHelipadType(FsHelipadType fsHeliType)
    {
        // Letter and Number helipads both collapse to H.
        return fsHeliType switch
        {
            FsHelipadType.FsHelipadTypeNone => HelipadType.None,
            FsHelipadType.FsHelipadTypeH => HelipadType.H,
            FsHelipadType.FsHelipadTypeLetter => HelipadType.H,
            FsHelipadType.FsHelipadTypeNumber => HelipadType.H,
            FsHelipadType.FsHelipadTypeUnknown => HelipadType.None,
            _ => HelipadType.None
        };
    }

    public override void SendEventToSim(SimEvent ev)
    {
        // Returns at once; the event is lost if the channel is full or closed.
        EnqueueFireAndForget(new SendEventCommand(ev));
    }

    public override async Task<AcarsStartRequest> GetStartupStateAsync(CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        // Linking to the connection token lets Stop end this wait. With no connection token, only
        // the caller's token applies.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(
            cancellationToken,
            _connectionCts?.Token ?? CancellationToken.None);

        // A null result from the command becomes SimClientNotReadyError.
        return await EnqueueCommandAsync(new StartRequestCommand(this), linkedCts.Token)
               ?? throw new SimClientNotReadyError("FSUIPC startup state is not available.");
    }

    internal AcarsStartRequest? BuildStartRequestDtoIfReady()
    {
        // Reads the Start offsets as of the last Process of the Start group and does not process
        // them itself. That group is no longer polled once telemetry polling is enabled.
        return BuildStartRequestDtoIfReady(_asReadyToFly.Value, _asInMenu.Value, BuildStartRequestDto);
    }

    internal AcarsStartRequest BuildStartRequestDto()
    {
        // Same heading and variation scaling as PollTelemetry.
        var heading = GeometryUtils.NormalizeHeading(ValueToDegrees(_asHeading.Value));
        var magvar = ValueToMagneticVariation(_asMagVar.Value);
        var headingMag = GeometryUtils.NormalizeHeading(heading - magvar);

        // Paused is also true while the ready-to-fly byte is non-zero or the menu is open. Seconds
        // are not read and end up as 0.
        var request = new AcarsStartRequest
        {
            SimType = _simType,
            DateTimeSystem = DateTime.UtcNow,
            Title = _asTitle.Value,
            ConfigFile = _asConfig.Value,
            Latitude = new Latitude(_asLat.Value.DecimalDegrees, true),
            Longitude = new Longitude(_asLon.Value.DecimalDegrees, true),
            Heading = heading,
            HeadingMagnetic = headingMag,
            OnGround = _asOnGround.Value == 1,
            ParkBrake = _asParkingBrake.Value == 32767,
            Paused = _asPaused.Value == 1 || _asReadyToFly.Value != 0 || _asInMenu.Value != 0,
            FlapsCount = _asFlapsCount.Value,
            EngineType = (EngineType)_asEngineType.Value,
            EngineCount = _asEngineCount.Value,
            UnlimitedFuel = _asUnlimitedFuel.Value == 1,
            AircraftType = AircraftType.Airliner,
            SimVersion = _fsVersion?.ToString() ?? "",
        };

        // Defaults to Airliner; only the Helo engine type switches it to Helicopter.
        if (request.EngineType == EngineType.Helo)
            request.AircraftType = AircraftType.Helicopter;

        request.AircraftIcao = AtcModelParser.ParseIcao(_asAtcType.Value);

        // Fs9 again takes day-of-year in place of month and day.
        if (_simType == SimType.Fs9)
            request.SetDateTimeElapsedDays(_asYear.Value, _asDaysFromYear.Value, _asHour.Value, _asMinute.Value, 0);
        else
            request.SetDateTime(_asYear.Value, _asMonth.Value, _asDay.Value, _asHour.Value, _asMinute.Value, 0);

        return request;
    }

    internal static AcarsStartRequest? BuildStartRequestDtoIfReady(
        byte readyToFly,
        byte inMenu,
        Func<AcarsStartRequest> buildStartRequestDto)
    {
        ArgumentNullException.ThrowIfNull(buildStartRequestDto);

        // The factory runs only when both bytes are zero; otherwise null is returned and nothing
        // is built.
        return IsStartRequestReady(readyToFly, inMenu)
            ? buildStartRequestDto()
            : null;
    }

    internal static bool IsStartRequestReady(byte readyToFly, byte inMenu)
    {
        return readyToFly == 0 && inMenu == 0;
    }

    public override async Task RegisterDataStreamsAsync(AircraftConfig.AircraftConfig aircraftConfig,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(aircraftConfig);
        cancellationToken.ThrowIfCancellationRequested();

        // The config must be in place before the command runs, because RegisterFeatureOffsets
        // throws without it.
        SetAircraftConfig(aircraftConfig);

        // Waits for registration to finish on the FSUIPC thread before polling is switched over.
        await EnqueueCommandAsync(new RegisterDataStreamsCommand(this), cancellationToken);
        // Set only after registration succeeds. If the command throws, polling stays in
        // Start-group mode and the null _ad offsets are never read.
        _telemetryPollingEnabled = true;
    }

    internal void RegisterDataStreamsOnThread()
    {
        // Deleting the group drops the previous Data offsets so re-registration does not stack
        // duplicates. The feature offsets live in this group too, so they are rebuilt at the end.
        FSUIPCConnection.DeleteGroup(SimGroups.Data);

        // The readiness bytes are registered again in the Data group, so PollTelemetry can check
        // readiness without processing the Start group.
        _adReadyToFly = new Offset<byte>(SimGroups.Data, 0x3364);
        _adInMenu    = new Offset<byte>(SimGroups.Data, 0x3365);
        _adHour = new Offset<byte>(SimGroups.Data, 0x023b);
        _adMinute = new Offset<byte>(SimGroups.Data, 0x023c);
        _adSecond = new Offset<byte>(SimGroups.Data, 0x023a);
        _adDay = new Offset<byte>(SimGroups.Data, 0x023d);
        _adDaysFromYear = new Offset<ushort>(SimGroups.Data, 0x023e);
        _adMonth = new Offset<byte>(SimGroups.Data, 0x0242);
        _adYear = new Offset<ushort>(SimGroups.Data, 0x0240);
        _adOnGround = new Offset<ushort>(SimGroups.Data, 0x0366);
        _adParkingBrake = new Offset<short>(SimGroups.Data, 0x0bc8);
        _adSimRate = new Offset<short>(SimGroups.Data, 0x0c1a);
        _adSlew = new Offset<short>(SimGroups.Data, 0x05dc);
        _adPaused = new Offset<short>(SimGroups.Data, 0x0264);
        _adReplay = new Offset<short>(SimGroups.Data, 0x0628);
        _adGearUp = new Offset<int>(SimGroups.Data, 0x0BE8);

        // Latitude and longitude each take 8 bytes.
        _adLat = new Offset<FsLatitude>(SimGroups.Data, 0x0560, 8);
        _adLon = new Offset<FsLongitude>(SimGroups.Data, 0x0568, 8);
        _adPitch = new Offset<int>(SimGroups.Data, 0x0578);
        _adBank = new Offset<int>(SimGroups.Data, 0x057c);
        _adHeading = new Offset<uint>(SimGroups.Data, 0x0580);
        _adMagVar = new Offset<short>(SimGroups.Data, 0x02A0);

        _adGroundAlt = new Offset<uint>(SimGroups.Data, 0x31E4);
        _adPlaneAlt = new Offset<double>(SimGroups.Data, 0x6020);

        _adFlapDetentSize = new Offset<short>(SimGroups.Data, 0x3BFA);
        _adFlapCurrentDetent = new Offset<int>(SimGroups.Data, 0x0BDC);

        _adGroundSpeed = new Offset<int>(SimGroups.Data, 0x02b4);
        _adIas = new Offset<int>(SimGroups.Data, 0x02bc);
        _adGForce = new Offset<short>(SimGroups.Data, 0x11BA);
        _adGForceTouchdown = new Offset<short>(SimGroups.Data, 0x11B8);
        _adVertSpeed = new Offset<int>(SimGroups.Data, 0x02c8);
        _adVertSpeedTouchdown = new Offset<int>(SimGroups.Data, 0x030C);

        _adFuelWeight = new Offset<int>(SimGroups.Data, 0x126C);

        _adAircraftWeight = new Offset<double>(SimGroups.Data, 0x30C0);
        _adAircraftZfw = new Offset<int>(SimGroups.Data, 0x3BFC);

        _adEngineType = new Offset<byte>(SimGroups.Data, 0x0609);
        _adEngCount = new Offset<short>(SimGroups.Data, 0x0aec);
        _adEng1N2 = new Offset<short>(SimGroups.Data, 0x0896);
        _adEng2N2 = new Offset<short>(SimGroups.Data, 0x092E);
        _adEng3N2 = new Offset<short>(SimGroups.Data, 0x09C6);
        _adEng4N2 = new Offset<short>(SimGroups.Data, 0x0A5E);
        _adEng1FuelFlow = new Offset<double>(SimGroups.Data, 0x0918);
        _adEng2FuelFlow = new Offset<double>(SimGroups.Data, 0x09B0);
        _adEng3FuelFlow = new Offset<double>(SimGroups.Data, 0x0A48);
        _adEng4FuelFlow = new Offset<double>(SimGroups.Data, 0x0AE0);

        // Two raw bytes, later passed to BCD5ToInt.
        _adTransponderCode = new Offset<byte[]>(SimGroups.Data, 0x0354, 2);

        Log.Information("Loading config map for offset registration");
        // Runs last and throws ArgumentException when no aircraft config is set.
        RegisterFeatureOffsets();
    }
    
    protected void RegisterFeatureOffsets()
    {
        if (_aircraftConfig == null)
            throw new ArgumentException("No session active!");

        // Disconnects the previous feature offsets before the dictionary is replaced.
        foreach (var item in FeatureAddresses)
            item.Value.Disconnect();

        FeatureAddresses = new();

        // Creates one offset per config address; a repeated address makes Add throw.
        foreach (var (address, featureType) in _aircraftConfig.GetAllAddresses())
        {
            var addressOffset = (int)FeatureSpec.GetAddressAsInt(address);
            // Bool features use an int offset, and unlisted feature types fall back to int too.
            Offset parameter = featureType switch
            {
                FeatureType.Number => new Offset<double>(SimGroups.Data, addressOffset),
                FeatureType.Byte => new Offset<byte>(SimGroups.Data, addressOffset),
                FeatureType.IntArray => new Offset<int[]>(SimGroups.Data, addressOffset),
                FeatureType.NumberArray => new Offset<float[]>(SimGroups.Data, addressOffset),
                FeatureType.Bool => new Offset<int>(SimGroups.Data, addressOffset), // 0,1 sent to offset
                FeatureType.Int => new Offset<int>(SimGroups.Data, addressOffset),
                _ => new Offset<int>(SimGroups.Data, addressOffset)
            };

            FeatureAddresses.Add(address, parameter);
        }
    }

    protected void UpdateFeatures()
    {
        if (_aircraftConfig == null)
            return;

        foreach (var (address, featureType) in _aircraftConfig.GetAllAddresses())
        {
            // {name, offset}
            if (FeatureAddresses.TryGetValue(address, out var offset) && offset.ValueChanged)
            {
                // Pushes only offsets that changed since the last Process. A Bool is true only for
                // a raw 1, so 2 gives false.
                var value = featureType switch
                {
                    FeatureType.Number => TelemetryRawValue.FromSingle(offset.GetValue<double>()),
                    FeatureType.Byte => TelemetryRawValue.FromSingle((double)offset.GetValue<byte>()),
                    FeatureType.IntArray => TelemetryRawValue.FromArray(offset.GetValue<int[]>().AsValueEnumerable().Select(f => (double)f).ToArray()),
                    FeatureType.NumberArray => TelemetryRawValue.FromArray(
                        offset.GetValue<float[]>()
                            .AsValueEnumerable()
                            .Select(f => (double)f)
                            .ToArray()),
                    FeatureType.Bool => TelemetryRawValue.FromSingle(offset.GetValue<int>() == 1),
                    FeatureType.Int => TelemetryRawValue.FromSingle(offset.GetValue<int>()),
                    _ => TelemetryRawValue.FromSingle(offset.GetValue<int>())
                };

                _aircraftConfig.SetValueForAddress(address, value);
            }
        }
    }

    internal void UpdateFeaturesForCurrentConfig()
    {
        // Gives internal callers a route to the same feature refresh.
        UpdateFeatures();
    }

    protected override Task<AcarsDataRequest?> CreateDataRequest(CancellationToken token)
    {
        // Data requests are served straight from the stored snapshot.
        return GetLastTelemetry(token);
    }

    private static float ConvertEngineToPercent(short value)
    {
        // 16384 gives 100.0 and 8192 gives 50.0, rounded to two decimals.
        return Convert.ToSingle(Math.Round((value * 100) / 16384.0, 2));
    }

    protected override async Task<Weather?> GetCurrentWeather(CancellationToken cancellationToken)
    {
        // Weather is read through a command on the FSUIPC thread.
        return await EnqueueCommandAsync(new WeatherCommand(), cancellationToken);
    }

    /// <summary>
    /// The Start-group offsets exist from construction. PollStartGroupReadyState and
    /// BuildStartRequestDto read them, and the string offsets take 256 bytes.
    /// </summary>
    private readonly Offset<string> _asAtcType = new(SimGroups.Start, 0x3500, 256); // ASCII - 256
    private readonly Offset<string> _asConfig = new(SimGroups.Start, 0x3C00, 256); // ASCII - 256
    private readonly Offset<byte> _asDay = new(SimGroups.Start, 0x023D);
    private readonly Offset<ushort> _asDaysFromYear = new(SimGroups.Start, 0x23E);
    private readonly Offset<short> _asEngineCount = new(SimGroups.Start, 0x0aec);
    private readonly Offset<byte> _asEngineType = new(SimGroups.Start, 0x0609); // byte
    private readonly Offset<ushort> _asFlapsCount = new(SimGroups.Start, 0x3BF8);
    private readonly Offset<uint> _asHeading = new(SimGroups.Start, 0x0580);
    private readonly Offset<byte> _asHour = new(SimGroups.Start, 0x023b);
    private readonly Offset<byte> _asInMenu = new(SimGroups.Start, 0x3365);
    private readonly Offset<FsLatitude> _asLat = new(SimGroups.Start, 0x0560, 8);
    private readonly Offset<FsLongitude> _asLon = new(SimGroups.Start, 0x568, 8);
    private readonly Offset<short> _asMagVar = new(SimGroups.Start, 0x02A0);
    private readonly Offset<byte> _asMinute = new(SimGroups.Start, 0x023c);
    private readonly Offset<byte> _asMonth = new(SimGroups.Start, 0x242);
    private readonly Offset<ushort> _asOnGround = new(SimGroups.Start, 0x0366);
    private readonly Offset<short> _asParkingBrake = new(SimGroups.Start, 0x0bc8);
    private readonly Offset<short> _asPaused = new(SimGroups.Start, 0x0264);
    private readonly Offset<byte> _asReadyToFly = new(SimGroups.Start, 0x3364); // byte 0=yes
    private readonly Offset<string> _asTitle = new(SimGroups.Start, 0x3D00, 256); // ASCII
    private readonly Offset<byte> _asUnlimitedFuel = new(SimGroups.Start, 0x123f);
    private readonly Offset<ushort> _asYear = new(SimGroups.Start, 0x0240);

    /// <summary>
    /// The Data-group offsets stay null until RegisterDataStreamsOnThread runs, so they are read
    /// only after _telemetryPollingEnabled turns true.
    /// </summary>
    private Offset<byte> _adReadyToFly = null!;
    private Offset<byte> _adInMenu = null!;
    private Offset<double> _adAircraftWeight = null!;
    private Offset<int> _adAircraftZfw = null!;
    private Offset<int> _adBank = null!;

    private Offset<byte> _adDay = null!;
    private Offset<ushort> _adDaysFromYear = null!;

    private Offset<double> _adEng1FuelFlow = null!;
    private Offset<short> _adEng1N2 = null!;
    private Offset<double> _adEng2FuelFlow = null!;
    private Offset<short> _adEng2N2 = null!;
    private Offset<double> _adEng3FuelFlow = null!;
    private Offset<short> _adEng3N2 = null!;
    private Offset<double> _adEng4FuelFlow = null!;
    private Offset<short> _adEng4N2 = null!;
    private Offset<short> _adEngCount = null!;
    private Offset<byte> _adEngineType = null!;

    private Offset<int> _adFlapCurrentDetent = null!;
    private Offset<short> _adFlapDetentSize = null!;
    private Offset<int> _adFuelWeight = null!;
    private Offset<short> _adGForce = null!;
    private Offset<short> _adGForceTouchdown = null!;
    private Offset<int> _adGearUp = null!;
    private Offset<uint> _adGroundAlt = null!;
    private Offset<int> _adGroundSpeed = null!;
    private Offset<uint> _adHeading = null!;
    private Offset<byte> _adHour = null!;
    private Offset<int> _adIas = null!;

    private Offset<FsLatitude> _adLat = null!;
    private Offset<FsLongitude> _adLon = null!;
    private Offset<short> _adMagVar = null!;
    private Offset<byte> _adMinute = null!;
    private Offset<byte> _adMonth = null!;
    private Offset<ushort> _adOnGround = null!;

    private Offset<short> _adParkingBrake = null!;
    private Offset<short> _adPaused = null!;
    private Offset<int> _adPitch = null!;
    private Offset<double> _adPlaneAlt = null!;
    private Offset<short> _adReplay = null!;
    private Offset<byte> _adSecond = null!;
    private Offset<short> _adSimRate = null!;
    private Offset<int> _adVertSpeed = null!;
    private Offset<int> _adVertSpeedTouchdown = null!;
    private Offset<short> _adSlew = null!;
    private Offset<byte[]> _adTransponderCode = null!;
    private Offset<ushort> _adYear = null!;

    /// <summary>
    /// Feature offsets keyed by their config address string, rebuilt on each registration.
    /// </summary>
    private Dictionary<string, Offset> FeatureAddresses = new();
}
