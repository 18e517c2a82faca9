/*
 * Declares Mapperly mappings that turn a Pirep and its nested airline, aircraft, flight, flight
 * plan, airport, gate and SimBrief data into matching DTOs. The source generator fills in each
 * partial method body and matches property names case-insensitively. PirepToDto and
 * RunwayToRunwayDto are the public entry points. The private partial methods are the nested
 * conversions that the generated code calls when it meets properties of those types. Converters
 * such as RunwayIdToString, DistanceToLength, SimTypeToString and LatLonPointToCoordsDto are
 * referenced by name through the Use option.
 */
using Acars.Models.Dto;
using Acars.Models.SimBrief;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Riok.Mapperly.Abstractions;

namespace Acars.Models.Client.Mappers;

[Mapper(PropertyNameMappingStrategy = PropertyNameMappingStrategy.CaseInsensitive)]
public partial class PirepMapper : BaseMapper
{
    /// <summary>
    /// The local Id is not mapped. The DTO's id comes from RemoteId, and flightId is read from the
    /// nested Flight's Id.
    /// </summary>
    [MapperIgnoreSource(nameof(Pirep.Id))]
    [MapProperty(nameof(Pirep.RemoteId), nameof(PirepDto.id))]
    [MapProperty(nameof(Pirep.Flight) + "." + nameof(Flight.Id), nameof(PirepDto.flightId))]
    public partial PirepDto PirepToDto(Pirep pirep);
    
    /// <summary>
    /// runwayId is passed through RunwayIdToString rather than copied directly.
    /// </summary>
    [MapProperty(
        nameof(Runway.RunwayID),
        nameof(RunwayDto.runwayId),
        Use = nameof(RunwayIdToString))]
    public partial RunwayDto RunwayToRunwayDto(Runway runway);

    private partial AirlineDto MapToAirlineDto(Airline source);

    private partial AircraftDto MapToAircraftDto(Aircraft source);

    /// <summary>
    /// Flight's own Id is left out of FlightDto because the Pirep-level flightId already carries
    /// it. Distance is converted with DistanceToLength.
    /// </summary>
    [MapperIgnoreSource(nameof(Flight.Id))]
    [MapProperty(
        nameof(Flight.Distance),
        nameof(FlightDto.distance),
        Use = nameof(DistanceToLength))]
    private partial FlightDto MapToFlightDto(Flight source);

    [MapperIgnoreSource(nameof(AcarsStartRequest.SimVersion))]
    [MapProperty(
        nameof(AcarsStartRequest.SimType),
        nameof(FeaturesDto.simType),
        Use = nameof(SimTypeToString))]
    private partial FeaturesDto MapToFeaturesDto(AcarsStartRequest source);

    /// <summary>
    /// TOC and TOD both go through the same LatLonPointToCoordsDto converter.
    /// </summary>
    [MapperIgnoreSource(nameof(FlightPlan.Id))]
    [MapProperty(
        nameof(FlightPlan.TOC),
        nameof(FlightPlanDto.toc),
        Use = nameof(LatLonPointToCoordsDto))]
    [MapProperty(
        nameof(FlightPlan.TOD),
        nameof(FlightPlanDto.tod),
        Use = nameof(LatLonPointToCoordsDto))]
    private partial FlightPlanDto MapToFlightPlanDto(FlightPlan source);
    
    [MapperIgnoreSource(nameof(Airport.MagVar))]
    private partial AirportDto MapToAirportDto(Airport source);

    private partial GateDto MapToGateDto(Gate source);

    /// <summary>
    /// Gives the generator an explicit conversion from nullable-boolean arrays to plain boolean
    /// arrays.
    /// </summary>
    private partial bool[] MapToBooleanArray(bool?[] source);

    /// <summary>
    /// Params is renamed to meta, and each alternate is reduced to just its IcaoCode value.
    /// </summary>
    [MapProperty(nameof(SimBriefFlightPlan.Params), nameof(SimBriefFlightPlanDto.meta))]
    [MapProperty(nameof(SimBriefFlightPlan.TakeoffAltn) + "." + nameof(Location.IcaoCode), nameof(SimBriefFlightPlanDto.takeoffAltn))]
    [MapProperty(nameof(SimBriefFlightPlan.EnrouteAltn) + "." + nameof(Location.IcaoCode), nameof(SimBriefFlightPlanDto.enrouteAltn))]
    private partial SimBriefFlightPlanDto MapToSimBriefFlightPlanDto(SimBriefFlightPlan source);

    private partial FieldDto MapToFieldDto(Field source);

    private partial List<FieldDto> MapToListOfFieldDto(IReadOnlyCollection<Field> source);

    private partial RoutePointDto MapToRoutePointDto(RoutePoint source);

    private partial List<RoutePointDto> MapToListOfRoutePointDto(IReadOnlyCollection<RoutePoint> source);

    private partial SimBriefGeneralDto MapToSimBriefGeneralDto(General source);

    private partial SimBriefLocationDto MapToSimBriefLocationDto(Location source);

    private partial SimBriefNavLogDto MapToSimBriefNavLogDto(Navlog source);

    private partial SimBriefAtcDto MapToSimBriefAtcDto(Atc source);

    private partial SimbriefAircraftDto MapToSimbriefAircraftDto(Acars.Models.SimBrief.Aircraft source);

    private partial SimBriefFuelDto MapToSimBriefFuelDto(Fuel source);

    private partial SimBriefTimesDto MapToSimBriefTimesDto(Times source);

    private partial SimBriefWeightsDto MapToSimBriefWeightsDto(Weights source);

    private partial FixDto MapToFixDto(Fix source);
    /// <summary>
    /// The list methods let the generator convert collection properties element by element with the
    /// single-item methods above.
    /// </summary>
    private partial List<FixDto> MapToListOfFixDto(IReadOnlyCollection<Fix> source);
}
