using FSUIPC;

namespace Acars.SimClient.Windows.FsuipcClient.Commands;

/// <summary>
/// Only Pause maps to an FSUIPC control; any other event completes true without
/// sending anything.
/// </summary>
internal sealed class SendEventCommand(SimEvent ev) : FsuipcCommand<bool>
{
    public override void Execute()
    {
        try
        {
            if (ev == SimEvent.Pause)
            {
                // The second argument is the control parameter, zero here.
                FSUIPCConnection.SendControlToFS(FsControl.PAUSE_ON, 0);
            }
            SetResult(true);
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
