/*
 * Declares three ways to load a flight plan; each may yield null.
 */
using Acars.Models.Client;

namespace Acars.Services.Interfaces;

public interface IFlightService
{
    Task<FlightPlan?> LoadFlightPlanFromFile(string fileName);
    Task<FlightPlan?> LoadFromGarmeVex(SimBrief simBrief);
    Task<FlightPlan?> LoadFromSimbrief(string username);
}
