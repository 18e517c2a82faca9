/*
 * Maps each AircraftFeature value to the name in its ScriptFunctionAttribute and caches found
 * names in a shared dictionary. The lock is taken separately for the lookup and the store, so the
 * attribute read runs unlocked and concurrent callers may both read it before one overwrites the
 * other's entry.
 */
using System.Collections.Concurrent;
using System.Collections.Frozen;

using Acars.Models.SimClient.Attributes;
using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Models.SimClient.Extensions;

public static class AircraftFeatureEnumExtensions
{
    /// <summary>
    /// Plain Dictionary; every read and write is done while holding a lock on it.
    /// </summary>
    private static readonly Dictionary<AircraftFeature, string> _cachedScriptMethodNames = new();

    public static string GetScriptMethodName(this AircraftFeature value)
    {
        string result;
        lock (_cachedScriptMethodNames)
        {
            if (_cachedScriptMethodNames.TryGetValue(value, out result))
            {
                return result;
            }
        }

        ScriptFunctionAttribute attr = value.GetAttribute<ScriptFunctionAttribute>();
        if (attr == null)
        {
            // A missing attribute is not cached, so such values repeat the attribute lookup on
            // every call.
            return "";
        }
        result = attr.NameValue;
        lock (_cachedScriptMethodNames)
        {
            _cachedScriptMethodNames[value] = result; // cache result
        }
        return result;
    }
}
