using Acars.Models.Client;

namespace Acars.Services.Interfaces;

/// <summary>
/// The latest SimBrief OFP of a SimBrief user, read into a flight plan; null when none could be loaded.
/// </summary>
public interface ISimBriefService
{
    Task<FlightPlan?> GetLatestFlightPlan(string username);
}
