/*
 * Holds the state of one flight session: the PIREP and its repository, simulator runtime, script
 * storage, state machine, aircraft config, runways being approached or crossed, and the latest
 * weather. Most properties raise change notifications.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Acars.Database.Interfaces;
using Acars.Models.Client;
using Acars.Models.Dto;
using Acars.Models.SimObjects;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Interfaces;
using Acars.StateMachine;
using CommunityToolkit.Mvvm.ComponentModel;
using VSE.Storage;

namespace Acars;

public partial class Session : ObservableRecipient
{
    public Session(IPirepRepository pirepRepository, Pirep pirep)
    {
        Pirep = pirep;
        PirepRepository = pirepRepository;
        // Each entry is a delegate that performs one PIREP write when invoked. ConcurrentQueue
        // lets several threads enqueue without locks.
        PendingPirepWrites = new ConcurrentQueue<Func<ValueTask>>();
    }

    [ObservableProperty] public partial Runway? ApproachingRunway { get; set; }

    [ObservableProperty] public partial Runway? CrossingRunway { get; set; }

    [ObservableProperty] public partial Pirep Pirep { get; set; }

    [ObservableProperty] public partial ISimRuntime? SimRuntime { get; set; }

    [ObservableProperty] public partial IScriptStorage ScriptStorage { get; set; }

    [ObservableProperty] public partial IStateMachine? StateMachine { get; set; }

    [ObservableProperty] public partial AircraftConfig? AircraftConfig { get; set; }

    /// <summary>
    /// This is a plain property, so setting it raises no change notification, unlike the generated
    /// ones.
    /// </summary>
    public WeatherDto? LatestWeather { get; set; }

    public IPirepRepository PirepRepository { get; set; }

    public ConcurrentQueue<Func<ValueTask>> PendingPirepWrites { get; }
}
