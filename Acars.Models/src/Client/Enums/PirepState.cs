/*
 * Lists the states a PIREP can be in, each with Description display text, exported by
 * Reinforced.Typings as an Acars enum in defs.ts.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;

namespace Acars.Models.Client.Enums;

[TsEnum(Namespace = "Acars")]
[TsFile("defs.ts")]
public enum PirepState {
    [Description("Not Running")]
    NotRunning = 0,
    [Description("Initialized")]
    Initialized = 1,
    [Description("Boarding")]
    Boarding = 2,
    [Description("Pushback")]
    Pushback = 3,
    [Description("Taxi Out")]
    TaxiOut = 4,
    [Description("Takeoff")]
    Takeoff = 5,
    [Description("Enroute")]
    Enroute = 6,
    [Description("Approach")]
    Approach = 7,
    [Description("Final")]
    Final = 8,
    [Description("Landed")]
    Landed = 9,
    [Description("Taxi In")]
    TaxiIn = 10,
    [Description("Arrived")]
    Arrived = 11,
    [Description("Cancelled")]
    Cancelled = 12,
    /// <summary>
    /// Filed through EmergencyDiversion come after Cancelled, so numeric order is not phase order,
    /// and comparing states with &lt; or &gt; does not give flight sequence.
    /// </summary>
    [Description("Filed")]
    Filed = 13,
    [Description("Paused")]
    Paused = 14,
    [Description("On Block")]
    OnBlock = 15,
    [Description("Climb Out")]
    InitialClimb = 16,
    [Description("Emergency Descent")]
    EmergencyDescend = 17,
    [Description("Emergency Diversion")]
    EmergencyDiversion = 18,
}
