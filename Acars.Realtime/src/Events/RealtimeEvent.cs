/*
 * Empty base record that the connection and message events derive from.
 */
namespace Acars.Realtime.Events;

public record RealtimeEvent;
