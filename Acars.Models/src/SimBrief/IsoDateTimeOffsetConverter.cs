/*
 * Converts DateTimeOffset for System.Text.Json. Read parses the token's string with the invariant
 * culture, and Write emits the round-trip "o" form, so a written value reads back unchanged.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

/// <summary>
/// Reads DateTimeOffset from text in any parseable form and writes it as ISO 8601 ("o").
/// </summary>
internal class IsoDateTimeOffsetConverter : JsonConverter<DateTimeOffset>
{
    public static readonly IsoDateTimeOffsetConverter Singleton = new();

    public override bool CanConvert(Type t) => t == typeof(DateTimeOffset);

    public override DateTimeOffset Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var text = reader.GetString();
        // A null or empty string gives default(DateTimeOffset) instead of throwing. Any other text
        // that DateTimeOffset.Parse cannot read throws FormatException.
        return string.IsNullOrEmpty(text) ? default : DateTimeOffset.Parse(text, CultureInfo.InvariantCulture);
    }

    public override void Write(Utf8JsonWriter writer, DateTimeOffset value, JsonSerializerOptions options)
        => writer.WriteStringValue(value.ToString("o", CultureInfo.InvariantCulture));
}
