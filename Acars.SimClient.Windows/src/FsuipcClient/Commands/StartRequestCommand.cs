/*
 * Processes the Start offset group, then completes with whatever BuildStartRequestDtoIfReady
 * returns. FSUIPC errors are rewrapped as SimClientError carrying only the message, and other
 * exceptions pass through unchanged.
 */
using Acars.Models.SimClient;
using FSUIPC;

namespace Acars.SimClient.Windows.FsuipcClient.Commands;

internal sealed class StartRequestCommand(FsuipcClientBase client) : FsuipcCommand<AcarsStartRequest>
{
    public override void Execute()
    {
        try
        {
            FSUIPCConnection.Process(SimGroups.Start);
            SetResult(client.BuildStartRequestDtoIfReady());
        }
        catch (FSUIPCException ex)
        {
            SetException(new SimClientError(ex.Message));
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
