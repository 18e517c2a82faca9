/*
 * Immutable value-type event record carrying one loaded FlightPlan.
 */
using Acars.Models.Client;

namespace Acars.Events;

public record struct FlightPlanLoaded(FlightPlan FlightPlan);
