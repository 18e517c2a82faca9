/*
 * Connects the user to the realtime messaging client and keeps an observable list of its messages.
 * Subscribe builds the client from the app configuration and profile, connects, and loads the
 * latest messages before it listens for new ones. Unsubscribe disconnects and detaches that
 * listener. A failure while subscribing is logged once and returns before the listener is
 * attached.
 */
using System.Collections.ObjectModel;
using Acars.Configuration;
using Acars.Models.Remote;
using Acars.Realtime;
using Acars.Realtime.Events;
using Acars.Realtime.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using JsonFlatFileDataStore;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Storage;
using BRILEVIO.Utilities.Logging;

namespace Acars.Managers;

public partial class RealtimeManager : ObservableObject, Interfaces.IRealtimeManager
{
    [ObservableProperty]
    private IDataStore _dataStore;

    protected IRealtimeClient Client { get; set; }

    [ObservableProperty]
    ObservableCollection<MessageEvent> _messages;

    public async Task Subscribe(User user, Profile profile)
    {
        Log.Information("Logging into telsatra...");
        user.GlobalId = AppConfig.Instance.AirlineConfig.GlobalUserId;
        Client = new RealtimeClient(new JsonStore(profile.AirlineRootPath / "user.prefs"))
        {
            User = user,
            AirlineId = AppConfig.Instance.AirlineConfig.GlobalAirlineId,
            AirlineUrl = profile.Domain,
            Domain = AppConfig.Instance.Profile.Domain,
            LicenseKey = AppConfig.Instance.AirlineConfig.LicenseKey,
            Key = AppConfig.Instance.Values.Realtime.Key
        };
        Client.User.GlobalId = user.GlobalId;
        // An empty global id stops here before connecting, but Client stays assigned, so
        // Unsubscribe and GetUnreadMessages will still call into it.
        if (string.IsNullOrEmpty(Client.User.GlobalId))
        {
            SerilogUtils.ErrorOnce("ACARS Module is out of date, please update to the latest version");
            return;
        }
        try
        {
            await Client.Connect();
        }
        catch (Exception e)
        {
            SerilogUtils.ErrorOnce("Error connecting to client: " + e.Message);
            return;
        }

        Messages = [];

        var messages = await Client.GetLatestMessages(100, 100);

        Messages = new ObservableCollection<MessageEvent>(messages);

        // The handler is attached only after the initial load, so the collection is replaced first
        // and then only appended to.
        Client.NewMessageEvent += RealtimeClientOnNewMessageEvent;
    }

    public async Task Unsubscribe()
    {
        if (Client == null)
        {
            return;
        }
        await Client.Disconnect();
        Client.NewMessageEvent -= RealtimeClientOnNewMessageEvent;
    }

    public async Task GetUnreadMessages()
    {
        if (Client == null)
        {
            return;
        }

        await Client.GetUnreadMessages(100);
    }

    private void RealtimeClientOnNewMessageEvent(MessageEvent ev)
    {
        // A new message may arrive off the main thread, so the change to the collection is
        // marshalled onto it.
        DispatcherHelper.RunOnMainThread(() =>
        {
            Messages?.Add(ev);
        });
    }
}
