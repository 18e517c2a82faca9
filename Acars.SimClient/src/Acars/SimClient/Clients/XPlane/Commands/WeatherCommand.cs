/*
 * Reads the current values of the "W" dataref group, the group RegisterDataStreamsCommand
 * registers, and passes them to the client's parser. The task completes with the Weather the
 * client builds from that parsed state.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient.Messages;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal sealed class WeatherCommand(XPlaneClientBase client) : XPlaneCommand<Weather>
{
    private readonly XPlaneClientBase _client = client;

    public override async Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct)
    {
        try
        {
            var readRequest = new AcarsPluginRequest
            {
                Type = RequestType.Datarefs,
                Data = new RequestData(new DatarefRequest { Group = "W" })
            };

            var read = await sendReceive(readRequest, ct);

            if (read is null)
            {
                throw new SimClientError("Error reading response from XPlane");
            }

            // Parsing has to come first, because BuildWeather takes no arguments and works from
            // what the client holds.
            _client.ParseGroupResponse("W", read);
            SetResult(_client.BuildWeather());
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
