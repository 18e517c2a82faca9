using System.Text.Json.Serialization.Metadata;

namespace BRILEVIO.Utilities.Json.Modifiers;

/// <summary>Leaves string properties out of the output when they are null or empty.</summary>
public static class EmptyStringModifier
{
    /// <summary>
    /// A reflection resolver with <see cref="ExcludeEmptyStrings"/> applied. Combined after a source-generated
    /// context, it answers for the types that context doesn't know.
    /// </summary>
    public static IJsonTypeInfoResolver Create() => new DefaultJsonTypeInfoResolver { Modifiers = { ExcludeEmptyStrings } };

    public static void ExcludeEmptyStrings(JsonTypeInfo typeInfo)
    {
        if (typeInfo.Kind != JsonTypeInfoKind.Object) return;
        foreach (var property in typeInfo.Properties)
        {
            if (property.PropertyType != typeof(string)) continue;
            var previous = property.ShouldSerialize;
            property.ShouldSerialize = (obj, value) =>
                !string.IsNullOrEmpty((string?)value) && (previous is null || previous(obj, value));
        }
    }
}
