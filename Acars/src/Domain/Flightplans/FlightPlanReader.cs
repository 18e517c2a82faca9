/*
 * Builds a FlightPlan from a file by picking a parser from the plan type and letting it fill a new
 * plan marked as loaded from file.
 */
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Domain.Flightplans.Parsers;

namespace Acars.Domain.Flightplans;

public class FlightPlanReader
{
    public Task<FlightPlan> ParseFlightPlan(FlightPlanType type, StreamReader fileStream)
    {
        var plan = new FlightPlan
        {
            FlightPlanType = type,
            LoadedFromFile = true
        };

        // Unknown types throw.
        AbstractFlightPlanParser parser = type switch
        {
            FlightPlanType.SimBrief => new SimbriefParser(),
            FlightPlanType.Prepar3d => new P3DParser(),
            FlightPlanType.MsFs => new P3DParser(),
            FlightPlanType.Xplane => new XPlaneParser(),
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };
        // Prepar3d and MsFs both use P3DParser, which tells the two formats apart by the major
        // version in the file.
        parser.Run(ref plan, fileStream);

        return Task.FromResult(plan);
    }
}
