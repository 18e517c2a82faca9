/*
 * Builds a FlightPlan from a text stream. It picks a parser by plan type and lets that parser fill
 * in a plan that is already marked with the type and as loaded from file. Prepar3d and MsFs share
 * one parser, and any other unlisted type throws ArgumentOutOfRangeException.
 */
using System.Threading.Tasks;
using Acars.Database.Interfaces;
using Acars.Domain.Flightplans.Parsers;
using Acars.Models.Client;
using Acars.Models.Client.Enums;

namespace Acars.Domain.Flightplans;

public class Reader
{
    private readonly IAirportRepository _airportRepository;

    public Reader(IAirportRepository airportRepository)
    {
        this._airportRepository = airportRepository;
    }

    public Task<FlightPlan> ParseFlightPlan(FlightPlanType type,
        StreamReader fileStream)
    {
        var fp = new FlightPlan() {FlightPlanType = type, LoadedFromFile = true};

        AbstractFlightPlanParser parser;
        switch (type)
        {
            case FlightPlanType.SimBrief:
                parser = new SimbriefParser();
                break;
            case FlightPlanType.Prepar3d:
            case FlightPlanType.MsFs:
                parser = new P3DParser();
                break;
            case FlightPlanType.Xplane:
                parser = new XPlaneParser();
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }

        // Run takes the plan by ref, so the parser may fill it or replace it. The result comes
        // back as an already completed task, with no asynchronous work.
        parser.Run(ref fp, fileStream);

        return Task.FromResult(fp);
    }
}
