/*
 * Parking spot kinds, namely ramps, gates, docks, fuel, vehicles and jetways, with Description
 * labels; int-backed from None at 0 to Jetway at 16 and exported to defs.ts under Acars.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.SimObjects;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
public enum GateType : int {
    [Description("None")]
    None = 0,
    [Description("Ramp GA")]
    Ramp_GA = 1,
    [Description("Ramp GA Small")]
    Ramp_GA_Small = 2,
    [Description("Ramp GA Medium")]
    Ramp_GA_Medium = 3,
    [Description("Ramp GA Large")]
    Ramp_GA_Large = 4,
    [Description("Ramp GA Cargo")]
    Ramp_Cargo = 5,
    [Description("Ramp Military Cargo")]
    Ramp_Military_Cargo = 6,
    [Description("Ramp Military Combat")]
    Ramp_Military_Combat = 7,
    [Description("Gate Small")]
    Gate_Small = 8,
    [Description("Gate Medium")]
    Gate_Medium = 9,
    [Description("Gate Heavy")]
    Gate_Heavy = 10,
    [Description("Dock GA")]
    Dock_GA = 11,
    [Description("Fuel")]
    Fuel = 12,
    [Description("Vehicles")]
    Vehicles = 13,
    /// <summary>
    /// Ramp_GA_Extra and Gate_Extra come after Vehicles, at 14 and 15, so values are not grouped by
    /// kind; a new member takes 17.
    /// </summary>
    [Description("Ramp GA Extra")]
    Ramp_GA_Extra = 14,
    [Description("Gate Extra")]
    Gate_Extra = 15,
    [Description("Jetway")]
    Jetway = 16
}
