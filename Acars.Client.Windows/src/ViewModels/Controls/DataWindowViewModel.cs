/*
 * Shows the latest telemetry as a list of name/value rows and exposes commands that copy or log
 * it. Each telemetry event is stored as the current request and flattened, on the main thread,
 * into rows keyed by name. Rows for names already present are updated in place, and new names are
 * appended. When the session becomes null, the rows are cleared. Both commands serialize the
 * stored request with the debug JSON options.
 */
using System.Collections.ObjectModel;
using Acars.Managers.Interfaces;
using Acars.Models.Database;
using Acars.Models.Events;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Text.Json;
using System.Windows;
using MessagePipe;
using ReactiveUI;
using BRILEVIO.Utilities.Json;
using VML.Sim.Models;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Acars.Client.Windows.Extensions;

namespace Acars.Client.Windows.ViewModels.Controls;


public partial class DataWindowViewModel : ObservableObject, IActivatableViewModel
{
    private readonly IAppManager _appManager;
    private readonly ISessionManager _sessionManager;
    private readonly IAsyncSubscriber<TelemetryEvent> _telemetrySubscriber;
    /// <summary>
    /// Holds the last received request. It is null until the first event arrives, and both commands
    /// do nothing while it is null.
    /// </summary>
    private AcarsDataRequest? _acarsData;

    public ViewModelActivator Activator { get; } = new();

    public DataWindowViewModel(
        ISessionManager sessionManager,
        IAppManager appManager,
        IAsyncSubscriber<TelemetryEvent> telemetrySubscriber
    )
    {
        _sessionManager = sessionManager;
        _appManager = appManager;
        _telemetrySubscriber = telemetrySubscriber;

        AcarsDataGrid = [];

        this.WhenActivated(RegisterListeners);
    }

    public ObservableCollection<Kvp> AcarsDataGrid { get; set; }


    private void RegisterListeners(CompositeDisposable disposable)
    {
        // UI telemetry stuff
        _telemetrySubscriber.Subscribe(OnTelemetryEventHandler).DisposeWith(disposable);

        // Reset telemetry when flight ends
        this.WhenAnyValue(x => x._appManager.Session)
            .Where(x => x == null)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async _ =>
            {
                await ResetFlightEvent();

                return Unit.Default;
            })
            .Subscribe()
            .DisposeWith(disposable);
    }

    private async ValueTask OnTelemetryEventHandler(TelemetryEvent args, CancellationToken ct)
    {
        // The request is stored before the grid update, so copy and log always use the newest
        // event.
        _acarsData = args.Data;
        await UpdateAcarsData(args.Data);
    }

    [RelayCommand]
    private void CopyToClipboard()
    {
        if (_acarsData is null)
            return;

        var json = JsonSerializer.Serialize(_acarsData, NsJson.DebugOptions);
        Clipboard.SetText(json);
    }

    [RelayCommand]
    private void WriteToLog()
    {
        if (_acarsData is null)
            return;

        var json = JsonSerializer.Serialize(_acarsData, NsJson.DebugOptions);
        Serilog.Log.Information(json);
    }

    private Task UpdateAcarsData(AcarsDataRequest acarsData)
    {
        // AcarsDataGrid is bound to the UI, so every change to it is made through the main-thread
        // dispatcher.
        DispatcherHelper.RunOnMainThread(() =>
                {
                    // A missing or empty Id is replaced with a new one before serialization, which
                    // writes it back onto the request object.
                    if (!acarsData.Id.IsInitialized() || string.IsNullOrEmpty(acarsData.Id.Value))
                    {
                        acarsData.Id = TelemetryId.New();
                    }

                    // Serializing to a document lets every top-level property be listed without
                    // naming each one. The name checks below must match the names as DebugOptions
                    // writes them.
                    var jsonDoc = JsonSerializer.SerializeToDocument(acarsData, NsJson.DebugOptions);

                    foreach (var prop in jsonDoc.RootElement.EnumerateObject())
                    {
                        var name = prop.Name;

                        string value;
                        if (name == "LatLon")
                        {
                            // Position is shown compactly. For example, Latitude 51.47 and
                            // Longitude -0.45 become "51.47,-0.45".
                            value = $"{prop.Value.GetProperty("Latitude")},{prop.Value.GetProperty("Longitude")}";
                        }
                        else if (name is "BeaconLights" or "StrobeLights" or "LandingLights" or "LogoLights"
                                 or "TaxiLights" or "WingLights" or "NavigationLights")
                        {
                            // Lights are listed with the features below
                            continue;
                        }
                        else
                        {
                            // Any other value is shown as its raw JSON, so strings keep their
                            // quotes and nested objects appear as JSON text.
                            value = prop.Value.GetRawText();
                        }

                        // A linear search by name keeps one row per name, so repeated events
                        // update rows instead of adding duplicates.
                        var kvp = AcarsDataGrid.FirstOrDefault(k => k is not null && k.Name == name);
                        if (kvp is null || string.IsNullOrEmpty(kvp.Name))
                        {
                            kvp = new Kvp(name, value);
                            AcarsDataGrid.Add(new Kvp(name, value));
                        }
                        else
                        {
                            kvp.Value = value;
                        }
                    }

                    foreach (var feature in AircraftFeatureExtensions.GetValues())
                    {
                        // A feature absent from the dictionary is skipped, so an existing row for
                        // it keeps its previous value.
                        if (!acarsData.Features.TryGetValue(feature, out var featureValue))
                        {
                            continue;
                        }

                        var name = feature.ToStringFast();
                        // The nullable flag maps to three states: null gives "ignored", true gives
                        // "on" and false gives "off".
                        var value = featureValue == null ? "ignored" : featureValue == true ? "on" : "off";

                        var kvp = AcarsDataGrid.FirstOrDefault(k => k.Name == name);
                        if (kvp is null || string.IsNullOrEmpty(kvp.Name))
                        {
                            kvp = new Kvp(name, value);
                            AcarsDataGrid.Add(kvp);
                        }
                        else
                        {
                            kvp.Value = value;
                        }
                    }
                }
            )
            ;

        return Task.CompletedTask;
    }


    private Task ResetFlightEvent()
    {
        // Clear listView item
        DispatcherHelper.RunOnMainThread(() => { AcarsDataGrid.Clear(); });

        return Task.CompletedTask;
    }
}
