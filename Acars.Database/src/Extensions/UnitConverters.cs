using Acars.Models.Client;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using UnitsNet;

namespace Acars.Database.Extensions;

// Units are stored as REAL in the units the program reads and shows them in: lengths and altitudes in
// feet, masses in pounds, vertical speeds in feet per minute, fuel flow in pounds per hour.

public class DistanceConverter() : ValueConverter<DistanceDto, double>(
    v => v.NauticalMiles,
    v => DistanceDto.FromLength(Length.FromNauticalMiles(v)));

public class LengthConverter() : ValueConverter<Length, double>(
    v => v.Feet,
    v => Length.FromFeet(v));

public class MassConverter() : ValueConverter<Mass, double>(
    v => v.Pounds,
    v => Mass.FromPounds(v));

public class MassNullableConverter() : ValueConverter<Mass?, double?>(
    v => v.HasValue ? v.Value.Pounds : null,
    v => v.HasValue ? Mass.FromPounds(v.Value) : null);

public class SpeedConverter() : ValueConverter<Speed, double>(
    v => v.FeetPerMinute,
    v => Speed.FromFeetPerMinute(v));

public class MassFlowConverter() : ValueConverter<MassFlow, double>(
    v => v.PoundsPerHour,
    v => MassFlow.FromPoundsPerHour(v));

public class RotationalSpeedConverter() : ValueConverter<RotationalSpeed, double>(
    v => v.RevolutionsPerMinute,
    v => RotationalSpeed.FromRevolutionsPerMinute(v));
