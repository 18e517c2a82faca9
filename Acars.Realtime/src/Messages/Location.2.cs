/*
 * MessagePack-serialized latitude/longitude position with an id and an ident.
 */
using MessagePack;

namespace Acars.Realtime.Messages;

[MessagePackObject]
public record Location()
{
    /// <summary>
    /// Integer keys define the wire layout, so keep them stable.
    /// </summary>
    [Key(0)]
    public string Id { get; set; } = "";

    [Key(1)]
    public string Ident { get; set; } = "";

    [Key(2)]
    public double Latitude { get; set; }

    [Key(3)]
    public double Longitude { get; set; }
}
