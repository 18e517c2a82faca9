using Reinforced.Typings.Attributes;
using UnitsNet;

namespace Acars.Models.Dto;

/// <summary>
/// Represents the AirportDto type.
/// </summary>
[Reinforced.Typings.Attributes.TsInterface( Name = "Airport", AutoI = false, Namespace = "Acars" )]
[TsFile( "types/types.d.ts" )]
public record AirportDto
{
    /// <summary>
    /// Gets or inits the ICAO code.
    /// </summary>
    public string icao { get; init; } = "";

    /// <summary>
    /// Gets or inits the IATA code.
    /// </summary>
    public string iata { get; init; } = "";

    /// <summary>
    /// Gets or inits the name.
    /// </summary>
    public string name { get; init; } = "";

    /// <summary>
    /// Gets or inits the country.
    /// </summary>
    public string country { get; init; } = "";

    /// <summary>
    /// Gets or inits the state.
    /// </summary>
    public string state { get; init; } = "";

    /// <summary>
    /// Gets or inits the city.
    /// </summary>
    public string city { get; init; } = "";

    /// <summary>
    /// Gets or inits the scenery file path.
    /// </summary>
    public string sceneryFilePath { get; init; } = "";

    /// <summary>
    /// Gets or inits the scenery name.
    /// </summary>
    public string sceneryName { get; init; } = "";

    /// <summary>
    /// Gets or inits the location.
    /// </summary>
    public CoordsDto location { get; init; } = null!;

    /// <summary>
    /// Gets or inits the altitude.
    /// </summary>
    public Length altitude { get; init; }

    /// <summary>
    /// Gets or inits the transition altitude.
    /// </summary>
    public Length transitionAltitude { get; init; }

    /// <summary>
    /// Gets or inits the transition level.
    /// </summary>
    public Length transitionLevel { get; init; }

    /// <summary>
    /// Gets or inits the distance.
    /// </summary>
    public Length distance { get; init; }
}
