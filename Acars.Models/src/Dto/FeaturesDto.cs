using System;
using System.Text.Json.Serialization;
using Acars.Models.SimClient.Enums;
using Reinforced.Typings.Attributes;
namespace Acars.Models.Dto;

/// <summary>
///     Sim and aircraft features
/// </summary>
[TsFile(path: "types/types.d.ts"),
 TsInterface(Name = "Features", Namespace = "Acars", AutoI = false)]
public record FeaturesDto
{
    /// <summary>
    ///     Sim time
    /// </summary>
    public DateTimeOffset dateTime { get; init; }

    /// <summary>
    ///     System time
    /// </summary>
    public DateTimeOffset dateTimeSystem { get; init; }

    /// <summary>
    ///     Sim type
    /// </summary>
    public string simType { get; init; } = "";

    /// <summary>
    ///     Aircraft type
    /// </summary>
    public AircraftType aircraftType { get; init; }

    /// <summary>
    ///     Aircraft ICAO
    /// </summary>
    public string aircraftIcao { get; init; } = "";
    
    /// <summary>
    /// Plane title
    /// </summary>
    public string title { get; init; } = "";

    /// <summary>
    /// Plane .cfg file
    /// </summary>
    public string configFile { get; init; } = "";

    /// <summary>
    ///     Location
    /// </summary>
    public CoordsDto location { get; init; }
    
    /// <summary>
    /// Heading
    /// </summary>
    public double heading { get; init; }
    
    /// <summary>
    /// Heading magnetic
    /// </summary>
    public double headingMagnetic { get; init; }

    /// <summary>
    ///     Plane on ground
    /// </summary>
    public bool onGround { get; init; }

    /// <summary>
    ///     Park brake on
    /// </summary>
    public bool parkBrake { get; init; }

    /// <summary>
    ///     Engine type
    /// </summary>
    public EngineType engineType { get; init; }

    /// <summary>
    ///     Retractable landing gear on
    /// </summary>
    public bool gearRetractable { get; init; }

    /// <summary>
    ///     Unlimited fuel is on
    /// </summary>
    public bool unlimitedFuel { get; init; }

    /// <summary>
    ///     Sim is paused
    /// </summary>
    public bool paused { get; init; }

    /// <summary>
    ///     Engine count
    /// </summary>
    public int engineCount { get; init; }

    /// <summary>
    ///     Flaps count
    /// </summary>
    public int flapsCount { get; init; }
}
