using System.Collections.ObjectModel;
using Acars.Managers.Interfaces;
using Acars.Realtime.Events;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.Client.Windows.ViewModels.Controls;

/// <summary>
/// ViewModel for the messages panel that displays datalink messages.
/// </summary>
public class MessagesViewModel : ObservableRecipient
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MessagesViewModel"/> class.
    /// </summary>
    /// <param name="realtimeManager">The realtime manager providing the messages collection.</param>
    public MessagesViewModel(IRealtimeManager realtimeManager)
    {
        // Shares the manager's collection instance, so the view sees messages as the manager adds
        // them, and follows the new one Subscribe sets on each (re)connect. A null falls back to an
        // empty collection the manager has no link to.
        realtimeManager.WhenAnyValue(x => x.Messages).Subscribe(messages => Messages = messages ?? []);
    }

    /// <summary>
    /// Gets the collection of message events to display.
    /// </summary>
    public ObservableCollection<MessageEvent> Messages { get; private set => SetProperty(ref field, value); }
}
