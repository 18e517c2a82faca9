/*
 * Realtime event carrying whether the client is now connected.
 */
namespace Acars.Realtime.Events
{
    public record ConnectionEvent : RealtimeEvent
    {
        public bool IsConnected { get; set; }
    }
}
