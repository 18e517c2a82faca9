/*
 * Fetches airport data for the given ICAO code through the client and completes the task with that
 * airport or with the thrown exception.
 */
using Acars.Models.SimObjects;

namespace Acars.SimClient.Windows.FsuipcClient.Commands;

internal sealed class GetAirportDataCommand(FsuipcClientBase client, string icao) : FsuipcCommand<Airport>
{
    public override void Execute()
    {
        try
        {
            SetResult(client.GetAirportDataInternal(icao));
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
