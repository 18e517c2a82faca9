/*
 * Finds the airport nearest the aircraft in two round trips through the supplied send-and-receive
 * delegate. A Closest_Airport request yields an airport identifier, which then feeds an
 * Airport_Data request; the first airport returned is mapped by XPlaneClientBase.FromXpAirport. A
 * missing identifier or airport list completes the task with null. Any thrown error, including one
 * caused by ct, faults the task instead of escaping.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acars.Models.Client;
using Acars.Models.SimClient.Messages;
using Acars.Models.SimObjects;

namespace Acars.SimClient.Clients.XPlane.Commands;

internal sealed class FindClosestAirportCommand : XPlaneCommand<Acars.Models.SimObjects.Airport?>
{
    public override async Task ExecuteAsync(
        Func<AcarsPluginRequest, CancellationToken, Task<AcarsPluginResponse>> sendReceive,
        CancellationToken ct)
    {
        try
        {
            var request = new AcarsPluginRequest
            {
                Type = RequestType.Closest_Airport,
                Data = new RequestData(new AirportRequest())
            };

            var response = await sendReceive(request, ct);
            // Only the first entry of the closest-airports list is used, and any null link in the
            // chain leaves the identifier null.
            var airport = response?.Data?.ClosestAirportsResponse.Airports?.First();

            if (string.IsNullOrEmpty(airport))
            {
                SetResult(null);
                return;
            }

            var airportRequest = new AcarsPluginRequest
            {
                Type = RequestType.Airport_Data,
                Data = new RequestData(new AirportRequest { Id = airport })
            };

            var airportResponse = await sendReceive(airportRequest, ct);

            if (airportResponse?.Data?.AirportsResponse?.Airports is null)
            {
                SetResult(null);
                return;
            }

            SetResult(XPlaneClientBase.FromXpAirport(airportResponse.Data.Value.AirportsResponse.Airports.First()));
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
