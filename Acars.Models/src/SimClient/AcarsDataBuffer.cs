using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.GeoUtils;
using ZLinq;
using Serilog;
using UnitsNet;

namespace Acars.Models.SimClient;

/// <summary>
/// Rolling history of telemetry samples; the parameterless constructor keeps the last 2400.
/// </summary>
public class AcarsDataBuffer(int size) : CircularBuffer<AcarsDataRequest>(size)
{
    private SimType         _simType;
    private const int       maxActivePauseCount = 30;

    public AcarsDataBuffer() : this(2400)
    {
    }

    public void SetSimType(SimType simType)
    {
        _simType = simType;
    }

    public bool IsAltitudeStable(TimeSpan duration, Length threshold)
    {
        var now = DateTimeOffset.UtcNow;
        // Only samples whose system timestamp is within the given duration of now are considered;
        // older ones fall outside the window.
        var dataInTimeFrame = this
                .AsValueEnumerable()
                .Where(data => (now - data.DateTimeSystem).TotalSeconds <= duration.TotalSeconds)
                .ToList();
        
        if (dataInTimeFrame.Count == 0)
        {
            // An empty window counts as unstable, so a stale or empty buffer never reports stable
            // altitude.
            return false;
        }
        
        // Calculate the altitude variation
        double minAltitude = dataInTimeFrame.Min(data => data.PlaneAltitude.Feet);
        double maxAltitude = dataInTimeFrame.Max(data => data.PlaneAltitude.Feet);
        // Spread between highest and lowest sample, e.g. 10000 ft and 10040 ft give 40 ft, stable
        // for a 50 ft threshold.
        double altitudeVariation = maxAltitude - minAltitude;
        
        // Check if the altitude variation is within the threshold
        return altitudeVariation <= threshold.Feet;
    }

    private Speed GetVsRateForSim(AcarsDataRequest data)
    {
        return data.VerticalSpeed;
    }

    /// <summary>
    ///     Tries to get landing rate from the acars data buffer
    ///     Returns zero if run wasn't completed or data is invalid
    ///     Landing rate is negative
    /// </summary>
    /// <returns></returns>
    public Speed GetLandingRate()
    {
        // Guards an empty buffer before searching it.
        if (this[0] == null)
        {
            return Speed.Zero;
        }
        
        // Walks samples in reverse order and takes the first one flagged on ground; its vertical
        // speed is the landing rate.
        var dataDto = this
            .AsValueEnumerable()
            .Reverse()
            .FirstOrDefault(data => data.OnGround);
        
        // Zero when no sample is on the ground.
        return dataDto?.VerticalSpeed ?? Speed.Zero;
    }

    /// <summary>
    ///     Calculates the height at which the plane crossed the runway threshold (center threshold)
    ///     Threshold is specified as latitude and longitude of the runway threshold
    ///     This will look for the closest data point to the threshold and return the height of the plane at that point
    ///     Returns null if the report is run before threshold crossing
    /// </summary>
    /// <returns></returns>
    public Length? GetThresholdCrossingHeight(LatLonPoint thresholdLocation)
    {
        // Find the datapoint closest to the threshold
        var closestData = this
            .AsValueEnumerable()
            .MinBy(data => data.Location.DistanceFrom(thresholdLocation));

        // Null only when the buffer holds no samples.
        if (closestData is null)
        {
            return null;
        }

        var distance = closestData.Location.DistanceFrom(thresholdLocation);
        Log.Verbose("Closest data found at {distance} from threshold", distance);
        
        // Beyond 15 m the closest sample is taken as not crossing the threshold, so null rather
        // than a misleading height.
        if (distance > Length.FromMeters(15))
        {
            Log.Verbose("Distance from threshold is greater than 15m, returning zero");
            return null;
        }

        // Return the height of the plane at the closest data point
        return closestData.GroundAltitude;
    }

    /// <summary>
    /// Detects if a bounce has occurred based on the OnGround flag.
    /// A bounce is typically characterized by:
    /// 1. On ground state
    /// 2. Transition from on ground to in air to on ground
    /// 3. High vertical speed change
    /// </summary>
    /// <returns>The number of bounces detected</returns>
    public int DetectBounceCount(int minGroundTimeMs = 500, int minAirTimeMs = 300)
    {
        // Fewer than three samples cannot hold a ground-air-ground sequence.
        if (this.Count() < 3)
        {
            return 0;
        }
        
        int bounceCount = 0;
        bool? previousOnGround = null;
        List<(bool OnGround, DateTimeOffset Timestamp)> stateHistory = [];
        
        // Track state changes with timestamps
        foreach (var data in this)
        {
            // Records only state changes, plus the first sample, so stateHistory alternates
            // between ground and air.
            if (previousOnGround != data.OnGround || stateHistory.Count == 0)
            {
                stateHistory.Add((data.OnGround, data.DateTimeSystem));
                previousOnGround = data.OnGround;
            }

            // Check for early break condition
            if (stateHistory.Count > 2 && data is { OnGround: false, PlaneAltitude.Feet: > 200 })
            {
                // After at least two changes, being airborne above 200 ft ends the scan.
                break;
            }
        }

        // Reversed so the scan below runs over the recorded changes in the opposite order.
        stateHistory.Reverse();

        // Find the first false->true transition
        int firstTakeoffIndex = -1;
        // Looks for an air entry followed by a ground entry; bounce checks begin after it.
        for (int i = 0; i < stateHistory.Count - 1; i++)
        {
            if (!stateHistory[i].OnGround && stateHistory[i + 1].OnGround)
            {
                firstTakeoffIndex = i;
                break;
            }
        }

        // Sanity check 1: If we never found a false->true transition, return 0
        if (firstTakeoffIndex == -1)
        {
            return 0;
        }

        // Check sequences after the first takeoff event
        for (int i = firstTakeoffIndex + 1; i < stateHistory.Count - 2; i++)
        {
            // Look for true->false->true pattern
            if (stateHistory[i].OnGround &&
                !stateHistory[i + 1].OnGround &&
                stateHistory[i + 2].OnGround)
            {
                // Calculate durations of each state
                var groundDuration = stateHistory[i + 1].Timestamp - stateHistory[i].Timestamp;
                // Each duration is the gap between two change timestamps, e.g. changes at 0, 600
                // and 1000 ms give 600 ms ground and 400 ms air, which passes the 500/300 ms
                // defaults.
                var airDuration = stateHistory[i + 2].Timestamp - stateHistory[i + 1].Timestamp;
                
                // Sanity check 2: Ensure both ground and air phases meet minimum duration
                if (groundDuration.TotalMilliseconds >= minGroundTimeMs && 
                    airDuration.TotalMilliseconds >= minAirTimeMs)
                {
                    bounceCount++;
                    // Together with the loop increment this moves two entries ahead, so one
                    // bounce's states are not counted twice.
                    i++; // Skip the next state since we've already processed this bounce
                }
            }
        }

        return bounceCount;
    }

    private void WriteToLog(string header = "")
    {
        if (!string.IsNullOrEmpty(header))
        {
            Log.Verbose(header);
        }
        
        // Only the last 30 seconds are dumped, newest first.
        var startTime = DateTimeOffset.UtcNow.Subtract(TimeSpan.FromSeconds(30));
        
        var data = this
                .AsValueEnumerable()
                .Where(x => x.DateTimeSystem >= startTime)
                .OrderByDescending(x => x.DateTimeSystem)
                .ToList();

        foreach (var item in data)
        {
            Log.Verbose(
                "{timestamp}\t{vspeed}\t{onGround}\t{pitch}\t{bank}\t{altitude}\t{gspeed}\t{paused}",
                item.DateTimeSystem.ToUnixTimeMilliseconds(),
                item.VerticalSpeed.FeetPerMinute,
                item.OnGround,
                item.Pitch,
                item.Bank,
                item.PlaneAltitude.Feet,
                item.GroundSpeed,
                item.Paused);
        }
    }
}
