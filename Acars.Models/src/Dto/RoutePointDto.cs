/*
 * Carries one named route point, its coordinates and an active flag, exported as a TypeScript
 * interface.
 */
using Reinforced.Typings.Attributes;

namespace Acars.Models.Dto;

[TsInterface(Name = "RoutePoint", AutoI = false, Namespace = "Acars")]
[TsFile("types/types.d.ts")]
public record RoutePointDto
{
    public string name { get; set; } = "";
   
    public CoordsDto location { get; init; }
    
    public bool active { get; set; }
    
}
