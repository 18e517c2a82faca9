/*
 * Holds per-flight shared state as observable properties: the pirep, the runways being approached
 * or crossed, the sim manager, the state machine and the aircraft config. It also relays session
 * state changes to async subscribers.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Acars.Models.Client;
using Acars.Models.SimObjects;

namespace Acars.Managers;

using Acars.Managers.Interfaces;
using SimClient.AircraftConfig;
using StateMachine;

public partial class Session : ObservableRecipient
{
    [ObservableProperty]
    private Runway _approachingRunway;

    [ObservableProperty]
    private Runway _crossingRunway;

    [ObservableProperty]
    private Pirep _pirep;

    [ObservableProperty]
    private ISimManager _simManager;

    [ObservableProperty]
    private IStateMachine _stateMachine;

    [ObservableProperty]
    private AircraftConfig _aircraftConfig;

    public event Microsoft.VisualStudio.Threading.AsyncEventHandler<SimClient.Events.StateChangeEventArgs> StateChanged;

    public async Task Invoke(object sender, SimClient.Events.StateChangeEventArgs args)
    {
        if (StateChanged == null) { return; }
        await StateChanged.InvokeAsync(sender, args);

        // A Disposed state tears down and clears the state machine only after every handler has
        // finished, and only when at least one handler is attached.
        if (args.State == SimClient.Events.SessionStateChange.Disposed)
        {
            if (StateMachine != null)
            {
                StateMachine.Dispose();
                StateMachine = null;
            }
        }
    }
}
