/*
 * Registers two dataref groups with the plugin, "D" first and then "W", each carrying the
 * addresses DRefGroup gives for that group. The command completes with true once both requests
 * have returned.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient.Messages;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal sealed class RegisterDataStreamsCommand : XPlaneCommand<bool>
{
    public override async Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct)
    {
        try
        {
            var dataStreams = new AcarsPluginRequest
            {
                Type = RequestType.Register,
                Data = new RequestData(new DatarefRequest
                {
                    Group = "D",
                    Datarefs = DRefGroup.GetAddresses("D")
                })
            };

            // The reply is not inspected, so finishing the await counts as success. A thrown error
            // skips the weather registration and faults the task.
            await sendReceive(dataStreams, ct);

            var weather = new AcarsPluginRequest
            {
                Type = RequestType.Register,
                Data = new RequestData(new DatarefRequest
                {
                    Group = "W",
                    Datarefs = DRefGroup.GetAddresses("W")
                })
            };

            await sendReceive(weather, ct);

            SetResult(true);
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
