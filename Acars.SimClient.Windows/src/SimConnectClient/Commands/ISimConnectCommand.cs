/*
 * Contract for a command that runs against a SimConnect instance or is cancelled.
 */
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

internal interface ISimConnectCommand
{
    void Execute(SimConnect simconnect);
    void Cancel();
}
