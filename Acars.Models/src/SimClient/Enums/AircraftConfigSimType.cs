/*
 * Names simulator targets for aircraft configs with lowercase Description keys such as msfs20;
 * marked TsStringEnum for defs.ts.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;
using TypescriptGenerator;

namespace Acars.Models.SimClient.Enums;

[TsStringEnum]
[TsFile("defs.ts")]
public enum AircraftConfigSimType {
    [Description("msfs")]
    MsFs = 0,
    [Description("xplane")]
    XPlane = 1,
    [Description("fsuipc")]
    Fsuipc = 2,
    [Description("msfs20")]
    MsFs20 = 3,
    [Description("msfs24")]
    MsFs24 = 4
}
