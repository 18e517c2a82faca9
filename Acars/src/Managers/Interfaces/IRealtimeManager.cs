/*
 * Declares realtime messaging with property-change notifications. Received messages are kept in an
 * observable collection; callers subscribe for a user and profile, unsubscribe, or fetch unread
 * messages.
 */
using System.Collections.ObjectModel;
using Acars.Configuration;
using Acars.Models.Remote;
using Acars.Realtime.Events;
using Acars.Realtime.Interfaces;

namespace Acars.Managers.Interfaces;

public interface IRealtimeManager : System.ComponentModel.INotifyPropertyChanged
{
    ObservableCollection<MessageEvent> Messages { get; set; }
    IRealtimeClient? Client { get; set; }

    Task Subscribe(User user, Profile profile);
    Task Unsubscribe();
    Task GetUnreadMessages();
}
