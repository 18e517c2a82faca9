/*
 * Value record carrying the client flight plan that has been loaded.
 */
namespace Acars.Handlers.Events; 
public record struct FlightPlanLoaded(Models.Client.FlightPlan FlightPlan);
