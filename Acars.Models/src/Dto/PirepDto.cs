/*
 * Holds one pilot report (PIREP) as a record of init-only properties, most with empty-string
 * defaults, and distances, fuel and landing rate held as UnitsNet quantities. The
 * Reinforced.Typings attributes export it as a TypeScript interface, so the lowercase property
 * names are the names the TypeScript side sees.
 */
using System;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient.Enums;
using Reinforced.Typings.Attributes;
using UnitsNet;

namespace Acars.Models.Dto;

[TsInterface(Name = "Pirep", AutoI = false, Namespace = "Acars"), TsFile("types/types.d.ts")]
public record PirepDto
{
    /// <summary>
    /// id and flightId use set rather than init, so they can be assigned after construction; both
    /// start as empty strings, not null.
    /// </summary>
    public string id { get; set; } = "";
    public string flightId { get; set; } = "";
    public SimType simType { get; init; }
    public string ident { get; init; } = "";
    public string flightNumber { get; init; } = "";
    public string routeLeg { get; init; } = "";
    public string routeCode { get; init; } = "";
    public string flightType { get; init; } = "";
    /// <summary>
    /// Length values keep their unit with the number, so a distance can be read in any unit through
    /// UnitsNet conversions.
    /// </summary>
    public Length plannedDistance { get; init; }
    public Length actualDistance { get; init; }
    public Length distanceToGo { get; init; }

    public AirlineDto? airline { get; init; }
    public AircraftDto aircraft { get; init; }
    public FlightDto? flight { get; init; }
    public FeaturesDto features { get; init; }
    public FlightPlanDto? flightPlan { get; init; }

    public bool isInActiveState { get; init; }
    public PirepState state { get; init; }
    public string phase { get; init; }
    public AirportDto? departureAirport { get; init; }
    public GateDto? departureGate { get; init; }
    public RunwayDto? departureRunway { get; init; }
    /// <summary>
    /// crossingRunway is the only nullable reference here with a public setter, so it can be filled
    /// in on an existing instance.
    /// </summary>
    public RunwayDto? crossingRunway { get; set; }

    public AirportDto? arrivalAirport { get; init; }
    public RunwayDto? arrivalRunway { get; init; }
    public GateDto? arrivalGate { get; init; }

    public string route { get; init; } = "";
    public DateTimeOffset startTime { get; init; }
    public int plannedFlightTime { get; init; }
    public bool isResuming { get; init; }
    public bool startedWithBrakes { get; init; }
    public bool directTakeoff { get; init; }
    /// <summary>
    /// Each milestone time comes in a pair with a System-suffixed twin; every one starts at
    /// default(DateTimeOffset), which is DateTimeOffset.MinValue, until initialized.
    /// </summary>
    public DateTimeOffset boardingTime { get; init; }
    public DateTimeOffset boardingTimeSystem { get; init; }
    public DateTimeOffset blocksOffTime { get; init; }
    public DateTimeOffset blocksOffTimeSystem { get; init; }
    public DateTimeOffset taxiOutTime { get; init; }
    public DateTimeOffset taxiOutTimeSystem { get; init; }
    public DateTimeOffset takeoffTime { get; init; }
    public DateTimeOffset takeoffTimeSystem { get; init; }
    public DateTimeOffset approachTime { get; init; }
    public DateTimeOffset approachTimeSystem { get; init; }
    public DateTimeOffset landedTime { get; init; }
    public DateTimeOffset landedTimeSystem { get; init; }
    public DateTimeOffset blocksOnTime { get; init; }
    public DateTimeOffset blocksOnTimeSystem { get; init; }
    public TimeSpan taxiOutDuration { get; init; }
    public TimeSpan taxiInDuration { get; init; }
    public TimeSpan totalPauseTime { get; init; }
    public CoordsDto? pauseLocation { get; init; }
    public TimeSpan elapsedTime { get; init; }
    public string? elapsedTimeHumanReadable { get; init; }
    /// <summary>
    /// Unlike the Length fields, the fuel masses are nullable, so a missing reading can stay null
    /// instead of becoming zero.
    /// </summary>
    public Mass? fuelBlocksOff { get; init; }
    public Mass? fuelAtTakeOff { get; init; }
    public Mass? fuelAtApproach { get; init; }
    public Mass? fuelAtLanding { get; init; }
    public Mass? fuelBlocksOn { get; init; }
    public Mass? fuelUsed { get; init; }
    /// <summary>
    /// Record equality compares this array by reference, so two reports with identical engine
    /// states in different arrays are not equal.
    /// </summary>
    public bool[] engineStartStates { get; init; } = [];

    public Speed landingRate { get; init; }
    public int score { get; init; }
    public Length thresholdDistance { get; init; }
    public string sourceName { get; init; } = "";
    public string notes { get; init; } = "";
    /// <summary>
    /// Each instance gets its own new FareCollection by default.
    /// </summary>
    public FareCollection fares { get; init; } = new();
    public bool ignoreLightsRules { get; init; }
    public bool todPauseOn { get; init; }
    /// <summary>
    /// todPauseDistance is a plain int with no unit attached, unlike the Length-typed distances
    /// above.
    /// </summary>
    public int todPauseDistance { get; init; }
    public bool todPauseCompleted { get; init; }
    public bool active { get; init; }
}
