using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// Reads TimeOnly from text and writes it as HH:mm:ss.fff.
/// </summary>
public class TimeOnlyConverter : JsonConverter<TimeOnly>
{
    public override TimeOnly Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        => TimeOnly.Parse(reader.GetString()!);

    public override void Write(Utf8JsonWriter writer, TimeOnly value, JsonSerializerOptions options)
        => writer.WriteStringValue(value.ToString("HH:mm:ss.fff"));
}
