/*
 * Carries one flight's schedule, route and load figures as an immutable record, exported as the
 * TypeScript interface Flight into types/types.d.ts; string members start empty rather than null.
 */
using System.Collections.Generic;
using Reinforced.Typings.Attributes;
using UnitsNet;
namespace Acars.Models.Dto;

/// <summary>
///     Flight data
/// </summary>
[TsFile(path: "types/types.d.ts"),
 TsInterface(Name = "Flight", Namespace = "Acars", AutoI = false)]
public record FlightDto
{
    public string ident { get; init; } = "";
    public int flightNumber { get; init; }
    public string flightType { get; init; } = "";
    public string routeCode { get; init; } = "";
    public string routeLeg { get; init; } = "";
    public float loadFactor { get; init; }
    public float loadFactorVariance { get; init; }
    public string departureIcao { get; init; } = "";
    public string arrivalIcao { get; init; } = "";
    public string altIcao { get; init; } = "";
    public int level { get; init; }
    public string route { get; init; } = "";
    public string departureTime { get; init; } = "";
    public string arrivalTime { get; init; } = "";
    public int flightTime { get; init; }
    /// <summary>
    /// A UnitsNet quantity, so the value carries its own unit instead of being a bare number.
    /// </summary>
    public Length distance { get; init; }
    /// <summary>
    /// Free-form name/value pairs, starting as an empty dictionary.
    /// </summary>
    public Dictionary<string, string> fields { get; init; } = new ();
}
