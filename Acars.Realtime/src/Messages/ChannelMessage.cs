namespace Acars.Realtime.Messages;

/// <summary>
/// Base of the messages sent over a realtime channel (Location).
/// </summary>
public abstract class ChannelMessage;
