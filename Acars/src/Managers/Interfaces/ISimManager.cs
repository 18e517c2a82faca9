/*
 * Contract for the simulator manager. It exposes the underlying sim client and raises async events
 * for telemetry, startup and connection state changes. Its methods cover configuring and
 * connecting to the sim, setting retry behavior, starting and stopping data requests and their
 * rate, sending events into the sim, and attaching a session and window handle. It can also check
 * whether the sim module is installed.
 */
using Microsoft.VisualStudio.Threading;
using Acars.Models.Events;
using Acars.Models.SimClient;
using Acars.SimClient;
using Acars.SimClient.Enums;
using Acars.SimClient.Events;
using Acars.SimClient.Clients;

namespace Acars.Managers.Interfaces;

public interface ISimManager : IDisposable
{
    SimClientBase SimClient { get; }
    event AsyncEventHandler<TelemetryEventArgs> TelemetryEvent;
    event AsyncEventHandler<StartupEventArgs> StartupEvent;
    event AsyncEventHandler<ConnectionStateEventArgs> ConnectionStateEvent;

    void ConfigureSim();
    Task<bool> Connect(string address = "", bool throwError = false);
    void SetRetry(bool retryEnabled);
    void StartDataRequests();
    void Stop();
    Task<AcarsStartRequest> StartupRequest();
    void ConfigureDataRequest(AcarsStartRequest startRequest);
    void SetWindowHandle(nint _hWnd);
    void SetSession(Session session);
    void SendEventToSim(SimEvent simEvent);
    void ReceiveSimConnectMessage();
    void SetDataRate(DataInterval interval);
    void SendTelemetryEvent(TelemetryEventArgs ev);
    Task<bool> SimModuleInstalled();
}
