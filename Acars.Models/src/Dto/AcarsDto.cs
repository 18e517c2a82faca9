/*
 * Holds one snapshot of simulator aircraft state as an immutable record of init-only properties,
 * with UnitsNet quantity types for lengths, speeds, masses, fuel flows and rotational speeds.
 * Reinforced.Typings attributes turn the record into a TypeScript interface. Property names are
 * lowercase, so they read the same on the C# and TypeScript sides.
 */
using System.Text.Json.Serialization.Metadata;
using Acars.Models.SimClient.Enums;

using Reinforced.Typings.Attributes;

using UnitsNet;

namespace Acars.Models.Dto;

/// <summary>
/// The generated interface goes into types/types.d.ts under the exact name Telemetry in the Acars
/// namespace, not the C# record name.
/// </summary>
[TsFile("types/types.d.ts")]
[TsInterface(Name = "Telemetry", AutoI = false, Namespace = "Acars")]
public record AcarsDto
{
    public DateTimeOffset dateTime { get; init; }
    public DateTimeOffset dateTimeSystem { get; init; }

    public bool paused { get; init; }

    public bool replay { get; init; }

    public CoordsDto location { get; init; }
    public double pitch { get; init; }
    public double bank { get; init; }
    public int heading { get; init; }
    public int headingMagnetic { get; init; }
    public double magVar { get; init; }
    public Length groundAltitude { get; init; }
    public Length planeAltitude { get; init; }
    public Speed groundSpeed { get; init; }
    public Speed verticalSpeed { get; init; }
    public Speed verticalSpeedTouchdown { get; init; }
    public Speed indicatedAirspeed { get; init; }

    public bool unlimitedFuel { get; init; }

    public Mass fuelQuantity { get; init; }
    public Mass totalWeight { get; init; }
    public Mass emptyWeight { get; init; }
    public Mass payloadWeight { get; init; }
    public Mass zeroFuelWeight { get; init; }

    public bool onGround { get; init; }
    public bool parkBrake { get; init; }

    public double simRate { get; init; }

    public bool slewActive { get; init; }

    public bool gearUp { get; init; }
    public bool overspeedWarning { get; init; }
    public bool stallWarning { get; init; }

    public double gForce { get; init; }
    public double gForceTouchDown { get; init; }

    /// <summary>
    /// These defaults mean a snapshot built without engine data reports EngineType.None and empty
    /// arrays rather than null.
    /// </summary>
    public EngineType engineType { get; init; } = EngineType.None;
    public short engineCount { get; init; }
    public float[] engineN2Percent { get; init; } = [];
    public double engineN2Average { get; init; }
    public MassFlow[] engineFuelFlow { get; init; } = [];
    public double n1Percent { get; init; }
    public double[] throttles { get; init; } = [];
    public RotationalSpeed engineRpm { get; init; }
    public RotationalSpeed engineMaxRpm { get; init; }
    public double throttlePct { get; init; }

    public int flaps { get; init; }

    /// <summary>
    /// Starts as an empty dictionary, so a feature that was never set is simply absent as a key.
    /// </summary>
    public Dictionary<AircraftFeature, bool> features { get; init; } = [];

    public bool beaconLights { get; init; }
    public bool navigationLights { get; init; }
    public bool strobeLights { get; init; }
    public bool landingLights { get; init; }
    public bool logoLights { get; init; }
    public bool taxiLights { get; init; }
    public bool wingLights { get; init; }

    public uint transponderCode { get; init; }

    public RunwayDto? approachingRunway { get; init; }

    /// <summary>
    /// This is the only property with a public setter, so it can be filled in on an existing
    /// instance; every other value is fixed once the object is initialized.
    /// </summary>
    public RunwayDto? runway { get; set; }

    /// <summary>
    /// The record keeps no link between these flags, engineCount and the per-engine arrays; whoever
    /// builds it keeps them consistent.
    /// </summary>
    public bool anyEnginesRunning { get; init; }
    public bool allEnginesRunning { get; init; }
}
