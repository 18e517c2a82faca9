/*
 * Immutable gate record exported by Reinforced.Typings as the TypeScript interface Gate; its
 * radius is a UnitsNet Length that carries its unit.
 */
using Acars.Models.SimObjects;
using Reinforced.Typings.Attributes;
using UnitsNet;

namespace Acars.Models.Dto;

[TsInterface(AutoI = false, Name = "Gate", Namespace = "Acars")]
[TsFile("types/types.d.ts")]
public record GateDto
{
    public string id { get; init; } = "";

    public Length radius { get; init; }

    public CoordsDto location { get; init; }

    public GateType type { get; init; }
}
