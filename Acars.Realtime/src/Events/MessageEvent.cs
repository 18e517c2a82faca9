/*
 * Realtime event for one incoming message, tagged chat, status or broadcast, with its Nakama
 * sender.
 */
using Acars.Realtime.Messages;
using Nakama;

namespace Acars.Realtime.Events;

public record MessageEvent : RealtimeEvent
{
    public string Id { get; set; } = "";
    public string Message { get; set; } = "";
    public MessageType Type { get; set; }
    public IApiUser User { get; set; }
    public DateTime CreatedAt { get; set; }
    /// <summary>
    /// New messages start out unread.
    /// </summary>
    public bool Unread { get; set; } = true;
}

public enum MessageType
{
    Chat,
    Status,
    Broadcast,
}
