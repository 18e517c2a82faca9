/*
 * Holds the Discord application id and a rich-presence switch, which is on by default.
 */
using Microsoft.Extensions.Configuration;

namespace Acars.Configuration.App;

public sealed class DiscordConfig
{
    public string ApplicationId { get; set; } = "DISCORD_APPLICATION_ID";
    public bool RichPresenceEnabled { get; set; } = true;
}
