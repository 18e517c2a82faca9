/*
 * Holds a flight plan as an immutable record with init-only properties. Reinforced.Typings exports
 * it as the TypeScript interface FlightPlan in the Acars namespace of types/types.d.ts, keeping
 * these lowerCamelCase names.
 */
using Acars.Models.Client.Enums;
using Reinforced.Typings.Attributes;
using UnitsNet;

namespace Acars.Models.Dto;

[TsInterface(AutoI = false, Name = "FlightPlan", Namespace = "Acars")]
[TsFile("types/types.d.ts")]
public record FlightPlanDto
{
    /// <summary>
    /// String and list properties default to empty values rather than null when an initializer
    /// omits them.
    /// </summary>
    public string flightId { get; init; } = "";

    public string simbriefId { get; init; } = "";

    public FlightPlanType flightPlanType { get; init; }

    public AirportDto departureAirport { get; init; }

    public AirportDto arrivalAirport { get; init; }

    public string altIcao { get; init; } = "";

    public bool loadedFromFile { get; init; }

    /// <summary>
    /// A UnitsNet quantity, so the altitude carries its unit rather than being a bare number.
    /// </summary>
    public Length cruiseAlt { get; init; }

    public CoordsDto toc { get; init; }

    public CoordsDto tod { get; init; }

    public SimBriefFlightPlanDto? simBriefFlightPlan { get; init; }

    public List<FieldDto> flightPlanFields { get; init; } = new();

    public int passengersCount { get; init; }

    public Mass cargoWeight { get; init; }

    public int pointCount { get; init; }

    public RoutePointDto? currentPoint { get; init; }

    public RoutePointDto? nextPoint { get; init; }

    public List<RoutePointDto> points { get; init; } = new();

    public string route { get; init; } = "";

    public Length distance { get; init; }
}
