/*
 * Produces ISimRuntime objects for a chosen simulator type. The constructor captures the config,
 * the startup and telemetry publishers and a sim-client creation delegate. Each Create call hands
 * them unchanged to a new SimManager, so all runtimes from one factory share them.
 */
using Acars.Configuration.Interfaces;
using Acars.Models.Events;
using Acars.Models.SimClient.Enums;
using Acars.SimClient.Events;
using Acars.SimClient.Interfaces;
using Acars.SimClient.Managers;
using MessagePipe;

namespace Acars.SimClient.Factories;

public sealed class SimRuntimeFactory : ISimRuntimeFactory
{
    private readonly IAppConfig appConfig;
    private readonly IAsyncPublisher<TelemetryStartupEvent> startupPublisher;
    private readonly IAsyncPublisher<TelemetryEvent> telemetryPublisher;
    /// <summary>
    /// Not invoked here; each SimManager receives it.
    /// </summary>
    private readonly Func<SimType, CancellationToken, ISimClient> createSimClient;

    public SimRuntimeFactory(
        IAppConfig appConfig,
        IAsyncPublisher<TelemetryStartupEvent> startupPublisher,
        IAsyncPublisher<TelemetryEvent> telemetryPublisher,
        Func<SimType, CancellationToken, ISimClient> createSimClient)
    {
        this.appConfig = appConfig;
        this.startupPublisher = startupPublisher;
        this.telemetryPublisher = telemetryPublisher;
        this.createSimClient = createSimClient;
    }

    /// <summary>
    /// Nothing is cached: every call builds a separate manager.
    /// </summary>
    public ISimRuntime Create(SimType simType) => new SimManager(
        appConfig,
        startupPublisher,
        telemetryPublisher,
        createSimClient,
        simType: simType);
}
