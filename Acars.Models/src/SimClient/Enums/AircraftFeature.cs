/*
 * Enumerates aircraft features, each pairing a spaced Description label with a camelCase
 * ScriptFunction name; Reinforced.Typings writes it to defs.ts. The real features run contiguously
 * from 0 to 20, so the 21 of them fit indices 0 through 20 once None is skipped.
 */
using System.ComponentModel;
using Acars.Models.SimClient.Attributes;
using Acars.Models.SimClient.Enums;
using Reinforced.Typings.Attributes;

namespace Acars.Models.SimClient.Enums;

/// <summary>
/// Known behaviors of our client. Must be handled client-side.
/// </summary>
[TsEnum]
[TsFile("defs.ts")]
public enum AircraftFeature {
  /// <summary>
  /// No feature; callers iterating GetValues skip it. Below zero so the feature numbers stay as they are.
  /// </summary>
  [Description("None")]
  None = -1,

  /// <summary>
  /// The seven lighting features take 0 through 6, and the non-light features follow from Flaps at
  /// 7.
  /// </summary>
  [Description("Beacon Lights")]
  [ScriptFunction("beaconLights")]
  BeaconLights = 0,

  [Description("Landing Lights")]
  [ScriptFunction("landingLights")]
  LandingLights = 1,

  [Description("Logo Light")]
  [ScriptFunction("logoLights")]
  LogoLights = 2,

  [Description("Navigation Lights")]
  [ScriptFunction("navigationLights")]
  NavigationLights = 3,

  [Description("Strobe Lights")]
  [ScriptFunction("strobeLights")]
  StrobeLights = 4,

  [Description("Taxi Lights")]
  [ScriptFunction("taxiLights")]
  TaxiLights = 5,

  [Description("Wing Lights")]
  [ScriptFunction("wingLights")]
  WingLights = 6,

  [Description("Flaps")]
  [ScriptFunction("flaps")]
  Flaps = 7,

  /// <summary>
  /// APU keeps an all-capitals member name, while its ScriptFunction is the lowercase "apu".
  /// </summary>
  [Description("APU")]
  [ScriptFunction("apu")]
  APU = 8,

  [Description("Doors")]
  [ScriptFunction("doors")]
  Doors = 9,

  [Description("Seatbelts")]
  [ScriptFunction("seatbelts")]
  Seatbelts = 10,

  [Description("Emergency Lights")]
  [ScriptFunction("emergencyLights")]
  EmergencyLights = 11,

  [Description("Anti-Ice")]
  [ScriptFunction("antiIce")]
  AntiIce = 12,

  [Description("Battery")]
  [ScriptFunction("battery")]
  Battery = 13,

  [Description("Packs")]
  [ScriptFunction("packs")]
  Packs = 14,

  [Description("Parking Brakes")]
  [ScriptFunction("parkingBrakes")]
  ParkingBrakes = 15,

  [Description("Engines")]
  [ScriptFunction("engines")]
  Engines = 16,

  [Description("Transponder")]
  [ScriptFunction("transponder")]
  Transponder = 17,

  [Description("Landing Gear")]
  [ScriptFunction("landingGear")]
  LandingGear = 18,

  [Description("Autopilot")]
  [ScriptFunction("autopilot")]
  Autopilot = 19,

  /// <summary>
  /// ExternalPower is the highest value, 20, so a member added after it takes 21; every existing
  /// member carries both a Description and a ScriptFunction.
  /// </summary>
  [Description("External Power")]
  [ScriptFunction("externalPower")]
  ExternalPower = 20
}
