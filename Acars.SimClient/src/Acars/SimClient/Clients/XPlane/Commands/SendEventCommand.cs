/*
 * Sends one request of the given type with no data payload and ignores the reply. The task
 * completes with true once the round trip finishes, or faults with whatever the send threw.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient.Messages;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal sealed class SendEventCommand(RequestType requestType) : XPlaneCommand<bool>
{
    private readonly RequestType _requestType = requestType;

    public override async Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct)
    {
        try
        {
            var request = new AcarsPluginRequest { Type = _requestType };
            await sendReceive(request, ct);
            SetResult(true);
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
