using Reinforced.Typings.Attributes;

namespace Acars.Models.Dto;

/// <summary>
/// Represents the AirlineDto type.
/// </summary>
[Reinforced.Typings.Attributes.TsInterface( Name = "Airline", AutoI = false, Namespace = "Acars" )]
[TsFile( "types/types.d.ts" )]
public record AirlineDto
{
    /// <summary>
    /// Gets or sets the IATA code.
    /// </summary>
    public string iata { get; set; } = "";
    /// <summary>
    /// Gets or sets the ICAO code.
    /// </summary>
    public string icao { get; set; } = "";
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    public string name { get; set; } = "";
    /// <summary>
    /// Gets or sets the ident.
    /// </summary>
    public string ident { get; set; } = "";
}
