/*
 * Connects the signed-in user to the realtime messaging service and mirrors its messages into an
 * observable collection for the UI. Subscribe builds a client from app config and the profile,
 * connects, loads recent messages and then attaches the new-message handler; Unsubscribe
 * disconnects and detaches it. The handler appends on the main thread under a lock.
 */
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Realtime;
using Acars.Realtime.Events;
using Acars.Realtime.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using JsonFlatFileDataStore;
using Serilog;
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using BRILEVIO.Utilities.Logging;
using BRILEVIO.Utilities.Storage;

namespace Acars.Client.Windows.Managers;

public partial class RealtimeManager : ObservableObject, IRealtimeManager
{
    private readonly IAppConfig _appConfig;
    private readonly Lock _syncLock = new();
    [ObservableProperty] private IDataStore _dataStore;
    [ObservableProperty] private ObservableCollection<MessageEvent> _messages = [];

    public RealtimeManager(IAppConfig appConfig)
    {
        _appConfig = appConfig;
    }

    public IRealtimeClient Client { get; set; }

    public async Task Subscribe(Models.Remote.User user, Configuration.Profile profile)
    {
        Log.Information("Logging into telsatra...");

        user.GlobalId = _appConfig.AirlineConfig.GlobalUserId;
        // A fresh client is created on each call, with its preferences stored in user.prefs under
        // the airline root path.
        Client = new RealtimeClient(new JsonStore(profile.AirlineRootPath / "user.prefs"))
        {
            User = user,
            AirlineId = _appConfig.AirlineConfig.GlobalAirlineId,
            AirlineUrl = profile.Domain,
            Domain = _appConfig.Profile.Domain,
            LicenseKey = _appConfig.AirlineConfig.LicenseKey,
            Key = _appConfig.AppSettings.Realtime.Key,
            Scheme = _appConfig.AppSettings.Realtime.Scheme,
            Host = _appConfig.AppSettings.Realtime.Host,
            Port = _appConfig.AppSettings.Realtime.Port
        };

        Client.User.GlobalId = user.GlobalId;

        // Without a global user id from the airline config the client is never connected, and the
        // error is logged once.
        if (string.IsNullOrEmpty(Client.User.GlobalId))
        {
            SerilogUtils.ErrorOnce("ACARS Module is out of date, please update to the latest version", null);
            return;
        }

        try
        {
            var result = await Client.Connect();

            // A false result or a thrown exception both leave Messages and the event handler
            // untouched.
            if (!result) return;
        }
        catch (Exception ex)
        {
            SerilogUtils.ErrorOnce("Error connecting to client: " + ex.Message, null);
            return;
        }

        // Messages is replaced with an empty collection while history loads, then with one holding
        // the fetched messages.
        Messages = new ObservableCollection<MessageEvent>();

        var messages = await Client.GetLatestMessages(100, 100);

        Messages = new ObservableCollection<MessageEvent>(messages);
        // The handler is attached only after the history is loaded, so live messages are appended
        // after it.
        Client.NewMessageEvent += RealtimeClientOnNewMessageEvent;
    }

    public async Task Unsubscribe()
    {
        // Both Unsubscribe and GetUnreadMessages do nothing until Subscribe has assigned a client.
        if (Client == null)
            return;

        await Client.Disconnect();
        Client.NewMessageEvent -= RealtimeClientOnNewMessageEvent;
    }

    public async Task GetUnreadMessages()
    {
        if (Client == null)
            return;

        await Client.GetUnreadMessages(100);
    }

    private void RealtimeClientOnNewMessageEvent(MessageEvent ev)
    {
        DispatcherHelper.RunOnMainThread(() =>
        {
            using var _ = _syncLock.EnterScope();
            Messages?.Add(ev);
        });
    }
}
