/*
 * Reads the navlog into a Navlog whatever shape the JSON gives it, and writes it back only in the
 * object form. A null token gives null and an array is read straight as the fix list. Any other
 * value is parsed into a JsonDocument, and its "fix" member, matched without regard to case,
 * supplies the list.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief.JsonConverters;

/// <summary>
/// The navlog comes as {"fix": [...]}, {"fix": {...}} for a single fix, or as the bare array of
/// fixes; each becomes a Navlog.
/// </summary>
public class NavlogFromArrayConverter : JsonConverter<Navlog>
{
    public override Navlog? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.Null:
                return null;
            case JsonTokenType.StartArray:
                return new Navlog { Fix = JsonSerializer.Deserialize<List<Fix>>(ref reader, options) ?? [] };
        }

        var navlog = new Navlog();
        // The document is disposed when Read returns. A value that is not an object makes
        // EnumerateObject throw.
        using var doc = JsonDocument.ParseValue(ref reader);
        foreach (var property in doc.RootElement.EnumerateObject())
        {
            if (!property.Name.Equals("fix", StringComparison.OrdinalIgnoreCase))
                continue;
            // A "fix" value that is neither an array nor an object is skipped, leaving Fix as
            // Navlog sets it. If several "fix" members appear, the last array or object wins.
            if (property.Value.ValueKind == JsonValueKind.Array)
                navlog.Fix = property.Value.Deserialize<List<Fix>>(options) ?? [];
            else if (property.Value.ValueKind == JsonValueKind.Object)
                navlog.Fix = [property.Value.Deserialize<Fix>(options)!];
        }

        return navlog;
    }

    public override void Write(Utf8JsonWriter writer, Navlog value, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WritePropertyName("fix");
        JsonSerializer.Serialize(writer, value.Fix, options);
        writer.WriteEndObject();
    }
}
