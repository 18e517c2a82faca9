/*
 * Builds the start request by registering the "S" dataref group and then reading that group's
 * current values. The values are parsed into the client, and the client assembles an
 * AcarsStartRequest from them. BuildStartRequest takes no arguments, so it must run after
 * ParseGroupResponse has stored the "S" values on the client.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Messages;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal sealed class StartRequestCommand(XPlaneClientBase client) : XPlaneCommand<AcarsStartRequest>
{
    private readonly XPlaneClientBase _client = client;

    public override async Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct)
    {
        try
        {
            var startSim = new AcarsPluginRequest
            {
                Type = RequestType.Register,
                Data = new RequestData(new DatarefRequest
                {
                    Group = "S",
                    Datarefs = DRefGroup.GetAddresses("S")
                })
            };

            await sendReceive(startSim, ct);

            var startRequest = new AcarsPluginRequest
            {
                Type = RequestType.Datarefs,
                Data = new RequestData(new DatarefRequest { Group = "S" })
            };

            var read = await sendReceive(startRequest, ct);

            // A null reply becomes a SimClientError, which the catch below routes into the task.
            if (read is null)
            {
                throw new SimClientError("Error reading response from XPlane");
            }

            _client.ParseGroupResponse("S", read);

            SetResult(_client.BuildStartRequest());
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
