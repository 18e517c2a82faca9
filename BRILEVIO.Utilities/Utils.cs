using System.Globalization;
using System.Runtime.InteropServices;
using Nuke.Common.IO;

namespace BRILEVIO.Utilities;

public static class PathUtils
{
    /// <summary>Absolute path of a path string; null for an empty one. A relative path is taken from the working directory.</summary>
    public static AbsolutePath Create(string? path)
    {
        if (string.IsNullOrWhiteSpace(path)) return null!;
        return AbsolutePath.Create(Path.GetFullPath(path));
    }
}

public static class DateTimeUtils
{
    /// <summary>Relative text for a past moment ("just now", "5 minutes ago", "yesterday"), or the date when older than a week.</summary>
    public static string GetPrettyDate(DateTimeOffset date)
    {
        var span = DateTimeOffset.Now - date;
        if (span.TotalSeconds < 0) return date.ToLocalTime().ToString("d", CultureInfo.CurrentCulture);
        if (span.TotalMinutes < 1) return "just now";
        if (span.TotalMinutes < 2) return "1 minute ago";
        if (span.TotalHours < 1) return $"{(int)span.TotalMinutes} minutes ago";
        if (span.TotalHours < 2) return "1 hour ago";
        if (span.TotalDays < 1) return $"{(int)span.TotalHours} hours ago";
        if (span.TotalDays < 2) return "yesterday";
        if (span.TotalDays < 7) return $"{(int)span.TotalDays} days ago";
        return date.ToLocalTime().ToString("d", CultureInfo.CurrentCulture);
    }
}

public static class DomainUtils
{
    /// <summary>
    /// Host name of a URL without scheme, port, path and a leading "www.", lower case ("https://www.Va.example/x" -> "va.example").
    /// A string without scheme is read as a host.
    /// </summary>
    public static Task<string> GetBaseDomainAsync(string url)
    {
        var text = (url ?? "").Trim();
        if (!text.Contains("://")) text = "https://" + text;
        var host = Uri.TryCreate(text, UriKind.Absolute, out var uri) ? uri.Host : (url ?? "").Trim();
        host = host.ToLowerInvariant();
        if (host.StartsWith("www.")) host = host[4..];
        return Task.FromResult(host);
    }
}

public static class MathUtils
{
    /// <summary>Normalises an angle difference to -180..180 degrees, rounded to the given decimals.</summary>
    public static double NormalizeHeading(double value, int decimals)
    {
        var v = value % 360;
        if (v > 180) v -= 360;
        else if (v <= -180) v += 360;
        return Math.Round(v, decimals);
    }
}

public static class WindowsVersion
{
    public static string GetVersion() => $"{RuntimeInformation.OSDescription} ({RuntimeInformation.OSArchitecture})";
}
