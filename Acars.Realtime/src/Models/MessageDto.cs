/*
 * Plain message transfer shape, with the timestamp kept as text rather than DateTime.
 */
using Acars.Realtime.Events;

namespace Acars.Realtime.Models;

public record MessageDto
{
    public string Message { get; set; } = "";
    public MessageType MessageType { get; set; }
    public string CreatedAt { get; set; } = "";
}
