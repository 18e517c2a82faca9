/*
 * Three event kinds: connection made, connection lost, or error.
 */
namespace Acars.SimClient.Enums;

public enum SimClientEventKind
{
    Connected,
    Disconnected,
    Error
}
