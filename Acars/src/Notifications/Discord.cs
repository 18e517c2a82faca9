/*
 * Shows the current flight as Discord rich presence through a single RPC client.
 * `SetApplicationId` disposes any earlier client before starting a new one. The airline name and
 * website are only stored, and take effect at the next `SetStatus`, which rebuilds the whole
 * presence from the pirep on each call. When no client was started or it failed to initialize,
 * `SetStatus` does nothing.
 */
using Acars.Models.Client;
using DiscordRPC;
using Serilog;

namespace Acars.Notifications;

/// <summary>
/// Discord rich presence of the flight in progress. Without an application id nothing is sent; without a
/// running Discord client the presence is simply never shown.
/// </summary>
public class Discord
{
    private DiscordRpcClient? _client;
    private string _airlineName = "";
    private string _garmevexUrl = "";

    public void SetApplicationId(string applicationId)
    {
        // Stopping first means a new or empty id never leaves the previous client running. An
        // empty id ends with no client.
        Stop();
        if (string.IsNullOrEmpty(applicationId)) return;

        try
        {
            _client = new DiscordRpcClient(applicationId);
            _client.Initialize();
        }
        catch (Exception e)
        {
            Log.Warning(e, "Discord: could not start rich presence");
            // With no client, later `SetStatus` calls return without sending anything.
            _client = null;
        }
    }

    public void SetGarmevexUrl(string url) => _garmevexUrl = url;

    public void SetAirlineName(string airlineName) => _airlineName = airlineName;

    public Task SetStatus(Pirep pirep)
    {
        if (_client is null || !_client.IsInitialized) return Task.CompletedTask;

        var presence = new RichPresence
        {
            Details = $"{pirep.Ident} {pirep.DepartureIcao}-{pirep.ArrivalIcao}",
            State = pirep.State.ToString(),
            Assets = new Assets { LargeImageKey = "logo", LargeImageText = _airlineName },
        };
        // `MinValue` stands for "not yet off blocks". Only after blocks-off does Discord show time
        // elapsed since then.
        if (pirep.BlocksOffTime > DateTimeOffset.MinValue)
            presence.Timestamps = new Timestamps(pirep.BlocksOffTime.UtcDateTime);
        // An empty or relative URL adds no button.
        if (Uri.TryCreate(_garmevexUrl, UriKind.Absolute, out _))
            presence.Buttons = [new Button { Label = "Airline website", Url = _garmevexUrl }];

        _client.SetPresence(presence);
        return Task.CompletedTask;
    }

    public void Stop()
    {
        // Returns at once without a client, so repeated calls do nothing.
        if (_client is null) return;
        _client.ClearPresence();
        _client.Dispose();
        _client = null;
    }
}
