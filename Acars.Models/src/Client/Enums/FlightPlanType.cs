/*
 * Lists flight plan types with their Description display names; Reinforced.Typings exports them as
 * an Acars enum in defs.ts.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.Client.Enums;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
public enum FlightPlanType {
    [Description("vmsACARS")]
    VmsAcars = 0,
    [Description("Prepar3d")]
    Prepar3d = 1,
    [Description("X-Plane")]
    Xplane = 2,
    [Description("SimBrief")]
    SimBrief = 3,
    [Description("Microsoft Flight Simulator")]
    MsFs = 4
}
