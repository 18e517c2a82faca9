using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Extensions;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using CommunityToolkit.Mvvm.ComponentModel;
using FastCloner.Code;
using UnitsNet;
using UnitsNet.Units;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;

// ReSharper disable RedundantNameQualifier

namespace Acars.Models.Client;

/// <summary>
///     The `PIREP` type.
/// </summary>
public partial class Pirep : Model
{
    #region "Fields"

    /// <summary>
    /// Backing field for LogCounter, kept as a field so IncrementLogCounter can pass it by ref to
    /// Interlocked.
    /// </summary>
    private int _logCounter;

    /// <summary>
    /// Backing field for OrderCounter, kept as a field so IncrementTelemetryCounter can pass it by
    /// ref to Interlocked.
    /// </summary>
    private int _orderCounter;

    [ObservableProperty]
    public partial Aircraft? Aircraft { get; set; }

    [ObservableProperty]
    public partial PirepState State { get; set; }

    #endregion "Fields"

    #region "Properties"

    [MaxLength(8)]
    public string AltIcao { get; set; } = "";

    [MaxLength(8)]
    public string ArrivalIcao { get; set; } = "";

    [MaxLength(8)]
    public string DepartureIcao { get; set; } = "";

    public FareCollection Fares { get; set; } = new();

    public FieldCollection Fields { get; set; } = new();

    public PirepFieldCollection PirepFields { get; set; } = new();

    public ViolationCollection RuleViolations { get; set; } = new();

    public ObservableCollection<LogItem> DisplayLogs { get; set; } = new();

    [MaxLength(200)]
    public string Route { get; set; } = "";

    [MaxLength(10)]
    public string RouteCode { get; set; } = "";

    [MaxLength(10)]
    public string RouteLeg { get; set; } = "";

    public DateTimeOffset ApproachTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset ApproachTimeSystem { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset BlocksOffTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset BlocksOffTimeSystem { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset BlocksOnTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset BlocksOnTimeSystem { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset BoardingTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset BoardingTimeSystem { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset LandedTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset LandedTimeSystem { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset TakeoffTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset TakeoffTimeSystem { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset TaxiOutTime { get; set; } = DateTimeOffset.MinValue;

    public DateTimeOffset TaxiOutTimeSystem { get; set; } = DateTimeOffset.MinValue;

    [NotMapped]
    [JsonIgnore]
    public FlightClock Clock { get; set; } = new();

    public bool?[] EngineStartStates { get; set; } = [];

    [MaxLength(255)]
    public string SourceName { get; init; } = "vmsacars";

    [MaxLength(1000)]
    public string Notes { get; set; } = "";

    public ConcurrentDictionary<string, DateTimeOffset> LastUpdateTimes { get; set; } = new();

    #endregion "Properties"

    /// <summary>
    /// pirep constructor
    /// </summary>
    public Pirep()
    {
        // Acars is always replaced with an empty collection, while Flags and DataBuffer are only
        // filled in when still null, so values set before this line are kept.
        Acars = [];
        Flags ??= [];
        DataBuffer ??= new AcarsDataBuffer();
    }

    #region "Navigation Properties"

    public AcarsCollection Acars { get; set; }

    [NotMapped]
    public AcarsDataRequest? AcarsData { get; set; }

    public Airline? Airline { get; set; }

    [NotMapped]
    public Airport? ArrivalAirport { get; set; }

    public Gate? ArrivalGate { get; set; }

    public Runway? ArrivalRunway { get; set; }

    /// <summary>
    /// Excluded from FastCloner copies, so a cloned Pirep keeps the reference to this buffer rather
    /// than a deep copy of it.
    /// </summary>
    [NotMapped]
    [FastClonerIgnore(true)]
    public AcarsDataBuffer DataBuffer { get; set; }

    [NotMapped]
    public Airport? DepartureAirport { get; set; }

    public Gate? DepartureGate { get; set; }

    public Runway? DepartureRunway { get; set; }

    public AcarsStartRequest? Features { get; set; }

    public Flight? Flight { get; set; }

    public FlightPlan? FlightPlan { get; set; }

    [NotMapped]
    public AcarsDataRequest? PrevAcarsData { get; set; }

    public PirepState PreviousState { get; set; }

    public int LogCounter
    {
        get => _logCounter;
        set => _logCounter = value;
    }

    public int OrderCounter
    {
        get => _orderCounter;
        set => _orderCounter = value;
    }

    #endregion "Navigation Properties"

    #region "EF Properties"

    /// <summary>
    /// Unique identifier
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    /// <summary>
    /// If he flight is above 10000ft
    /// </summary>
    public bool Above10K { get; set; }

    /// <summary>
    /// If he flight is above 18000ft
    /// </summary>
    public bool Above18K { get; set; }

    /// <summary>
    /// YES if the aircraft started the flight moving.
    /// </summary>
    public bool DirectTakeoff { get; set; }

    /// <summary>
    /// Has the user completed TOD pausing
    /// </summary>
    public bool TodPauseCompleted { get; set; }

    /// <summary>
    /// Distance to TOD when paused
    /// </summary>
    public int TodPauseDistance { get; set; }

    /// <summary>
    /// Should flight pause at TOD
    /// </summary>
    public bool TodPauseOn { get; set; }

    public bool UseRealTime { get; set; }

    /// <summary>
    /// YES if resuming from previous pirep
    /// </summary>
    public bool IsResuming { get; set; }

    /// <summary>
    /// Landing speed
    /// </summary>
    public Speed LandingRate { get; set; }

    /// <summary>
    /// The location the user paused the flight
    /// </summary>
    public LatLonPoint PauseLocation { get; set; }

    /// <summary>
    /// The planned duration (in minutes)
    /// </summary>
    public int PlannedFlightTime { get; set; }

    /// <summary>
    /// Created on remote server
    /// </summary>
    [MaxLength(50)]
    public string RemoteFlightId { get; set; } = null!;

    /// <summary>
    /// Fuel remaining when approach starts
    /// </summary>
    public Mass? FuelAtApproach { get; set; }

    /// <summary>
    /// Fuel remaining after landing
    /// </summary>
    public Mass? FuelAtLanding { get; set; }

    /// <summary>
    /// Fuel quantity when starting takeoff roll
    /// </summary>
    public Mass? FuelAtTakeOff { get; set; }

    /// <summary>
    /// Fuel quantity when blocks off
    /// </summary>
    public Mass? FuelBlocksOff { get; set; }

    /// <summary>
    /// Fuel quantity when blocks on
    /// </summary>
    public Mass? FuelBlocksOn { get; set; }

    /// <summary>
    /// Calculated fuel used while taxi-ing out
    /// FOB at blocks off - fuel at take-off
    /// </summary>
    [NotMapped]
    public Mass FuelTaxiOut
    {
        // Fuel burned between blocks off and the takeoff roll, e.g. 5200 kg at blocks off and 5050
        // kg at takeoff gives 150 kg; zero until both readings exist.
        get
        {
            if (FuelBlocksOff == null || FuelAtTakeOff == null)
            {
                return Mass.Zero;
            }

            return FuelBlocksOff.Value - FuelAtTakeOff.Value;
        }
    }

    /// <summary>
    /// Calculated fuel used total
    /// FOB at blocks off - fuel at blocks on
    /// </summary>
    [NotMapped]
    public Mass FuelUsed
    {
        // Fuel burned since blocks off. Before blocks on, the latest ACARS fuel quantity is used,
        // so the value grows during the flight; e.g. 5200 kg off and 3100 kg now gives 2100 kg.
        get
        {
            if (FuelBlocksOff == null)
            {
                return Mass.Zero;
            }

            if (FuelBlocksOn == null)
            {
                // Indexing with ^1 throws if Acars is empty, so this branch needs at least one
                // recorded entry once FuelBlocksOff is set.
                return FuelBlocksOff.Value - Acars[^1].AcarsData.FuelQuantity;
            }

            return FuelBlocksOff.Value - FuelBlocksOn.Value;
        }
    }

    public bool IgnoreLightsRules { get; set; }

    /// <summary>
    /// Initial Altitude from simbrief
    /// </summary>
    public Length InitialAltitude { get; set; }

    /// <summary>
    /// Flight Level from simbrief
    /// </summary>
    public int FlightLevel { get; set; }

    /// <summary>
    /// Flight Number
    /// </summary>
    public int FlightNumber { get; set; }

    /// <summary>
    /// The remote ID of this PIREP created by the PHP server
    /// </summary>
    [MaxLength(50)]
    public PirepId RemoteId { get; set; }

    public SimType SimType { get; set; }

    public bool StartedWithBrakes { get; set; }

    /// <summary>
    /// Simbrief flight type
    /// P - Passenger
    /// C - Cargo
    /// </summary>
    [MaxLength(20)]
    public string? FlightType { get; set; }

    /// <summary>
    /// Simbrief flight ID
    /// </summary>
    [MaxLength(36)]
    public string SimbriefId => Flight?.SimBrief == null ? "" : Flight.SimBrief.Id;

    #endregion "EF Properties"

    #region "Computed"

    public string Ident => $"{Airline?.IATA}{FlightNumber}";

    public bool SimInactive => AcarsData == null || AcarsData.SimInactive;

    public Length PlannedDistance
    {
        get
        {
            try
            {
                // Zero is returned when there is no flight plan, or when reading its distance
                // throws a NullReferenceException.
                if (FlightPlan != null)
                {
                    return FlightPlan.Distance;
                }
            }
            catch (NullReferenceException)
            {
                return Length.Zero;
            }

            return Length.Zero;
        }
    }

    public Length ActualDistance => Acars.GetDistance();

    public Length DistanceToGo
    {
        get
        {
            if (AcarsData == null || ArrivalAirport == null)
            {
                return new Length();
            }

            return AcarsData.Location.DistanceFrom(ArrivalAirport.Location);
        }
    }

    /// <summary>
    /// Percent of the great-circle distance between the airports already flown, rounded to 2
    /// decimals; e.g. 150 nm flown of 300 nm gives 50. Because ActualDistance follows the flown
    /// track, the value can go above 100.
    /// </summary>
    public double ProgressPercent
    {
        get
        {
            if (DepartureAirport == null || ArrivalAirport == null)
            {
                return 0;
            }

            var totalDistance = DepartureAirport.Location.DistanceFrom(
                ArrivalAirport.Location
            );
            return Math.Round(
                ActualDistance.NauticalMiles / totalDistance.NauticalMiles * 100,
                2
            );
        }
    }

    public bool IsInActiveState
    {
        get
        {
            // False for every state up to and including Boarding, and for Arrived; true for all
            // other states.
            return State is not (<= PirepState.Boarding or PirepState.Arrived);
        }
    }

    public string Phase => State.StateAdrepText();

    public DateTimeOffset StartTime { get; set; }

    /// <summary>
    /// System time when flight started
    /// </summary>
    public DateTimeOffset StartTimeSystem { get; set; }

    /// <summary>
    /// Time the user boarded based on display preference
    /// </summary>
    public DateTimeOffset BoardingTimeReported =>
        UseRealTime ? BoardingTimeSystem.ToUniversalTime() : BoardingTime.ToUniversalTime();

    /// <summary>
    /// Time the flight was pushed back based on display preference
    /// </summary>
    public DateTimeOffset BlocksOffTimeReported => UseRealTime
        ? BlocksOffTimeSystem.UtcDateTime
        : BlocksOffTime.UtcDateTime;

    /// <summary>
    /// Time the flight departed based on display preference
    /// </summary>
    public DateTimeOffset TakeoffTimeReported =>
        UseRealTime ? TakeoffTimeSystem.ToUniversalTime() : TakeoffTime.ToUniversalTime();

    /// <summary>
    /// Time the user landed based on display preference
    /// </summary>
    public DateTimeOffset LandingTimeReported =>
        UseRealTime ? LandedTimeSystem.ToUniversalTime() : LandedTime.ToUniversalTime();

    /// <summary>
    /// Time the user parked based on display preference
    /// </summary>
    public DateTimeOffset BlocksOnTimeReported =>
        UseRealTime ? BlocksOnTimeSystem.ToUniversalTime() : BlocksOnTime.ToUniversalTime();

    /// <summary>
    /// Time between blocks off and takeoff
    /// </summary>
    public TimeSpan TaxiOutDuration
    {
        // Once takeoff is recorded, the taxi time is fixed; before that it keeps growing with the
        // latest telemetry time. The check uses the sim TakeoffTime, but the subtraction uses the
        // system clock times.
        get
        {
            if (TakeoffTime != default)
            {
                return TakeoffTimeSystem.ToUniversalTime() - TaxiOutTimeSystem.ToUniversalTime();
            }

            if (AcarsData == null)
            {
                return TimeSpan.Zero;
            }

            return AcarsData.DateTimeSystem.ToUniversalTime() - TaxiOutTimeSystem.ToUniversalTime();
        }
    }

    /// <summary>
    /// Time between landing and blocks on
    /// </summary>
    public TimeSpan TaxiInDuration
    {
        // Same pattern as TaxiOutDuration: fixed once blocks on is recorded, otherwise measured up
        // to the latest telemetry time.
        get
        {
            if (BlocksOnTime != default)
            {
                return BlocksOnTimeSystem.ToUniversalTime() - LandedTimeSystem.ToUniversalTime();
            }

            if (AcarsData == null)
            {
                return TimeSpan.Zero;
            }

            return AcarsData.DateTimeSystem.ToUniversalTime() - LandedTimeSystem.ToUniversalTime();
        }
    }

    /// <summary>
    /// The amount of time the flight has been paused during flight excluding current pause session (if active)
    /// </summary>
    public TimeSpan TotalPauseTime
    {
        get
        {
            // While the clock is running it is the source of the values; otherwise they are
            // rebuilt from the stored ACARS records.
            return !Clock.IsRunning
                ? Acars.GetPausedTime()
                : Clock.GetPausedTime();
        }
    }

    /// <summary>
    /// The elapsed flight time
    /// </summary>
    public TimeSpan ElapsedTime
    {
        get
        {
            return !Clock.IsRunning
                ? Acars.GetElapsedTime()
                : Clock.GetElapsedTime();
        }
    }

    /// <summary>
    /// Whole minutes, rounded down; e.g. 95.9 minutes elapsed gives 95.
    /// </summary>
    public int FlightTime => (int)Math.Floor(ElapsedTime.TotalMinutes);

    public string ElapsedTimeHumanReadable => ElapsedTime.HumanReadableTime();

    public int Score
    {
        get
        {
            // Starts at 100 and adds each violation's points, then clamps the total to the range 0
            // to 100; e.g. two violations worth -30 and -80 give 0.
            var score = 100;
            foreach (var rule in RuleViolations)
            {
                score += rule.Points;
            }

            return score < 0 ? 0 : score > 100 ? 100 : score;
        }
    }

    public Length ThresholdDistance { get; set; }

    #endregion "Computed"

    /// <summary>
    /// Date the pirep was created in the database
    /// </summary>
    public DateTime CreatedOn { get; set; }

    /// <summary>
    /// Date the pirep was last updated in the database
    /// </summary>
    public DateTime ModifiedOn { get; set; }

    /// <summary>
    /// Pirep flags
    /// </summary>
    public ConcurrentDictionary<PirepFlag, TelemetryId> Flags { get; set; }

    /// <summary>
    /// Is the pirep active
    /// </summary>
    public bool Active
    {
        get
        {
            // Inactive before the flight starts (up to Initialized), once it has ended (Arrived to
            // Filed) and in an emergency; otherwise active only while sim data exists and is not
            // marked inactive.
            if (State is <= PirepState.Initialized ||
                State is >= PirepState.Arrived and <= PirepState.Filed or PirepState.EmergencyDescend or PirepState.EmergencyDiversion)
            {
                return false;
            }

            return AcarsData is { SimInactive: false };
        }
    }

    /// <summary>
    /// Sets up the pirep instance
    /// </summary>
    public void Init()
    {
        // When resuming, the most recent stored ACARS record stands in as current data, and only
        // if none was set already.
        if (AcarsData == null && Acars.Count > 0)
        {
            AcarsData = Acars[^1].AcarsData;
        }

        DataBuffer.SetSimType(SimType);
    }

    /// <summary>
    /// Sets the last update time for a specific key
    /// </summary>
    public void SetLastUpdateTime(string key)
    {
        LastUpdateTimes[key] = DateTimeOffset.Now;
    }

    /// <summary>
    /// Gets the last update time for a specific key
    /// </summary>
    /// <returns>The last update time if exists, null if not found</returns>
    public DateTimeOffset? GetLastUpdateTime(string key)
    {
        return LastUpdateTimes.TryGetValue(key, out var time) ? time : null;
    }

    /// <summary>
    /// Increments the telemetry counter in a thread-safe way using Interlocked
    /// </summary>
    /// <returns>The new counter value</returns>
    public int IncrementTelemetryCounter()
    {
        // The value read back after the increment may already include increments made by other
        // threads, so it is not guaranteed to be the value this call produced.
        Interlocked.Increment(ref _orderCounter);
        return OrderCounter;
    }

    /// <summary>
    /// Increments the log counter in a thread-safe way using Interlocked
    /// </summary>
    /// <returns>The new counter value</returns>
    public int IncrementLogCounter()
    {
        Interlocked.Increment(ref _logCounter);
        return LogCounter;
    }

    /// <summary>
    /// Gets the average throttle percentage across all engines
    /// </summary>
    /// <param name="acarsData">The ACARS data containing engine throttle values</param>
    /// <returns>The average throttle percentage rounded to 2 decimal places</returns>
    public double GetAverageThrottle(AcarsDataRequest acarsData)
    {
        // Without start features the result is 0. X-Plane uses the single throttle value rounded
        // to a whole number; other sims average four engine throttles over EngineCount. Engine
        // slots above the count are still added in, and an EngineCount of zero leads to a division
        // by zero.
        switch (Features)
        {
            case null:
                return 0;
            case { SimType: SimType.Xplane }:
                return Math.Round(
                    acarsData.ThrottlePct
                );
            default:
                return Math.Round(
                    (acarsData.Engine1ThrottlePct +
                     acarsData.Engine2ThrottlePct +
                     acarsData.Engine3ThrottlePct +
                     acarsData.Engine4ThrottlePct) / Features.EngineCount,
                    2
                );
        }
    }

    /// <summary>
    /// Replaces the current data and updates the location of both known airports from it.
    /// </summary>
    public void UpdateAcarsData(AcarsDataRequest acarsData)
    {
        AcarsData = acarsData;
        if (DepartureAirport != null)
        {
            DepartureAirport.UpdateLocations(acarsData);
        }

        if (ArrivalAirport != null)
        {
            ArrivalAirport.UpdateLocations(acarsData);
        }
    }
}
