/*
 * Fetches one airport's data by identifier with a single Airport_Data request and maps the first
 * airport returned through XPlaneClientBase.FromXpAirport. A reply without data or an airport list
 * resolves to null, and any exception faults the command's task.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient.Messages;
using Acars.Models.SimObjects;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal sealed class GetAirportDataCommand(string icao) : XPlaneCommand<Acars.Models.SimObjects.Airport?>
{
    public override async Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct)
    {
        try
        {
            var request = new AcarsPluginRequest
            {
                Type = RequestType.Airport_Data,
                Data = new RequestData(new AirportRequest { Id = icao })
            };

            var response = await sendReceive(request, ct);

            // This one check covers a missing response, missing data and a missing list, so the
            // Value access below is reached only when all three exist.
            if (response?.Data?.AirportsResponse?.Airports is null)
            {
                SetResult(null);
                return;
            }

            SetResult(XPlaneClientBase.FromXpAirport(response.Data.Value.AirportsResponse.Airports.First()));
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
