using Reinforced.Typings.Attributes;

namespace Acars.Models.Dto;

/// <summary>
/// Represents the AircraftDto type.
/// </summary>
[Reinforced.Typings.Attributes.TsInterface( Name = "Aircraft", AutoI = false, Namespace = "Acars" )]
[TsFile( "types/types.d.ts" )]
public record AircraftDto
{
    /// <summary>
    /// Gets or sets the id.
    /// </summary>
    public string id { get; set; } = "";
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
    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    public string type { get; set; } = "";
    /// <summary>
    /// Gets or sets the status.
    /// </summary>
    public string status { get; set; } = "";
    /// <summary>
    /// Gets or sets the registration.
    /// </summary>
    public string registration { get; set; } = "";
}
