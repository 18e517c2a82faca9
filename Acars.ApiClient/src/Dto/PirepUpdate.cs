using Acars.Models.Client;

namespace Acars.ApiClient.Dto;

/// <summary>
/// Tracks the last sent snapshot so each call reports only the values that changed since then.
/// </summary>
public class PirepUpdate
{
    private PirepDto? _previousDto;

    /// <summary>
    /// Clear previous state so the next <see cref="GetChanged" /> returns a full initial dto.
    /// </summary>
    public void Reset()
    {
        Volatile.Write(ref _previousDto, null);
    }

    /// <summary>
    /// Builds a new <see cref="PirepDto" /> representing the difference between the given
    /// <paramref name="pirep" /> and the previous one passed to this method. The first call
    /// returns a fully populated dto; subsequent calls return <c>null</c> when nothing changed,
    /// otherwise a partial dto containing only the values that differ. The internal snapshot
    /// is updated to <paramref name="pirep" /> whenever a dto is returned.
    /// </summary>
    public PirepDto? GetChanged(Pirep pirep)
    {
        // Read once into a local, so the whole comparison runs against a single snapshot even if
        // Reset runs meanwhile.
        var previous = Volatile.Read(ref _previousDto);
        if (previous is null)
        {
            var initial = PirepDto.Create(pirep);
            Volatile.Write(ref _previousDto, initial);
            return initial;
        }

        var hasChanges = false;
        var current = PirepDto.Create(pirep);
        // Starts empty and only receives the properties that differ; unchanged values stay at
        // their defaults in the partial dto.
        var update = new PirepDto();

        if (previous.Distance != current.Distance)
        {
            update.Distance = current.Distance;
            hasChanges = true;
        }

        if (previous.PlannedDistance != current.PlannedDistance)
        {
            update.PlannedDistance = current.PlannedDistance;
            hasChanges = true;
        }

        if (previous.Status != current.Status)
        {
            update.Status = current.Status;
            hasChanges = true;
        }

        if (previous.FlightLevel != current.FlightLevel)
        {
            update.FlightLevel = current.FlightLevel;
            hasChanges = true;
        }

        if (previous.Route != current.Route)
        {
            update.Route = current.Route;
            hasChanges = true;
        }

        if (previous.FlightTime != current.FlightTime)
        {
            update.FlightTime = current.FlightTime;
            hasChanges = true;
        }

        if (previous.PlannedFlightTime != current.PlannedFlightTime)
        {
            update.PlannedFlightTime = current.PlannedFlightTime;
            hasChanges = true;
        }

        if (previous.BlocksOffTime != current.BlocksOffTime)
        {
            update.BlocksOffTime = current.BlocksOffTime;
            hasChanges = true;
        }

        if (previous.BlocksOnTime != current.BlocksOnTime)
        {
            update.BlocksOnTime = current.BlocksOnTime;
            hasChanges = true;
        }

        if (previous.FuelBlocksOff != current.FuelBlocksOff)
        {
            update.FuelBlocksOff = current.FuelBlocksOff;
            hasChanges = true;
        }

        // It might happen that a "new" pirep is created with 0/null values for
        // FuelUsed. This can occur with API's that are a bit "wobbly" and we're just
        // updating the dto with whatever the values are on the pirep model.
        if (previous.FuelUsed != current.FuelUsed && current.FuelUsed != 0)
        {
            update.FuelUsed = current.FuelUsed;
            hasChanges = true;
        }

        if (previous.LandingRate != current.LandingRate)
        {
            update.LandingRate = current.LandingRate;
            hasChanges = true;
        }

        if (previous.Score != current.Score)
        {
            update.Score = current.Score;
            hasChanges = true;
        }

        if (previous.Notes != current.Notes)
        {
            update.Notes = current.Notes;
            hasChanges = true;
        }

        // The snapshot is left as it was when nothing changed, so the next call still compares
        // against the last sent state.
        if (!hasChanges) return null;

        // The full current snapshot is stored, not the partial update, so later comparisons see
        // every value.
        Volatile.Write(ref _previousDto, current);
        return update;
    }
}
