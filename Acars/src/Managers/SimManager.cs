/*
 * Owns one simulator client, chosen by SimType, and drives its connection and telemetry with two
 * timers. Connect runs attempts one at a time through a shared semaphore, and a failed attempt
 * starts the reconnect timer. Each tick of that timer tries to read telemetry until a read
 * succeeds and marks the sim connected. Once StartDataRequests runs, the data timer polls the
 * client's latest telemetry, adds aircraft-config feature flags, and raises TelemetryEvent for
 * each new sim timestamp. Connection changes from the client and from this class all pass through
 * one handler that updates Connected, the reconnect timer and ConnectionStateEvent.
 */
using Acars.Config;
using Acars.Managers.Interfaces;
using Acars.Models.Client.Enums;
using Acars.Models.Events;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.SimClient;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Clients;
using Acars.SimClient.Clients.XPlane;
using Acars.SimClient.Enums;
using Acars.SimClient.Events;
using Acars.SimClient.Windows.FsuipcClient;
using Acars.SimClient.Windows.SimConnectClient;
using Microsoft.VisualStudio.Threading;
using shortid;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Acars.Managers;

public sealed class SimManager : ISimManager, IDisposable
{
    /// <summary>
    /// Static, so connection attempts from every SimManager instance run one at a time; Connect
    /// releases it in a finally block, so a throwing attempt does not leave it held.
    /// </summary>
    public static readonly SemaphoreSlim Semphore = new(1, 1);

    private readonly Timer _dataTimer;
    private readonly Timer _reconnectTimer;
    private SimType _simType;
    /// <summary>
    /// Sim timestamp of the last telemetry sent, used to skip polls that return an unchanged
    /// snapshot.
    /// </summary>
    private DateTimeOffset? LastDateTimeOfAcarsData;
    private nint _hWnd;
    private AircraftConfig _aircraftConfig { get; set; }

    /// <summary>
    /// Controls whether a failed connect restarts the reconnect timer; SetRetry forces it to false
    /// for X-Plane.
    /// </summary>
    private bool _enableRetry = true;

    public SimManager(SimType? simType = null)
    {
        _dataTimer = new Timer();
        // System.Timers.Timer repeats by default, so once started the reconnect timer fires every
        // 5 seconds until it is stopped.
        _reconnectTimer = new Timer(TimeSpan.FromSeconds(5));

        if (simType != null)
        {
            _simType = (SimType)simType;
        }
        else
        {
            _simType = SimType.None;
        }

        // The timers get their handlers and the Send data rate before any client exists.
        RegisterEvents();

        // A client is only configured when a sim type is given.
        if (_simType != SimType.None)
        {
            ConfigureSim();
        }
    }

    public IntPtr HWnd
    {
        get => _hWnd;
        // The handle is stored even when there is no client, so ConfigureSim can pass it to a
        // client created later.
        set
        {
            _hWnd = value;
            SimClient?.SetWindowHandle(value);
        }
    }

    public bool Connected { get; set; }
    public void Dispose()
    {
        _dataTimer.Dispose();
        _reconnectTimer.Dispose();
        SimClient?.Dispose();
    }

    public SimClientBase SimClient { get; private set; }
    public event AsyncEventHandler<TelemetryEventArgs> TelemetryEvent;
    public void SendTelemetryEvent(TelemetryEventArgs ev)
    {
        if (TelemetryEvent == null) return;
        // Handlers are started but not awaited, so polling does not wait on subscribers, and their
        // exceptions are not seen here.
        TelemetryEvent.InvokeAsync(this, ev);
    }

    public event AsyncEventHandler<StartupEventArgs> StartupEvent;
    public event AsyncEventHandler<ConnectionStateEventArgs> ConnectionStateEvent;

    public async Task<bool> Connect(string address = "", bool throwError = false)
    {
        address = address?.Trim();

        // SimType.None has no client type and ConfigureSim would throw for it, so it is refused up
        // front.
        if (_simType == SimType.None)
        {
            Log.Error("No simulator type selected");
            return false;
        }

        if (Connected)
        {
            return true;
        }

        if (SimClient is null)
        {
            ConfigureSim();
        }

        // If we have done connection attempts, make sure we wait for it to finish first
        // But we don't want to yield the thread if we don't have waiting connections
        await Semphore.WaitAsync();
        try
        {
            if (SimClient is null)
            {
                Log.Error("DBG: Client not set");
                return false;
            }
            Connected = await SimClient.Connect(address);
        }
        catch (SimClientError e)
        {
            Log.Error(e, "Sim Client Error");
            Connected = false;
            _reconnectTimer.Start();
            SimClientOnConnectionStateEvent(new ConnectionStateEventArgs { State = ConnectedState.Disconnected });
            if (throwError)
            {
                throw;
            }
        }
        finally
        {
            Semphore.Release();
        }

        if (!Connected)
        {
            // A plain false result schedules reconnects and reports Disconnected only when retry
            // is enabled; for X-Plane it simply returns false.
            if (_enableRetry)
            {
                _reconnectTimer.Start();
                SimClientOnConnectionStateEvent(new ConnectionStateEventArgs { State = ConnectedState.Disconnected });
            }
            return false;
        }

        Connected = true;
        // The shared handler treats Connected like any non-Disconnected state, so it also stops
        // the reconnect timer.
        SimClientOnConnectionStateEvent(new ConnectionStateEventArgs { State = ConnectedState.Connected });
        _reconnectTimer.Stop();

        return true;
    }

    /// <summary>
    ///     Sets the retry state, but does not take effect if it isn't compatible
    /// </summary>
    public void SetRetry(bool retryEnabled)
    {
        // Non-short-circuit AND: X-Plane always gives false, and any other sim takes retryEnabled,
        // so MSFS2020 with true gives true.
        _enableRetry = !(_simType == SimType.XPlane) & retryEnabled;
    }

    public void StartDataRequests()
    {
        SimClient?.Start();
        _dataTimer.Start();
    }

    public void Stop()
    {
        Connected = false;

        if (SimClient is not null)
        {
            SimClient.Stop();
        }
        else
        {
            Log.Verbose("No SimClient initialized");
        }

        _dataTimer.Stop();
        _reconnectTimer.Stop();

        // The handler ignores Idle, so ConnectionStateEvent subscribers are not told about a
        // manual stop.
        SimClientOnConnectionStateEvent(new ConnectionStateEventArgs
        {
            State = ConnectedState.Idle
        });
    }

    public async Task<AcarsStartRequest> StartupRequest()
    {
        // A missing client is created on demand; if no sim type is set, ConfigureSim throws
        // ArgumentOutOfRangeException before the check below.
        if (SimClient is null)
        {
            ConfigureSim();

            if (SimClient is null)
            {
                throw new SimClientError("Client not set");
            }
        }

        try
        {
            var data = await SimClient.CreateStartRequest();
            if (StartupEvent != null)
            {
                // StartupEvent handlers are not awaited, so the start request is returned without
                // waiting for them.
                _ = StartupEvent.InvokeAsync(this, new StartupEventArgs { Data = data });
            }
            return data;
        }
        catch (SimClientError e)
        {
            Log.Error(e, "Error on startup: {error}", e.Message);
            throw;
        }
    }

    public void ConfigureDataRequest(AcarsStartRequest startRequest)
    {
        SimClient?.RegisterDataStreams(startRequest);
    }

    /// <summary>
    ///     Sets window handle to the client
    /// </summary>
    public void SetWindowHandle(nint hWnd)
    {
        HWnd = hWnd;
        SimClient?.SetWindowHandle(HWnd);
    }

    public void SetSession(Session session)
    {
        // HandleDataTimerAsync evaluates this stored config on each new sample.
        _aircraftConfig = session.AircraftConfig;
        SimClient?.SetAircraftConfig(session.AircraftConfig);
    }

    public void SendEventToSim(SimEvent simEvent)
    {
        SimClient?.SendEventToSim(simEvent);
    }

    public void ReceiveSimConnectMessage()
    {
        SimClient?.ReceiveSimConnectMessage();
    }

    /// <summary>
    ///     Sets the data rate of a sim
    /// </summary>
    public void SetDataRate(DataInterval interval)
    {
        // This rate sets only the polling timer; HandleDataTimerAsync overrides it with 1500 ms
        // after a client error and 500 ms after a reconnect.
        _dataTimer.Interval = DataRates.GetDataRate(interval);
    }

    public async Task<bool> SimModuleInstalled()
    {
        if (SimClient is null)
        {
            throw new SimClientError("No SimClient initialized");
        }

        // The minimum module or plugin version for the sim is read from configuration, and other
        // sims use 1.0.0; new Version throws on a malformed configured string.
        var lVarVersion = _simType switch
        {
            SimType.MSFS2020 => new Version(AppConfig.Instance.Values.Sim.MsFs.LVarModuleVersion),
            SimType.MSFS2024 => new Version(AppConfig.Instance.Values.Sim.MsFs.LVarModuleVersion),
            SimType.XPlane => new Version(AppConfig.Instance.Values.Sim.XPlane.PluginVersion),
            _ => new Version(1, 0, 0)
        };
        var version = lVarVersion;
        return await SimClient.SimModuleInstalled(version);
    }

    public void ConfigureSim()
    {
        // The previous client is disposed before it is replaced, so reconfiguring drops any
        // existing connection.
        SimClient?.Dispose();
        SimClient = _simType switch
        {
            SimType.Fsx or SimType.Fs9 or SimType.P3D => new FsuipcClientBase(_simType),
            SimType.MSFS2020 or SimType.MSFS2024 => new SimConnectClient(_simType),
            SimType.XPlane => new XPlaneClientBase(),
            _ => throw new ArgumentOutOfRangeException(nameof(_simType), _simType, null)
        };

        if (HWnd != IntPtr.Zero)
        {
            SimClient.SetWindowHandle(HWnd);
        }

        if (_simType == SimType.XPlane)
        {
            SetRetry(false);
        }

        // The state changes of each new client flow into the shared handler below.
        SimClient.ConnectionStateEvent += SimClientOnConnectionStateEvent;
    }

    /// <summary>
    ///     Handles a connection status and reconnecting to the sim if we're disconnected.
    ///     Should avoid starting and stopping the data stream if we're just reconnecting
    /// </summary>
    private void SimClientOnConnectionStateEvent(ConnectionStateEventArgs args)
    {
        // Idle is dropped. Disconnected clears Connected and starts the reconnect timer only when
        // the args ask for it. Every other state counts as connected and stops the reconnect
        // timer. Subscribers are notified without being awaited.
        switch (args.State)
        {
            case ConnectedState.Idle:
                break;
            case ConnectedState.Disconnected:
                Connected = false;

                if (args.ShouldTryReconnect)
                {
                    _reconnectTimer.Start();
                }

                ConnectionStateEvent?.InvokeAsync(this, args);
                break;
            default:
                Connected = true;

                _reconnectTimer.Stop();

                ConnectionStateEvent?.InvokeAsync(this, args);
                break;
        }
    }

    private void RegisterEvents()
    {
        _reconnectTimer.Elapsed += OnReconnectTimerOnElapsed;
        _dataTimer.Elapsed += OnDataTimerOnElapsed;

        SetDataRate(DataInterval.Send);
    }

    public async Task HandleReconnectAsync(object? sender, ElapsedEventArgs e)
    {
        // Reconnecting reuses the telemetry read: a successful read in HandleDataTimerAsync sets
        // Connected back to true and stops this timer. Errors are logged only at Verbose level.
        if (!Connected && SimClient != null)
        {
            try
            {
                await HandleDataTimerAsync(sender, e);
            }
            catch (Exception exception)
            {
                if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                {
                    Log.Verbose("Reconnect error: {error}", exception.Message);
                }
            }
        }
    }

    public async Task HandleDataTimerAsync(object? sender, ElapsedEventArgs e)
    {
        AcarsDataRequest data;
        try
        {
            if (SimClient is null)
            {
                return;
            }

            data = await SimClient.GetLastTelemetry();
        }
        catch (SimClientError exception)
        {
            Log.Error(exception, "Client error: {error}", exception.Message);
            Connected = false;
            SimClientOnConnectionStateEvent(new ConnectionStateEventArgs
            {
                State = ConnectedState.Disconnected,
                ShouldTryReconnect = true
            });
            if (_enableRetry)
            {
                _reconnectTimer.Start();
            }

            _dataTimer.Interval = 1500;
            return;
        }

        if (data == null)
        {
            return;
        }

        // The first sample after a disconnect only restores the connection and is not sent, and
        // polling restarts at 500 ms. For example, after the 1500 ms error interval, the next good
        // read switches polling to 500 ms, and the next read with a new timestamp is sent.
        if (!Connected)
        {
            Connected = true;
            SimClientOnConnectionStateEvent(new ConnectionStateEventArgs
            {
                State = ConnectedState.Connected
            });
            _dataTimer.Stop();
            _dataTimer.Interval = 500; // set send interval to 0.5 seconds after reconnect
            _dataTimer.Start();
            _reconnectTimer.Stop();
            return;
        }

        // Only samples with a new sim timestamp are sent, so two polls that return the same
        // DateTimeSystem produce one TelemetryEvent.
        if (LastDateTimeOfAcarsData == null || LastDateTimeOfAcarsData != data.DateTimeSystem)
        {
            // Run any evaluations in the aircraft config
            if (_aircraftConfig != null)
            {
                _aircraftConfig.RunAllEvaluations();
                // Features that are not enabled in the config are left untouched in data.Features;
                // enabled ones get their evaluated value.
                foreach (var key in AircraftFeatureExtensions.GetValues())
                {
                    var result = _aircraftConfig.IsEnabledAndValue(key);
                    var isEnabled = result.isEnabled;
                    var isOn = result.isValue;
                    if (!isEnabled) continue;
                    data.Features[key] = isOn;
                }
            }
            // Each sent sample gets a fresh short id.
            data.Id = ShortId.Generate();
            SendTelemetryEvent(new TelemetryEventArgs
            {
                Data = data,
                LogType = AcarsLogType.NewStatus
            });

            LastDateTimeOfAcarsData = data.DateTimeSystem;
        }
    }

    /// <summary>
    /// An async void timer callback has to catch everything, because an exception that escaped here
    /// would be raised on the thread pool instead of being observed.
    /// </summary>
    private async void OnDataTimerOnElapsed(object? o, ElapsedEventArgs args)
    {
        try
        {
            await HandleDataTimerAsync(o, args);
        }
        catch (Exception)
        {
            // ignore
        }
    }

    private async void OnReconnectTimerOnElapsed(object? o, ElapsedEventArgs args)
    {
        try
        {
            await HandleReconnectAsync(o, args);
        }
        catch (Exception)
        {
            // ignore
        }
    }
}
