using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Nuke.Common.IO;

namespace BRILEVIO.Utilities.Extensions;

public static partial class StringExtensions
{
    /// <summary>Lower-case slug: letters and digits kept (accents removed), any other run becomes one "-".</summary>
    public static string ToSlug(this string text)
    {
        if (string.IsNullOrEmpty(text)) return "";
        var normalized = text.Normalize(NormalizationForm.FormD);
        var sb = new StringBuilder(normalized.Length);
        foreach (var c in normalized)
        {
            if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
            sb.Append(char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : '-');
        }
        return MultipleDashes().Replace(sb.ToString(), "-").Trim('-');
    }

    public static bool EqualsOrdinalIgnoreCase(this string? a, string? b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    /// <summary>The number in invariant culture; 0 when the text isn't a number.</summary>
    public static double ToDouble(this string? text) =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;

    /// <summary>The path as an <see cref="AbsolutePath"/>; a relative path is taken from the working directory.</summary>
    /// <summary>The text cut to at most <paramref name="maxLength"/> characters.</summary>
    public static string Truncate(this string text, int maxLength) => text.Length <= maxLength ? text : text[..maxLength];

    public static AbsolutePath ToAbsolutePath(this string path) => AbsolutePath.Create(Path.GetFullPath(path));

    [GeneratedRegex("-{2,}")]
    private static partial Regex MultipleDashes();
}

public static class PathExtensions
{
    /// <summary>Creates the directory (and its parents) when missing.</summary>
    public static void EnsureExistingDirectory(this AbsolutePath path) => Directory.CreateDirectory(path);

    /// <summary>True when a file can be created in the directory (or, while it doesn't exist, in its nearest existing parent).</summary>
    public static bool HasWritePermission(this AbsolutePath path)
    {
        var dir = (string)path;
        while (!Directory.Exists(dir))
        {
            dir = Path.GetDirectoryName(dir);
            if (string.IsNullOrEmpty(dir)) return false;
        }
        try
        {
            var probe = Path.Combine(dir, $".write-{Guid.NewGuid():N}");
            using (File.Create(probe, 1, FileOptions.DeleteOnClose)) { }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}

public static class TimeExtensions
{
    /// <summary>
    /// "2h 05m 12s" style text; without seconds "2h 05m". Hours are left out under an hour ("5m 12s"), and a span under
    /// a second with seconds shown reads as milliseconds ("420ms").
    /// </summary>
    public static string HumanReadableTime(this TimeSpan time, bool includeSeconds = true)
    {
        var sign = time < TimeSpan.Zero ? "-" : "";
        time = time.Duration();
        var hours = (long)time.TotalHours;
        var seconds = includeSeconds ? $" {time.Seconds:00}s" : "";
        if (includeSeconds && time.TotalSeconds < 1) return $"{sign}{time.Milliseconds}ms";
        if (hours > 0) return $"{sign}{hours}h {time.Minutes:00}m{seconds}";
        if (time.Minutes > 0 || !includeSeconds) return $"{sign}{time.Minutes}m{seconds}";
        return $"{sign}{time.Seconds}s";
    }

    /// <summary>"x minutes ago" style text, as <see cref="DateTimeUtils.GetPrettyDate"/> gives it.</summary>
    public static string AsTimeAgo(this DateTimeOffset date) => DateTimeUtils.GetPrettyDate(date);

    /// <summary>UTC ISO 8601 with seconds, e.g. 2024-05-01T13:45:09Z.</summary>
    public static string ToIso8601(this DateTimeOffset date) =>
        date.UtcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
}

public static class XmlExtensions
{
    public static XAttribute? AttributeIgnoreCase(this XElement element, string name) =>
        element.Attributes().FirstOrDefault(a => a.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase));
}

public static class EnumerableExtensions
{
    public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T?> source) where T : class =>
        source.Where(x => x is not null)!;
}

public static class EnumExtensions
{
    /// <summary>The attribute of the enum member, or null.</summary>
    public static TAttribute? GetAttribute<TAttribute>(this Enum value) where TAttribute : Attribute =>
        value.GetType().GetField(value.ToString())?.GetCustomAttribute<TAttribute>();
}
