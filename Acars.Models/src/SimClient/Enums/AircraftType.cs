/*
 * Aircraft categories with Description labels, exported by Reinforced.Typings to defs.ts in the
 * Acars namespace.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.SimClient.Enums;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
public enum AircraftType {
  [Description("Airliner")]
  Airliner = 0,
  [Description("Cargo")]
  Cargo = 1,
  [Description("General Aviation")]
  GeneralAviation = 2,
  [Description("Helicopter")]
  Helicopter = 3
}
