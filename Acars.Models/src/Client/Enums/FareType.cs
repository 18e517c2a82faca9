/*
 * Tells passenger fares from cargo fares; Reinforced.Typings emits it into defs.ts under Acars.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.Client.Enums;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
public enum FareType {
  [Description("Passenger")]
  Passenger = 0,
  [Description("Cargo")]
  Cargo = 1
}
