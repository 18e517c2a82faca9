/*
 * Runs the client's closest-airport lookup and completes the command's task with the returned
 * Airport or with the thrown exception.
 */
using Acars.Models.SimObjects;

namespace Acars.SimClient.Windows.FsuipcClient.Commands;

internal sealed class FindClosestAirportCommand(FsuipcClientBase client) : FsuipcCommand<Airport>
{
    public override void Execute()
    {
        try
        {
            SetResult(client.FindClosestAirportInternal());
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
