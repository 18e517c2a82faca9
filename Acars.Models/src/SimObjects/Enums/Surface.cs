/*
 * Surface materials with Description labels, exported to defs.ts under Acars; values run from 0 to
 * 23, plus Unknown at 99999.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.SimObjects.Enums;

/// <summary>
/// Enumerated possibilities for a Surface.
/// </summary>
[TsFile("defs.ts")]
[TsEnum(Namespace = "Acars")]
public enum Surface {
    [Description("Concrete")]
    Concrete = 0,
    [Description("Grass")]
    Grass = 1,
    [Description("Water")]
    Water = 2,
    /// <summary>
    /// Unknown3, Unknown5, Unknown6, Unknown10 and Unknown11 have no Description attribute, unlike
    /// the named surfaces, so a Description lookup finds no label for those values.
    /// </summary>
    Unknown3 = 3,
    [Description("Asphalt")]
    Asphalt = 4,
    Unknown5 = 5,
    Unknown6 = 6,
    [Description("Clay")]
    Clay = 7,
    [Description("Snow")]
    Snow = 8,
    [Description("Ice")]
    Ice = 9,
    Unknown10 = 10,
    Unknown11 = 11,
    [Description("Dirt")]
    Dirt = 12,
    [Description("Coral")]
    Coral = 13,
    [Description("Gravel")]
    Gravel = 14,
    [Description("Oil")]
    Oil_treated = 15,
    [Description("Mats")]
    Mats = 16,
    [Description("Bituminous")]
    Bituminous = 17,
    [Description("Brick")]
    Brick = 18,
    [Description("Macadam")]
    Macadam = 19,
    [Description("Planks")]
    Planks = 20,
    [Description("Sand")]
    Sand = 21,
    [Description("Shale")]
    Shale = 22,
    [Description("Tarmac")]
    Tarmac = 23,
    /// <summary>
    /// Unknown sits at 99999, outside the 0 to 23 range, so it is not default(Surface); the default
    /// is Concrete.
    /// </summary>
    [Description("Unknown")]
    Unknown = 99999
}
