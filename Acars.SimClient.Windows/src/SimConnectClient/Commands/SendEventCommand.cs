using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// Fire-and-forget event dispatch. Pause transmits the Pause client event to the
/// user object; other events are ignored.
/// </summary>
internal sealed class SendEventCommand : ISimConnectCommand
{
    internal SendEventCommand(SimEvent simEvent)
    {
        _event = simEvent;
    }

    private readonly SimEvent _event;

    public void Execute(SimConnect simconnect)
    {
        if (_event == SimEvent.Pause)
        {
            // The data value 1 is sent with the Pause event; any other SimEvent sends nothing.
            simconnect.TransmitClientEvent(
                SimConnect.SIMCONNECT_OBJECT_ID_USER,
                SimClientEvent.Pause,
                1u,
                SimClientGroups.IdPriorityStandard,
                SIMCONNECT_EVENT_FLAG.DEFAULT);
        }
    }

    /// <summary>
    /// There is no task to cancel.
    /// </summary>
    public void Cancel() { }
}
