/*
 * Reads loosely typed JSON numbers into a number type T through two hooks that each subclass
 * supplies: `TryGet` for a numeric token and `TryParse` for text. A numeric token that `TryGet`
 * rejects is turned into invariant-culture text and given to `TryParse`, so the integer converters
 * can still round a fractional number. Strings are trimmed before parsing. Arrays and objects are
 * skipped as a whole, and any value that can't be read yields default(T). Writing always emits a
 * plain JSON number.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief.JsonConverters;

/// <summary>
/// SimBrief sends numbers as numbers, quoted strings, empty strings or empty objects; anything that is not a
/// readable number becomes 0.
/// </summary>
public abstract class PermissiveNumberConverter<T> : JsonConverter<T> where T : struct
{
    /// <summary>
    /// Reads the current numeric token directly, returning false when it does not fit T.
    /// </summary>
    protected abstract bool TryGet(ref Utf8JsonReader reader, out T value);
    /// <summary>
    /// Parses invariant-culture text. It is the fallback for both string tokens and numbers that
    /// `TryGet` rejected.
    /// </summary>
    protected abstract bool TryParse(string text, out T value);

    public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.Number:
                // For an int target, the token 3.7 fails `TryInt32`, becomes "3.7", fails
                // `int.TryParse` and is rounded through double to 4.
                return TryGet(ref reader, out var number) ? number
                    : TryParse(reader.GetDouble().ToString(CultureInfo.InvariantCulture), out number) ? number : default;
            case JsonTokenType.String:
                // A token such as " 42 " becomes "42". A null string becomes "", which fails to
                // parse and gives 0.
                return TryParse(reader.GetString()?.Trim() ?? "", out var parsed) ? parsed : default;
            case JsonTokenType.StartArray:
            case JsonTokenType.StartObject:
                // `Skip` moves the reader onto the matching end token, so the converter finishes
                // on the value's last token as System.Text.Json requires.
                reader.Skip();
                return default;
            // Covers true, false and null tokens.
            default:
                return default;
        }
    }
}

public class PermissiveInt32Converter : PermissiveNumberConverter<int>
{
    protected override bool TryGet(ref Utf8JsonReader reader, out int value) => reader.TryGetInt32(out value);

    protected override bool TryParse(string text, out int value)
    {
        // Text such as "1e3" fails the Integer style and falls through to the double parse, giving
        // 1000.
        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return true;
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return false;
        // `Math.Round` defaults to rounding halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
        value = (int)Math.Round(d);
        return true;
    }

    public override void Write(Utf8JsonWriter writer, int value, JsonSerializerOptions options) => writer.WriteNumberValue(value);
}

public class PermissiveInt64Converter : PermissiveNumberConverter<long>
{
    protected override bool TryGet(ref Utf8JsonReader reader, out long value) => reader.TryGetInt64(out value);

    protected override bool TryParse(string text, out long value)
    {
        if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return true;
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return false;
        value = (long)Math.Round(d);
        return true;
    }

    public override void Write(Utf8JsonWriter writer, long value, JsonSerializerOptions options) => writer.WriteNumberValue(value);
}

public class PermissiveDoubleConverter : PermissiveNumberConverter<double>
{
    protected override bool TryGet(ref Utf8JsonReader reader, out double value) => reader.TryGetDouble(out value);

    /// <summary>
    /// The Float style allows a sign, a decimal point, an exponent and surrounding spaces but no
    /// thousands separator, so "1,234" reads as 0.
    /// </summary>
    protected override bool TryParse(string text, out double value) =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    public override void Write(Utf8JsonWriter writer, double value, JsonSerializerOptions options) => writer.WriteNumberValue(value);
}

public class PermissiveSingleConverter : PermissiveNumberConverter<float>
{
    protected override bool TryGet(ref Utf8JsonReader reader, out float value) => reader.TryGetSingle(out value);

    protected override bool TryParse(string text, out float value) =>
        float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    public override void Write(Utf8JsonWriter writer, float value, JsonSerializerOptions options) => writer.WriteNumberValue(value);
}
