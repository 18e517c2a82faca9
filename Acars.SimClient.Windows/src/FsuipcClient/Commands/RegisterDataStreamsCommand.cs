/*
 * Runs the client's stream registration and completes with true once it returns. Any exception it
 * throws becomes the task's failure instead.
 */
namespace Acars.SimClient.Windows.FsuipcClient.Commands;

internal sealed class RegisterDataStreamsCommand(FsuipcClientBase client) : FsuipcCommand<bool>
{
    public override void Execute()
    {
        try
        {
            client.RegisterDataStreamsOnThread();
            SetResult(true);
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
