namespace Acars.Configuration.App;

/// <summary>
/// Realtime configuration settings.
/// </summary>
public sealed class RealtimeConfig
{
    /// <summary>
    /// Gets or sets the WebSocket key.
    /// </summary>
    public string Key { get; set; } = "YOUR_REALTIME_KEY";
    /// <summary>
    /// Separate from Key, which is for the WebSocket connection.
    /// </summary>
    public string HttpKey { get; set; } = "YOUR_REALTIME_HTTP_KEY";

    /// <summary>
    /// Address of the realtime server, handed to RealtimeClient's Scheme, Host and Port.
    /// </summary>
    public string Scheme { get; set; } = "https";
    public string Host { get; set; } = "acars.telsatra.net";
    public int Port { get; set; } = 443;
}
