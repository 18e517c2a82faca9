/*
 * Contract for the remote API client. CreateClient must be called before any of the request
 * methods, and IsLoaded reports whether it has been.
 */
using Acars.Models;
using Acars.Models.Client;
using Acars.Models.Remote;
using Acars.Models.SimObjects;
using Acars.ApiClient.Dto;

namespace Acars.ApiClient;

public interface IApiClient
{
    bool IsLoaded();

    Task PirepUpdate(Pirep pirep, AirportMappings airportMappings);
    Task PirepFlightPlan(Pirep pirep);

    Task PirepFields(Pirep pirep);

    Task<UserBid?> GetBid(string bidId);

    void CreateClient(string baseUrl, string apiKey);

    Task<AirlineCollection?> Airlines();

    Task<List<RemotePirep>> GetRemoteFlights();

    Task<string> SimBriefFlightPlan(string fpUrl);

    Task<Flight?> GetFlight(string flightId);
}
