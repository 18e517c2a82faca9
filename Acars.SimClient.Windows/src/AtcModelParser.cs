/*
 * Pulls the aircraft type code out of an ATC model localisation key, falling back to the trimmed
 * input or an empty string.
 */
using System.Text.RegularExpressions;

namespace Acars.SimClient.Windows;

/// <summary>
/// 解析 ATCCOM.AC_MODEL{ICAO}.{n}.text|tts 本地化键，返回 ICAO。
/// </summary>
internal static partial class AtcModelParser
{
    internal static string ParseIcao(string raw)
    {
        if (string.IsNullOrWhiteSpace(raw))
            return "";

        var match = LocalizationKey().Match(raw);
        if (!match.Success)
            return raw.Trim(); // 非本地化键时直接返回原值

        // For example, "atccom.ac_model_B738.0.text" matches case-insensitively and yields "B738",
        // since the group stops at the first dot.
        return match.Groups["icao"].Value;
    }

    [GeneratedRegex(@"ATCCOM\.AC_MODEL[ _](?<icao>[^.]+)(?:\.\d+\.(?:text|tts))?", RegexOptions.IgnoreCase)]
    private static partial Regex LocalizationKey();
}
