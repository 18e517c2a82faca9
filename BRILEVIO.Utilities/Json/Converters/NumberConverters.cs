using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BRILEVIO.Utilities.Json.Converters;

internal static class JsonNumbers
{
    /// <summary>
    /// Reads a number, a numeric string, null or an empty string as a double (null/empty/unreadable give 0).
    /// Values that aren't finite (Infinity, NaN, out of range) become 0.
    /// </summary>
    public static double ReadDouble(ref Utf8JsonReader reader)
    {
        double value;
        switch (reader.TokenType)
        {
            case JsonTokenType.Number:
                if (!reader.TryGetDouble(out value))
                    value = double.TryParse(System.Text.Encoding.UTF8.GetString(reader.ValueSpan), NumberStyles.Float,
                                            CultureInfo.InvariantCulture, out var parsed) ? parsed : 0;
                break;
            case JsonTokenType.String:
                var text = reader.GetString();
                if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) value = 0;
                break;
            case JsonTokenType.True:
                value = 1;
                break;
            default:
                reader.Skip();
                value = 0;
                break;
        }
        return double.IsFinite(value) ? value : 0;
    }

    public static void WriteDouble(Utf8JsonWriter writer, double value) => writer.WriteNumberValue(double.IsFinite(value) ? value : 0);
}

/// <summary>Reads and writes doubles with ±Infinity/NaN (also out-of-range numbers) as 0; null and "" read as 0.</summary>
public class InfinityToZeroConverter : JsonConverter<double>
{
    public override bool HandleNull => true;

    public override double Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        JsonNumbers.ReadDouble(ref reader);

    public override void Write(Utf8JsonWriter writer, double value, JsonSerializerOptions options) =>
        JsonNumbers.WriteDouble(writer, value);
}

/// <summary>Reads null, "" or an unreadable value as 0 (and non-finite values as 0, like <see cref="InfinityToZeroConverter"/>).</summary>
public class NullToDefaultDoubleConverter : InfinityToZeroConverter;

/// <summary>Reads null, "" or an unreadable value as 0; numeric strings and decimals are accepted (decimals truncated).</summary>
public class NullToDefaultIntConverter : JsonConverter<int>
{
    public override bool HandleNull => true;

    public override int Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Number && reader.TryGetInt32(out var i)) return i;
        if (reader.TokenType == JsonTokenType.String && int.TryParse(reader.GetString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            return i;
        var d = JsonNumbers.ReadDouble(ref reader);
        return d is >= int.MinValue and <= int.MaxValue ? (int)d : 0;
    }

    public override void Write(Utf8JsonWriter writer, int value, JsonSerializerOptions options) => writer.WriteNumberValue(value);
}

/// <summary>Reads null as ""; numbers and booleans are read as their text. Writes null as "".</summary>
public class NullToDefaultStringConverter : JsonConverter<string>
{
    public override bool HandleNull => true;

    public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        JsonText.Read(ref reader) ?? "";

    public override void Write(Utf8JsonWriter writer, string? value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value ?? "");
}

/// <summary>Reads a JSON number (or a string) into a string, e.g. 12 -> "12".</summary>
public class IntToStringConverter : JsonConverter<string>
{
    public override string? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        JsonText.Read(ref reader);

    public override void Write(Utf8JsonWriter writer, string? value, JsonSerializerOptions options)
    {
        if (value is null) writer.WriteNullValue();
        else writer.WriteStringValue(value);
    }
}

internal static class JsonText
{
    public static string? Read(ref Utf8JsonReader reader)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.String: return reader.GetString();
            case JsonTokenType.Number: return System.Text.Encoding.UTF8.GetString(reader.ValueSpan);
            case JsonTokenType.True: return "true";
            case JsonTokenType.False: return "false";
            case JsonTokenType.Null: return null;
            default:
                reader.Skip();
                return null;
        }
    }
}
