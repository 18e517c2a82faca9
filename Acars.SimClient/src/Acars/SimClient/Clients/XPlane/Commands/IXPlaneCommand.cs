/*
 * Contract for a cancellable command that exchanges AcarsPluginRequest and AcarsPluginResponse
 * messages through a send-and-receive delegate the caller supplies.
 */
using Acars.Models.SimClient.Messages;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal interface IXPlaneCommand
{
    Task ExecuteAsync(Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive, CancellationToken ct);
    void Cancel();
}
