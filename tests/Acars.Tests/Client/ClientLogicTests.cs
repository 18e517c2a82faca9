using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Acars.ApiClient;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.Client.Windows;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Client.Windows.ViewModels.Controls.Forms;
using Acars.Client.Windows.ViewModels.Controls.Validators;
using Acars.Configuration;
using Acars.Handlers.Events;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Keys;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.Realtime.Events;
using Acars.Services.Interfaces;
using Acars.SimClient.Events;
using MessagePipe;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Refit;

namespace Acars.Tests.Client;

public class ClientLogicTests
{
    [Fact]
    public void ProfileListReconciler_keeps_the_bound_collection_and_its_order()
    {
        var a = new ProfileListItem("a", "Airline A");
        var b = new ProfileListItem("b", "Airline B");
        var current = new ObservableCollection<ProfileListItem> { a, b };

        // b is removed, c is appended, and a is matched by id and keeps its old entry and name.
        ProfileListReconciler.Reconcile(current, [new ProfileListItem("c", "Airline C"), new ProfileListItem("a", "Renamed A")]);

        // b is gone, c is appended, a is matched by id and keeps its old entry.
        Assert.Equal([a, new ProfileListItem("c", "Airline C")], current);
    }

    [Fact]
    public void CreatePirepSummary_renders_the_embedded_template_with_the_formatter()
    {
        var pirep = new Pirep
        {
            DepartureIcao = "EGLL",
            ArrivalIcao = "LFPG",
            Notes = "smooth",
            BlocksOffTime = new DateTimeOffset(2024, 3, 5, 14, 7, 0, TimeSpan.Zero),
            BlocksOnTime = new DateTimeOffset(2024, 3, 5, 16, 2, 0, TimeSpan.FromHours(1))
        };

        var summary = SummaryViewModel.CreatePirepSummary(pirep);

        Assert.Contains("EGLL - LFPG", summary);
        // Date and time are shown as day, upper-case month and year, then HHmm with Z. For
        // example, 14:07 UTC becomes 1407Z, and 16:02 at +01:00 becomes 1502Z.
        Assert.Contains("05MAR2024", summary);
        Assert.Contains("1407Z", summary);
        Assert.Contains("1502Z", summary); // blocks on given at +01:00 is shown in UTC
        Assert.Contains("smooth", summary);
    }

    [Fact]
    public void Form_validators_report_lookup_errors_by_name_and_require_an_absolute_url()
    {
        var context = new ValidationContext(new object()) { MemberName = "DepartureIcao" };
        var flag = new CheckHasInvalidFlag();

        // Errors are held statically by member name, so every CheckHasInvalidFlag for
        // DepartureIcao sees them. The error is cleared straight after the check, and the EGLL
        // check below relies on that.
        CheckHasInvalidFlag.SetError("DepartureIcao", "Airport not found");
        var failed = flag.GetValidationResult("XXXX", context);
        CheckHasInvalidFlag.ClearError("DepartureIcao");

        Assert.Equal("Airport not found", failed?.ErrorMessage);
        Assert.Equal(["DepartureIcao"], failed!.MemberNames);
        Assert.Equal(ValidationResult.Success, flag.GetValidationResult("EGLL", context));

        var url = new UriValidation();
        Assert.Equal(ValidationResult.Success, url.GetValidationResult("https://va.example", context));
        // Without a scheme the text is not an absolute URL.
        Assert.NotEqual(ValidationResult.Success, url.GetValidationResult("va.example", context));
    }

    [Fact]
    public async Task A_second_launch_hands_its_link_arguments_to_the_running_instance()
    {
        // The running instance listens on loopback:11023 for a JSON string array.
        using var running = new UdpClient(new IPEndPoint(IPAddress.Loopback, 11023));

        // Port 11023 is fixed, so the test fails if another process holds it. Only the link
        // arguments arrive, and the program path in the first slot is dropped.
        new UriHandler().ForwardToRunningInstance(["acars.exe", $"{Files.PackId}:bid/42"]);

        // The wait is bounded, so a datagram that never comes fails the test instead of hanging
        // it.
        var received = await running.ReceiveAsync().WaitAsync(TimeSpan.FromSeconds(5));
        Assert.Equal([$"{Files.PackId}:bid/42"], JsonSerializer.Deserialize<string[]>(received.Buffer));
    }

    [Fact]
    public void The_live_flight_view_shows_the_phase_its_pirep_reaches()
    {
        var pipe = new ServiceCollection().AddMessagePipe(_ => { }).BuildServiceProvider();
        var liveFlight = new LiveFlightViewModel(null!, pipe.GetRequiredService<IAsyncSubscriber<AddLogEvent>>(),
            pipe.GetRequiredService<IAsyncSubscriber<SessionStateChangedEvent>>());
        liveFlight.Activator.Activate();
        liveFlight.Pirep = new Pirep(); // as the session's PIREP is handed to it

        // State changes after the Pirep is handed over, so FlightState must follow changes inside
        // the Pirep object. TaxiOut is shown as "Taxi Out".
        liveFlight.Pirep.State = PirepState.TaxiOut;

        Assert.Equal("Taxi Out", liveFlight.FlightState);
    }

    [Fact]
    public void The_messages_panel_follows_the_list_a_realtime_reconnect_sets()
    {
        var realtime = new Acars.Client.Windows.Managers.RealtimeManager(null!);
        var panel = new MessagesViewModel(realtime);
        // The list is replaced, not changed, and the panel must expose the very same instance.
        realtime.Messages = [new MessageEvent()];
        Assert.Same(realtime.Messages, panel.Messages);
    }

    [Fact]
    public void Sim_path_validation_reports_a_relative_path_and_accepts_an_install_folder()
    {
        // The constructor is skipped, and the object serves only as the validation context.
        // _simType is private, so it is set by reflection to match each validator's SimType.
        var settings = (SettingsViewModel)RuntimeHelpers.GetUninitializedObject(typeof(SettingsViewModel));
        var simType = typeof(SettingsViewModel).GetField("_simType", BindingFlags.NonPublic | BindingFlags.Instance)!;
        var context = new ValidationContext(settings);
        var xplane = Directory.CreateTempSubdirectory().FullName;
        // A temp folder holding Custom Scenery is accepted as an X-Plane install, while a bare
        // relative name is refused.
        Directory.CreateDirectory(Path.Combine(xplane, "Custom Scenery"));

        simType.SetValue(settings, SimType.Xplane);
        Assert.NotEqual(ValidationResult.Success, new SimPathValidation(SimType.Xplane).GetValidationResult("X-Plane 12", context));
        Assert.Equal(ValidationResult.Success, new SimPathValidation(SimType.Xplane).GetValidationResult(xplane, context));
        simType.SetValue(settings, SimType.Fs9);
        Assert.NotEqual(ValidationResult.Success, new SimPathValidation(SimType.Fs9).GetValidationResult("FS9", context));
    }

    [Fact]
    public async Task Bids_drop_the_page_state_of_the_search_before_them()
    {
        // CannedApi serves both interfaces. Members it does not name return null.
        var search = new FlightSearchViewModel(null!, null!, null!, DispatchProxy.Create<IGarmevexClient, CannedApi>(),
            DispatchProxy.Create<IUIStateService, CannedApi>());
        await search.SearchFlightsCommand.ExecuteAsync(null);
        // The canned MetaDto says CurrentPage 1 of LastPage 3, which gives "page 1/3".
        Assert.Equal("page 1/3", search.PageLabel);

        await search.GetBidsCommand.ExecuteAsync(null);

        Assert.Null(search.Pagination);
        // After bids the label is an empty string, not null.
        Assert.Equal("", search.PageLabel);
    }

    [Fact]
    public async Task A_slow_lookup_of_an_earlier_departure_code_does_not_replace_the_later_airport()
    {
        var airports = DispatchProxy.Create<IAirportService, CannedApi>();
        var container = new DryIoc.Container();
        container.RegisterDelegate(_ => airports);
        container.RegisterDelegate<IStringLocalizer>(_ => new Localizer());
        // ContainerLocator.Container is process-wide, so this registration is seen by any other
        // code that resolves from it.
        ContainerLocator.Container = container;
        var form = new AcarsForm(airports);

        form.DepartureIcao = "EGLL";
        await Task.Delay(700); // the EGLL lookup, which takes 1.5 s, is under way
        form.DepartureIcao = "LFPG";
        // Two seconds outlasts the EGLL lookup, which ends about 0.8 s after LFPG is set. A late
        // EGLL result therefore has time to arrive before the check.
        await Task.Delay(2000);

        Assert.Equal("LFPG", form.DepartureAirport?.ICAO);
    }

    /// <summary>The API, UI state and airport lookups the client view models above call.</summary>
    public class CannedApi : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name switch
        {
            "GetFlightsFromAcarsApi" => Task.FromResult<IApiResponse<DataContainer<List<Flight>>>>(
                Ok(new DataContainer<List<Flight>> { Data = [], MetaDto = new MetaDto { CurrentPage = 1, LastPage = 3 } })),
            "GetUserBids" => Task.FromResult<IApiResponse<UserBidsDto>>(Ok(new UserBidsDto())),
            "GetAirportFromApi" => Lookup((IcaoCode)args![0]!),
            _ => null
        };

        private static ApiResponse<T> Ok<T>(T content) =>
            new(new HttpResponseMessage(HttpStatusCode.OK) { RequestMessage = new HttpRequestMessage() }, content, new RefitSettings());

        private static async Task<ResultOrApiError<Airport>> Lookup(IcaoCode icao)
        {
            // Only EGLL is slow, so its result comes back after the later LFPG lookup.
            if (icao.Value == "EGLL") await Task.Delay(1500);
            return new Airport(icao.Value, 0, 0);
        }
    }
}
