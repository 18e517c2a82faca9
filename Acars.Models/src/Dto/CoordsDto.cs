using Reinforced.Typings.Attributes;

namespace Acars.Models.Dto;

/// <summary>
/// Represents the CoordsDto type.
/// </summary>
[Reinforced.Typings.Attributes.TsInterface( Name = "Coords", AutoI = false, Namespace = "Acars" )]
[TsFile( "types/types.d.ts" )]
public record CoordsDto
{
    /// <summary>
    /// Gets or sets the latitude.
    /// </summary>
    public double lat { get; set; }
    /// <summary>
    /// Gets or sets the longitude.
    /// </summary>
    public double lon { get; set; }
}
