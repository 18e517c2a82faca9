/*
 * Contract for a realtime client built over Nakama types: connection settings and identity
 * properties, connecting and disconnecting, channel messaging, user status, and joining or leaving
 * a match. Connection changes and new messages are raised through the two handler events,
 * alongside property change notifications.
 */
using Acars.Models.Remote;
using Acars.Realtime.Events;
using Acars.Realtime.Models;
using System.ComponentModel;
using Nakama;

namespace Acars.Realtime.Interfaces
{
    public interface IRealtimeClient
    {
        string DisplayName { get; }
        /// <summary>
        /// Endpoint parts are init-only, so they are fixed once the client is built.
        /// </summary>
        string Scheme { get; init; }
        string Host { get; init; }
        int Port { get; init; }
        string Key { get; set; }
        User User { get; set; }
        string Domain { get; set; }
        string LicenseKey { get; set; }
        string AirlineId { get; set; }
        string AirlineUrl { get; set; }
        
        event RealtimeClient.ConnectionChangedHandler ConnectionChangedEvent;
        event RealtimeClient.NewMessageHandler NewMessageEvent;

        Task<bool> Connect();
        Task<IApiUser> GetUser(string userId);
        Task SetUserStatus(StatusUpdate status);
        Task SendMessageToChannel(string message);
        /// <summary>
        /// Both limits default to 100 when omitted.
        /// </summary>
        Task<IList<MessageEvent>> GetLatestMessages(int batchSize = 100, int maxMessages = 100);
        Task<IList<IApiChannelMessage>> GetUnreadMessages(int batchSize = 100);
        Task Disconnect();
        event PropertyChangedEventHandler PropertyChanged;
        event PropertyChangingEventHandler PropertyChanging;
        Task<IMatch> JoinMatch();
        Task LeaveMatch(IMatch match);
    }
}
