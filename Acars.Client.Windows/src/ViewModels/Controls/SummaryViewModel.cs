/*
 * Keeps the end-of-flight PIREP summary text shown in the view, along with the action button text
 * and the user's notes. On activation it subscribes to three sources: changes to the notes, which
 * are copied into the session's PIREP; the session PIREP reaching Arrived; and session state
 * events. Both a Completed event and an arrived PIREP render the summary from an embedded Scriban
 * template, while a flight start puts the placeholder text back. Rendering reads the PIREP from
 * the app manager's session, so a session with a PIREP must exist when FlightComplete runs.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acars.Client.Windows.Commands;
using Acars.Client.Windows.ViewModels.Scriban;
using Acars.Managers.Helpers;
using Acars.Client.Windows.Views.Controls;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Acars;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Extensions;
using Acars.Models.SimClient.Structs;
using Acars.SimClient.Events;
using CommunityToolkit.Mvvm.ComponentModel;
using MessagePipe;
using Microsoft.Extensions.Localization;
using Nuke.Common.IO;
using ReactiveUI;
using Serilog;
using Scriban;
using Control = System.Windows.Controls.Control;

namespace Acars.Client.Windows.ViewModels.Controls;

public partial class SummaryViewModel : ObservableObject, IActivatableViewModel
{
    private readonly IAppManager _appManager;
    private readonly IAsyncSubscriber<SessionStateChangedEvent> _stateChangeSubscriber;

    public ViewModelActivator Activator { get; } = new();

    public SummaryViewModel(IAppManager appManager, IStringLocalizer localizer, IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _appManager = appManager;
        _stateChangeSubscriber = stateChangeSubscriber;

        ActionButtonText = localizer["Action_StartFlight"];
        PirepSummary = localizer["Summary_End_of_Flight"];

        // Subscriptions are made on each activation and are tied to the activation's disposable,
        // so they end when the view model deactivates.
        this.WhenActivated(RegisterListeners);

        // This runs after the localized assignment above, so the summary starts with the
        // placeholder text set in DefaultPirepSummary.
        DefaultPirepSummary();
    }

    /// <summary>
    /// Button text under form, text changes during sim session
    /// </summary>
    [ObservableProperty]
    private string _actionButtonText;

    /// <summary>
    /// Pirep summary
    /// </summary>
    [ObservableProperty]
    private string _pirepSummary;

    /// <summary>
    /// Notes set by user
    /// </summary>
    [ObservableProperty]
    private string _pirepNotes = "";

    private void RegisterListeners(CompositeDisposable disposable)
    {
        // Notes
        this.WhenAnyValueUnsafe(x => x.PirepNotes)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe((notes) =>
            {
                // Notes typed while there is no session or PIREP are dropped, and reach a later
                // PIREP only when the notes change again.
                if (_appManager.Session is null || _appManager.Session.Pirep is null) return;
                _appManager.Session.Pirep.Notes = notes;
            }).DisposeWith(disposable);

        // Pirep state changes
        this.WhenAnyValue(x => x._appManager.Session.Pirep)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe((pirep) =>
            {
                // Only the Arrived state renders the summary. WhereNotNull above keeps a missing
                // PIREP from reaching this check.
                if (pirep.State == PirepState.Arrived)
                {
                    FlightComplete();
                }
            }).DisposeWith(disposable);

        // Sim state
        _stateChangeSubscriber.Subscribe(async (args, ct) =>
        {
            // Completed (published when an arrived flight is complete) and an arrived PIREP both
            // rebuild the summary, so it can be rendered twice for one flight.
            if (args.State == SessionStateChange.Completed)
            {
                // Flight Complete
                FlightComplete();
            }
            else if (args.State is SessionStateChange.FlightBegins or SessionStateChange.FlightBeginsManual)
            {
                // Ongoing flight, flip back to defaults
                ResetAndClearFlight();
            }
        }).DisposeWith(disposable);
    }

    private void DefaultPirepSummary()
    {
        PirepSummary = $"The summary will be available at the end of the flight";
    }

    /// <summary>
    /// The property is bound to the view, so the work is marshalled to the main thread. The
    /// returned task is already complete, so callers do not wait for the render.
    /// </summary>
    public Task FlightComplete()
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            PirepSummary = CreatePirepSummary(_appManager.Session.Pirep!);
        });

        return Task.CompletedTask;
    }

    /// <summary>
    /// The PIREP is exposed to the template as the global "Pirep". Keeping the .NET member names
    /// means the template writes Pirep.Notes rather than Scriban's default snake_case names.
    /// </summary>
    public static string CreatePirepSummary(Pirep pirep)
    {
        Log.Information("Creating PIREP summary");

        var scriptGlobals = new Formatter();
        scriptGlobals.Add("Pirep", pirep);
        var context = new TemplateContext();
        context.PushGlobal(scriptGlobals);
        context.MemberRenamer = member => member.Name;

        // Takes the first embedded resource whose name contains "Summary.template". When none
        // matches, the method logs an error and returns an empty string.
        var resource = Assembly.GetExecutingAssembly().GetManifestResourceNames()
            .FirstOrDefault(q => q.Contains("Summary.template"));

        if (resource is null)
        {
            Log.Error("Resource for summary template not found!");
            return "";
        }

        using var stream = Assembly.GetExecutingAssembly()
            .GetManifestResourceStream(resource);

        // A listed resource that yields no stream throws instead of rendering.
        using var reader = new StreamReader(stream ?? throw new InvalidOperationException());

        // The template is read and parsed again on every call.
        return Template.Parse(reader.ReadToEnd()).Render(context);
    }

    /// <summary>
    /// Only the summary text is reset; the notes and the button text keep their values.
    /// </summary>
    private void ResetAndClearFlight()
    {
        DefaultPirepSummary();
    }
}
