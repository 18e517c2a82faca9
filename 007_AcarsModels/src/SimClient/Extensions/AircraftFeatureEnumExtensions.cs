using System.Collections.Concurrent;
using System.Collections.Frozen;

using Acars.Models.SimClient.Attributes;
using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Models.SimClient.Extensions;

public static class AircraftFeatureEnumExtensions
{
    /// <summary>
    /// Plain Dictionary without locking, so concurrent first calls may race on writes.
    /// </summary>
    private static readonly Dictionary<AircraftFeature, string> _cachedScriptMethodNames = new();

    public static string GetScriptMethodName(this AircraftFeature value)
    {
        if (_cachedScriptMethodNames.TryGetValue(value, out string result))
        {
            return result;
        }

        // Reflection lookup, done once per value and then served from the cache.
        ScriptFunctionAttribute attr = value.GetAttribute<ScriptFunctionAttribute>();
        if (attr == null)
        {
            // Features without the attribute give an empty string, which is not cached, so the
            // lookup repeats.
            return "";
        }
        result = attr.NameValue;
        _cachedScriptMethodNames[value] = result; // cache result
        return result;
    }
}
