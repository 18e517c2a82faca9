// Stand-in for the GeoTimeZone package: looks up an IANA time zone id for a position. Without the package's
// boundary data it answers the nautical zone of the longitude (Etc/GMT±N, 15° wide), which tzdata resolves.
namespace GeoTimeZone;

public class TimeZoneResult(string result)
{
    public string Result { get; } = result;
}

public static class TimeZoneLookup
{
    public static TimeZoneResult GetTimeZone(double latitude, double longitude)
    {
        var offset = (int)Math.Round(Math.Clamp(longitude, -180, 180) / 15.0);
        // Etc ids carry the inverted sign: UTC+2 is Etc/GMT-2.
        return new TimeZoneResult(offset == 0 ? "Etc/GMT" : $"Etc/GMT{(offset > 0 ? "-" : "+")}{Math.Abs(offset)}");
    }
}
