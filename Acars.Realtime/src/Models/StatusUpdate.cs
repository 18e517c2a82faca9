/*
 * Payload with a single status string, passed to SetUserStatus.
 */
namespace Acars.Realtime.Models;

public record StatusUpdate
{
    public string Status { get; set; } = "";
}
