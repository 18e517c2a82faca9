/*
 * Passes a request for a user's SimBrief flight plan straight to the injected flight service and
 * adds no logic of its own.
 */
using Acars.Models.Client;
using Acars.Services.Interfaces;

namespace Acars.Services;

public class SimBriefService : ISimBriefService
{
    private readonly IFlightService _flightService;

    public SimBriefService(IFlightService flightService)
    {
        _flightService = flightService;
    }

    public Task<FlightPlan?> GetLatestFlightPlan(string username) => _flightService.LoadFromSimbrief(username);
}
