/*
 * Supplies the SDK key, read once from the assembly metadata attribute keyed "ReplaneSdkKey". When
 * that is missing or empty, DevSdkKey is used.
 */
using System.Reflection;

namespace Acars;

public static class ReplaneKeys
{
    private const string DevSdkKey = "REPLANE_DEV_SDK_KEY";
    public const string BaseUrl = "https://config.flightops.example";

    private static string GetSdkKey()
    {
        var attribute = Assembly.GetExecutingAssembly().GetCustomAttributes<AssemblyMetadataAttribute>()
            .FirstOrDefault(attribute => attribute.Key == "ReplaneSdkKey")?.Value;
        
        if (!string.IsNullOrEmpty(attribute))
            return attribute;
        
        return DevSdkKey;
    }

    public static string SdkKey { get; } = GetSdkKey();
}
