using System.Collections.ObjectModel;
using Acars.Handlers.Events;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.SimClient.Events;
using MessagePipe;

namespace Acars.Client.Windows.ViewModels.Controls;

public partial class LiveFlightViewModel : ObservableRecipient, IActivatableViewModel
{
    private readonly IAppManager _appManager;
    private readonly IAsyncSubscriber<AddLogEvent> _eventLogSubscriber;
    private readonly IAsyncSubscriber<SessionStateChangedEvent> _stateChangeSubscriber;
    [ObservableProperty] public partial string FlightState { get; set; } = "Waiting";
    [ObservableProperty] public partial ObservableCollection<LogItem> Logs { get; set; } = [];
    [ObservableProperty] public partial Pirep? Pirep { get; set; }

    public LiveFlightViewModel(IAppManager appManager, IAsyncSubscriber<AddLogEvent> eventLogSubscriber,
        IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _appManager = appManager;

        _stateChangeSubscriber = stateChangeSubscriber;
        _eventLogSubscriber = eventLogSubscriber;

        this.WhenActivated(RegisterListeners);
    }

    public ViewModelActivator Activator { get; } = new();

    private void RegisterListeners(CompositeDisposable disposable)
    {
        _stateChangeSubscriber.Subscribe((args, ct) =>
            {
                // Only a simulator connection error or exit clears the log; Pirep and FlightState
                // keep their values.
                if (args.State is SessionStateChange.ConnectSimError or SessionStateChange.Exiting) ResetFlight();

                return ValueTask.CompletedTask;
            })
            .DisposeWith(disposable);

        //React to the Pirep, this gets set on starting a flight
        this.WhenAnyValue(x => x._appManager.Session.Pirep)
            .WhereNotNull()
            .Subscribe(pirep =>
            {
                // The PIREP's stored display logs are appended to whatever Logs already holds, so
                // entries can repeat when the PIREP is set again.
                Pirep = pirep;

                //Load the display logs from the PIREP
                foreach (var log in pirep.DisplayLogs) AddLogItem(log);
            })
            .DisposeWith(disposable);

        // The phase follows the PIREP's state
        this.WhenAnyValue(x => x.Pirep!.State)
            .Subscribe(SetFlightPhase)
            .DisposeWith(disposable);

        // Listen for new Log items from a flow
        _eventLogSubscriber.Subscribe((ev, _) =>
            {
                // Events may arrive off the UI thread; AddLogItem marshals the add.
                AddLogItem(ev.LogItem);

                return ValueTask.CompletedTask;
            })
            .DisposeWith(disposable);
    }

    private void AddLogItem(LogItem log)
    {
        // Dispatch to UI thread, incase this is from the flowcontroller
        DispatcherHelper.RunOnMainThread(() => { Logs.Add(log); });
    }

    private void SetFlightPhase(PirepState state)
    {
        Log.Information("Setting pirep state - {state}", state);
        FlightState = state.ToStringFast();
    }

    private void ResetFlight()
    {
        // Like AddLogItem, this goes through the dispatcher so it can be called from any thread.
        DispatcherHelper.RunOnMainThread(() => { Logs.Clear(); });
    }
}
