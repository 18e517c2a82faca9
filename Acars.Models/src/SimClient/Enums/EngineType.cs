/*
 * Engine kinds with Description labels, exported to defs.ts under Acars; None is 2 rather than 0,
 * so default(EngineType) is Piston.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.SimClient.Enums;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
public enum EngineType {
  [Description("Piston")]
  Piston = 0,

  [Description("Jet")]
  Jet = 1,

  [Description("None")]
  None = 2,

  [Description("Helo")]
  Helo = 3,

  [Description("Rocket")]
  Rocket = 4,

  [Description("Turboprop")]
  Turboprop = 5
}
