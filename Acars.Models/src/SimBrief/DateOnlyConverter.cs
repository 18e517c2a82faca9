/*
 * Converts DateOnly to and from JSON strings, writing with a configurable format.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

public class DateOnlyConverter : JsonConverter<DateOnly>
{
    private readonly string serializationFormat;

    public DateOnlyConverter()
        : this(null) { }

    public DateOnlyConverter(string? serializationFormat)
    {
        // Passing null, as the parameterless constructor does, selects ISO-style year-month-day
        // output.
        this.serializationFormat = serializationFormat ?? "yyyy-MM-dd";
    }

    /// <summary>
    /// Reading ignores serializationFormat and relies on DateOnly.Parse with the current culture.
    /// </summary>
    public override DateOnly Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    ) => DateOnly.Parse(reader.GetString()!);

    public override void Write(
        Utf8JsonWriter writer,
        DateOnly value,
        JsonSerializerOptions options
    ) => writer.WriteStringValue(value.ToString(serializationFormat));
}
