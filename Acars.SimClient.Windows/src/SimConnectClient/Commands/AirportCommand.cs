/*
 * Builds one Airport, with its runways, runway thresholds and parking spots, from a SimConnect
 * facility-data stream for a single ICAO code. RegisterDefinitions lays out the nested field list
 * and the structs it is read into; Execute then sends the request under a fresh ID that the caller
 * registers this command under. The caller routes each incoming airport, runway, pavement and
 * parking reading to the matching Handle method, which adds to PendingAirport and the raw lists.
 * Runway and parking handling copy ICAO, MagVar and Location from PendingAirport, so they rely on
 * the airport reading being handled first. Complete() applies thresholds by index and resolves the
 * task with the airport or null, SetException fails it, and a 30-second timer cancels it if
 * neither comes.
 */
using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities.GeoUtils;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using Acars.SimClient.Windows.SimConnectClient.Types;
using Microsoft.FlightSimulator.SimConnect;
using Serilog;
using UnitsNet;

namespace Acars.SimClient.Windows.SimConnectClient.Commands;

/// <summary>
/// Requests airport, runway, threshold and parking data from SimConnect for a single ICAO.
/// Execute() fires RequestFacilityData; HandleAirportData, HandleRunwayData,
/// HandleThresholdData and HandleParkingData fill the accumulated state as data arrives,
/// and Complete() resolves the task. The task is canceled if no result arrives in time.
/// </summary>
internal sealed class AirportCommand : ISimConnectCommand
{
    /// <summary>
    /// The timeout starts at construction, not at Execute, so the 30 seconds also cover any time
    /// spent waiting before the request is sent.
    /// </summary>
    internal AirportCommand(string icao)
    {
        Icao = icao;
        _timeoutCts.CancelAfter(RequestTimeout);
        // TrySetCanceled does nothing once Complete or SetException has already resolved the task,
        // so a late timer firing cannot override a result.
        _timeoutCts.Token.Register(() => _future.TrySetCanceled());
    }

    /// <summary>
    /// Continuations run asynchronously, so awaiting code does not run inline inside the Handle,
    /// Complete or Cancel call that resolves the task.
    /// </summary>
    private readonly TaskCompletionSource<Airport> _future =
        new(TaskCreationOptions.RunContinuationsAsynchronously);
    private readonly CancellationTokenSource _timeoutCts = new();

    internal Task<Airport> Task => _future.Task;
    internal Airport PendingAirport { get; } = new();
    internal List<RunwayRequestStruct> RunwayValues { get; } = [];
    /// <summary>
    /// Indexed in MapThresholds against PendingAirport.Runways, so arrival order matters.
    /// </summary>
    internal List<ThresholdRequestStruct> ThresholdValues { get; } = [];
    internal string Icao { get; }

    /* Registers the facility definition layout and the matching data structs. */
    internal static void RegisterDefinitions(SimConnect simconnect, SimType simType)
    {
        // The OPEN and CLOSE entries nest the runway, threshold and parking blocks inside the
        // airport block. The fields inside each block are read, in this order, into the struct
        // registered for that block below, so any edit here must keep those structs in step.
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "OPEN AIRPORT");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "ICAO");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "NAME64");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LATITUDE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LONGITUDE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "ALTITUDE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "OPEN RUNWAY");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LATITUDE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LONGITUDE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "HEADING");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LENGTH");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "WIDTH");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "PRIMARY_NUMBER");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "PRIMARY_DESIGNATOR");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "SECONDARY_NUMBER");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "SECONDARY_DESIGNATOR");
        // Each runway opens a primary and then a secondary threshold block, so every runway
        // reading is followed by two threshold readings in that order.
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "OPEN PRIMARY_THRESHOLD");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LENGTH");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "WIDTH");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "ENABLE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "CLOSE PRIMARY_THRESHOLD");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "OPEN SECONDARY_THRESHOLD");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "LENGTH");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "WIDTH");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "ENABLE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "CLOSE SECONDARY_THRESHOLD");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "CLOSE RUNWAY");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "OPEN TAXI_PARKING");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "TYPE");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "NAME");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "SUFFIX");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "NUMBER");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "HEADING");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "RADIUS");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "BIAS_X");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "BIAS_Z");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "CLOSE TAXI_PARKING");
        simconnect.AddToFacilityDefinition(SimClientDefinition.FacilityDetails, "CLOSE AIRPORT");

        simconnect.RegisterFacilityDataDefineStruct<AirportRequestStruct>(
            SIMCONNECT_FACILITY_DATA_TYPE.AIRPORT);
        simconnect.RegisterFacilityDataDefineStruct<RunwayRequestStruct>(
            SIMCONNECT_FACILITY_DATA_TYPE.RUNWAY);
        // Threshold blocks arrive as PAVEMENT data and are the readings passed to
        // HandleThresholdData.
        simconnect.RegisterFacilityDataDefineStruct<ThresholdRequestStruct>(
            SIMCONNECT_FACILITY_DATA_TYPE.PAVEMENT);
        simconnect.RegisterFacilityDataDefineStruct<ParkingRequestStruct>(
            SIMCONNECT_FACILITY_DATA_TYPE.TAXI_PARKING);
    }

    /// <summary>
    /// Reached only through the interface; it sends nothing, because a request needs an ID
    /// allocated by the overload below.
    /// </summary>
    void ISimConnectCommand.Execute(SimConnect simconnect)
    {
        Log.Warning("AirportCommand.Execute called without request ID — use the overload with ref currentRequestId");
    }

    public void Cancel()
    {
        // Disposing the source stops the pending timeout before the task is canceled directly.
        _timeoutCts.Dispose();
        _future.TrySetCanceled();
    }

    /* Requests the facility data for the airport and returns the request ID used,
     * so the caller can register this command under it. */
    internal SimClientRequest Execute(SimConnect simconnect, ref int currentRequestId)
    {
        // The increment returns the new value, e.g. 100 becomes 101, which is cast to the request
        // ID. Each airport request therefore gets its own ID even when several are in flight.
        var reqId = (SimClientRequest)Interlocked.Increment(ref currentRequestId);
        simconnect.RequestFacilityData(SimClientDefinition.FacilityDetails, reqId, Icao, "");
        return reqId;
    }

    /* Reads the AIRPORT portion of the facility data. */
    internal void HandleAirportData(AirportRequestStruct data)
    {
        PendingAirport.ICAO = data.ICAO;
        PendingAirport.Name = data.Name;
        // double.IsNormal is false for 0, NaN, infinities and subnormals, so an altitude of
        // exactly 0 m also ends up as Length.Zero.
        PendingAirport.Altitude = double.IsNormal(data.Altitude) ? Length.FromMeters(data.Altitude) : Length.Zero;

        // A latitude or longitude of exactly 0 fails IsNormal, leaving the airport unfilled and
        // without a location.
        if (double.IsNormal(data.Latitude) && double.IsNormal(data.Longitude))
        {
            PendingAirport.SetLocation(data.Latitude, data.Longitude);
            PendingAirport.IsFilled = true;
        }
        else
        {
            PendingAirport.IsFilled = false;
        }
    }

    /* Each runway reading carries both designator ends of one runway.
     * We synthesise two Runway objects from the single reading. */
    internal void HandleRunwayData(RunwayRequestStruct data)
    {
        RunwayValues.Add(data);

        // This point is treated as the runway midpoint: both ends are placed half the length away
        // from it.
        var startLocation = new LatLonPoint(data.Latitude, data.Longitude);

        var width  = Length.FromMeters(data.Width);
        var length = Length.FromMeters(data.Length);
        // Heading 270 gives 90 and heading 90 gives 270; exactly 180 gives 360 rather than 0.
        double reciprocalHeading = data.Heading > 180f
            ? data.Heading - 180f
            : data.Heading + 180f;

        var primaryRunwayId = new RunwayId
        {
            Number     = (byte)data.PrimaryNumber,
            Designator = MapRunwayDesignator(data.PrimaryDesignator),
        };

        // For a 3000 m runway, each end lies 1500 m from the midpoint. endLocation is behind the
        // primary heading and thresholdLocation is ahead of it.
        var endLocation      = startLocation.OffsetByMetres(reciprocalHeading, length.Meters / 2.0);
        var thresholdLocation = startLocation.OffsetByMetres(data.Heading,     length.Meters / 2.0);

        var runwayPrimary = new Runway
        {
            RunwayID        = primaryRunwayId,
            ICAO            = PendingAirport.ICAO,
            MagVar          = PendingAirport.MagVar,
            HeadingMagnetic = data.Heading,
            Length          = length,
            Width           = width,
        };
        // The primary direction starts at the end behind its heading, so travel along data.Heading
        // runs from here toward thresholdLocation.
        runwayPrimary.SetLocation(endLocation.Latitude, endLocation.Longitude);
        runwayPrimary.ThresholdLocation = endLocation; // adjusted to actual threshold in Complete()
        runwayPrimary.ThresholdOffset   = Length.Zero;
        // Bounds are built only after location, length and width are set, and are rebuilt in
        // MapThresholds.
        runwayPrimary.CreateBounds();

        var secondaryRunwayId = new RunwayId
        {
            Number     = (byte)data.SecondaryNumber,
            Designator = MapRunwayDesignator(data.SecondaryDesignator),
        };

        // The reciprocal direction starts at the far end, thresholdLocation, and uses the reversed
        // heading.
        var runwaySecondary = new Runway
        {
            RunwayID        = secondaryRunwayId,
            ICAO            = PendingAirport.ICAO,
            HeadingMagnetic = reciprocalHeading,
            MagVar          = PendingAirport.MagVar,
            Length          = length,
            Width           = width,
        };
        runwaySecondary.SetLocation(thresholdLocation.Latitude, thresholdLocation.Longitude);
        runwaySecondary.ThresholdLocation = thresholdLocation; // adjusted to actual threshold in Complete()
        runwaySecondary.ThresholdOffset   = Length.Zero;
        runwaySecondary.CreateBounds();

        // A runway end whose RunwayID is already listed is skipped, so the first reading for that
        // ID wins.
        if (!PendingAirport.Runways.Exists(rwy => rwy.RunwayID.Equals(runwayPrimary.RunwayID)))
            PendingAirport.Runways.Add(runwayPrimary);
        if (!PendingAirport.Runways.Exists(rwy => rwy.RunwayID.Equals(runwaySecondary.RunwayID)))
            PendingAirport.Runways.Add(runwaySecondary);

        // Set unconditionally, so any runway reading marks the airport filled even if
        // HandleAirportData had cleared IsFilled.
        PendingAirport.IsFilled = true;
    }

    /* Thresholds are collected in arrival order and applied to runways by index in Complete(). */
    internal void HandleThresholdData(ThresholdRequestStruct data)
    {
        ThresholdValues.Add(data);
    }

    /* Reads one parking spot from the OPEN TAXI_PARKING block and places it
     * relative to the airport reference point using its X/Z bias. */
    internal void HandleParkingData(ParkingRequestStruct data)
    {
        // Name code 10 with number 5 gives "Gate 5". An unmapped code gives an empty prefix,
        // leaving a space followed by the number.
        var gate = new Gate
        {
            ICAO        = PendingAirport.ICAO,
            Name        = $"{MapGateName(data.Name)} {data.Number}",
            Radius      = Length.FromMeters(data.Radius),
            HeadingTrue = data.Heading,
            Type        = MapGateType(data.Type),
        };

        // Z is applied as north (0°) or south (180°) and X as east (90°) or west (270°). For BiasZ
        // -40 and BiasX 25, the gate is placed 40 m south and then 25 m east of the airport
        // location.
        var biasZSign = data.BiasZ >= 0 ? 0 : 180;
        var biasXSign = data.BiasX >= 0 ? 90 : 270;
        var gateLocation = PendingAirport.Location;
        gateLocation = gateLocation.OffsetByMetres(biasZSign, Math.Abs(data.BiasZ));
        gateLocation = gateLocation.OffsetByMetres(biasXSign, Math.Abs(data.BiasX));
        gate.SetLocation(gateLocation.Latitude, gateLocation.Longitude);
        gate.CreateBounds();

        PendingAirport.Gates.Add(gate);
    }

    /* End of the airport facility stream. Applies the collected thresholds to the
     * runways, builds the airport bounds and resolves the task; the result is null
     * when no airport data was filled. */
    internal void Complete()
    {
        // Disposing the source stops the timeout timer before the task is resolved.
        _timeoutCts.Dispose();

        Airport? result = null;
        // The property pattern also checks for null. Only a filled airport is returned, with
        // thresholds mapped before its bounds are built.
        if (PendingAirport is { IsFilled: true })
        {
            result = PendingAirport;
            MapThresholds();
            result.CreateBounds();
        }

        // The null-forgiving operator lets the task yield null despite its Airport type, so
        // callers must check the result.
        _future.TrySetResult(result!);
    }

    /* Fails the pending request. */
    internal void SetException(Exception ex)
    {
        _timeoutCts.Dispose();
        _future.TrySetException(ex);
    }

    private void MapThresholds()
    {
        // Runways are [R1 primary, R1 secondary, R2 primary, ...] and thresholds arrive in the
        // same primary-then-secondary order per runway. Index i pairs them, and the loop stops at
        // whichever list is shorter.
        for (var rwyIdx = 0; rwyIdx < PendingAirport.Runways.Count; rwyIdx++)
        {
            if (rwyIdx >= ThresholdValues.Count)
                break;

            var threshold = ThresholdValues[rwyIdx];
            // A zero-length threshold leaves the end position from HandleRunwayData and a zero
            // offset.
            if (threshold.Length == 0f)
                continue;

            var runway = PendingAirport.Runways[rwyIdx];
            var thresholdLength = Length.FromMeters(threshold.Length);
            // With a 300 m threshold, the threshold is moved 300 m from StartLocation along the
            // runway heading, and that distance is stored as the offset.
            runway.ThresholdLocation = runway.StartLocation.OffsetBy(
                runway.HeadingMagnetic, thresholdLength);
            runway.ThresholdOffset = thresholdLength;
            runway.CreateBounds();
        }
    }

    /// <summary>
    /// Codes outside 1–7, including 0, map to None.
    /// </summary>
    private static RunwayDesignator MapRunwayDesignator(int designator) => designator switch
    {
        1 => RunwayDesignator.Left,
        2 => RunwayDesignator.Right,
        3 => RunwayDesignator.Center,
        4 => RunwayDesignator.Water,
        5 => RunwayDesignator.A,
        6 => RunwayDesignator.B,
        7 => RunwayDesignator.Last,
        _ => RunwayDesignator.None,
    };

    /* OPEN TAXI_PARKING TYPE field. */
    private static GateType MapGateType(int type) => type switch
    {
        1 => GateType.Ramp_GA,
        2 => GateType.Ramp_GA_Small,
        3 => GateType.Ramp_GA_Medium,
        4 => GateType.Ramp_GA_Large,
        5 => GateType.Ramp_Cargo,
        6 => GateType.Ramp_Military_Cargo,
        7 => GateType.Ramp_Military_Combat,
        8 => GateType.Gate_Small,
        9 => GateType.Gate_Medium,
        10 => GateType.Gate_Heavy,
        11 => GateType.Dock_GA,
        12 => GateType.Fuel,
        13 => GateType.Vehicles,
        14 => GateType.Ramp_GA_Extra,
        15 => GateType.Gate_Extra,
        _ => GateType.None,
    };

    /* OPEN TAXI_PARKING NAME field. */
    private static string MapGateName(int name) => name switch
    {
        1 => "Parking",
        2 => "North Parking",
        3 => "Northeast Parking",
        4 => "East Parking",
        5 => "Southeast Parking",
        6 => "South Parking",
        7 => "Southwest Parking",
        8 => "West Parking",
        9 => "Northwest Parking",
        10 => "Gate",
        11 => "Dock",
        12 => "Gate A",
        13 => "Gate B",
        14 => "Gate C",
        15 => "Gate D",
        16 => "Gate E",
        17 => "Gate F",
        18 => "Gate G",
        19 => "Gate H",
        20 => "Gate I",
        21 => "Gate J",
        22 => "Gate K",
        23 => "Gate L",
        24 => "Gate M",
        25 => "Gate N",
        26 => "Gate O",
        27 => "Gate P",
        28 => "Gate Q",
        29 => "Gate R",
        30 => "Gate S",
        31 => "Gate T",
        32 => "Gate U",
        33 => "Gate V",
        34 => "Gate W",
        35 => "Gate X",
        36 => "Gate Y",
        37 => "Gate Z",
        _ => "",
    };

    // Last-resort cancellation if the simulator never completes the facility request.
    private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(30);
}
