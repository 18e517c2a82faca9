using System;
using GeoTimeZone;
using Serilog;
using TimeZoneConverter;

namespace Acars.SimClient.Clients.XPlane;

/// <summary>
/// Resolves the local timezone based on geographic coordinates and converts local time to UTC.
/// </summary>
internal sealed class XPlaneTimeZoneResolver
{
    /// <summary>
    /// Both latitude and longitude must move less than this many degrees from the cached point to
    /// reuse the cached zone.
    /// </summary>
    private const double LocationThresholdDegrees = 0.5;

    /// <summary>
    /// NaN start values make every comparison false, so the first call always does a lookup.
    /// </summary>
    private double _cachedLat = double.NaN;
    private double _cachedLon = double.NaN;
    private TimeZoneInfo? _cachedTimeZone;

    /// <summary>
    /// Converts local time to UTC using the timezone resolved from the given geographic coordinates.
    /// </summary>
    /// <param name="latitude">Geographic latitude in degrees.</param>
    /// <param name="longitude">Geographic longitude in degrees.</param>
    /// <param name="localDateTime">The local date and time to convert.</param>
    /// <param name="zuluTimeSeconds">Zulu time of day in seconds.</param>
    /// <returns>The equivalent UTC DateTime.</returns>
    public DateTime ConvertLocalToUtc(double latitude, double longitude, DateTime localDateTime, int zuluTimeSeconds)
    {
        var timeZone = ResolveTimeZone(latitude, longitude);
        var localUtcConverted = TimeZoneInfo.ConvertTimeToUtc(localDateTime, timeZone);

        // Build a DateTime with the date from the UTC conversion and the time from zulu seconds
        var localUtc = new DateTime(localUtcConverted.Year, localUtcConverted.Month, localUtcConverted.Day)
            .AddSeconds(zuluTimeSeconds);

        // The date comes from converting local time to UTC, while the time of day comes from zulu
        // seconds; the result is marked Utc so later conversions do not shift it again.
        return DateTime.SpecifyKind(localUtc, DateTimeKind.Utc);
    }

    private TimeZoneInfo ResolveTimeZone(double latitude, double longitude)
    {
        if (_cachedTimeZone is not null && IsNearCachedLocation(latitude, longitude))
        {
            return _cachedTimeZone;
        }

        // Blocks on the lookup result; the zone id is then mapped to a TimeZoneInfo that works on
        // the current platform.
        var newZone = TimeZoneLookup.GetTimeZone(latitude, longitude).Result;
        _cachedTimeZone = TZConvert.GetTimeZoneInfo(newZone);
        _cachedLat = latitude;
        _cachedLon = longitude;

        Log.Verbose("XPlane timezone cache refreshed: {TimeZone} at ({Lat}, {Lon})", _cachedTimeZone.Id, latitude, longitude);

        return _cachedTimeZone;
    }

    /// <summary>
    /// Compares each axis separately, so this is a box around the cached point rather than a
    /// distance.
    /// </summary>
    private bool IsNearCachedLocation(double latitude, double longitude)
    {
        return Math.Abs(latitude - _cachedLat) < LocationThresholdDegrees &&
               Math.Abs(longitude - _cachedLon) < LocationThresholdDegrees;
    }
}
