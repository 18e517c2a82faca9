/*
 * Identifies the flight simulator with Description labels; it is exported to defs.ts under Acars,
 * and JSON goes through JsonStringEnumMemberConverter.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimClient.Enums;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
[JsonConverter(typeof(JsonStringEnumMemberConverter))]
public enum SimType {
    [Description("None")]
    None = 0,
    [Description("Prepar3d")]
    Prepar3D = 1,
    [Description("X-Plane")]
    Xplane = 2,
    /// <summary>
    /// Shares its Description with FlightSimulator2020; TsIgnore leaves it out of the TypeScript
    /// output.
    /// </summary>
    [Description("Microsoft Flight Simulator 2020")]
    [TsIgnore]
    FlightSimulator = 3,
    [Description("FSX")]
    Fsx = 4,
    [Description("FS9")]
    Fs9 = 5,
    [Description("Microsoft Flight Simulator 2020")]
    FlightSimulator2020 = 6,
    [Description("Microsoft Flight Simulator 2024")]
    FlightSimulator2024 = 7
}
