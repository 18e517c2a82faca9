using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief.JsonConverters;

/// <summary>
/// An alternate comes as one object, or as an array when several are planned; the first one is
/// kept. An empty array reads as an empty Location, as when the element is missing.
/// </summary>
public class SingleLocationFromArrayConverter : JsonConverter<Location>
{
    public override Location? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.StartArray)
            return JsonSerializer.Deserialize<Location>(ref reader, options);

        var locations = JsonSerializer.Deserialize<List<Location>>(ref reader, options);
        return locations?.FirstOrDefault() ?? new Location();
    }

    public override void Write(Utf8JsonWriter writer, Location value, JsonSerializerOptions options)
        => JsonSerializer.Serialize(writer, value, options);
}
