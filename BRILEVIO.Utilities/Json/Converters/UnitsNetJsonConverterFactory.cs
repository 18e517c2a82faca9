/*
 * Converts UnitsNet quantity structs to and from JSON. The factory builds a QuantityConverter per
 * quantity type, and UnitConverter serves one fixed type. Both read through UnitsNetJson.Read,
 * which looks up the type's QuantityInfo and branches on the token kind. The factory's converter
 * writes a value plus a type-qualified unit name that ParseUnit can read back. UnitConverter
 * writes a bare number in the base unit instead.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnitsNet;

namespace BRILEVIO.Utilities.Json.Converters;

/// <summary>
/// JSON for UnitsNet quantities. Writes <c>{"Value":12.5,"Unit":"LengthUnit.Foot"}</c> (the UnitsNet JSON form).
/// Reads that form (Unit also as "Foot" or an abbreviation such as "ft"), an object keyed by unit abbreviations
/// (<c>{"lbs":1000,"kg":453.6}</c>, the first known one is taken), a string such as "12 kg", a bare number (in the
/// quantity's base unit) and null (zero).
/// </summary>
public class UnitsNetJsonConverterFactory : JsonConverterFactory
{
    /// <summary>
    /// Accepts only non-generic value types that implement IQuantity, that is, the concrete
    /// quantity structs.
    /// </summary>
    public override bool CanConvert(Type typeToConvert) =>
        typeof(IQuantity).IsAssignableFrom(typeToConvert) && typeToConvert.IsValueType && !typeToConvert.IsGenericType;

    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options) =>
        (JsonConverter)Activator.CreateInstance(typeof(QuantityConverter<>).MakeGenericType(typeToConvert))!;

    private sealed class QuantityConverter<TQuantity> : JsonConverter<TQuantity> where TQuantity : IQuantity
    {
        /// <summary>
        /// Lets a JSON null reach Read, which returns the quantity's zero.
        /// </summary>
        public override bool HandleNull => true;

        public override TQuantity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
            (TQuantity)UnitsNetJson.Read(ref reader, typeof(TQuantity), null);

        public override void Write(Utf8JsonWriter writer, TQuantity value, JsonSerializerOptions options) =>
            UnitsNetJson.Write(writer, value);
    }
}

/// <summary>
/// JSON for one UnitsNet quantity type: reads the forms <see cref="UnitsNetJsonConverterFactory"/> reads and writes the
/// number in the quantity's base unit.
/// </summary>
public class UnitConverter<TQuantity, TUnit> : JsonConverter<TQuantity>
    where TQuantity : IQuantity
    where TUnit : struct, Enum
{
    public override TQuantity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        (TQuantity)UnitsNetJson.Read(ref reader, typeof(TQuantity), null);

    public override void Write(Utf8JsonWriter writer, TQuantity value, JsonSerializerOptions options) =>
        writer.WriteNumberValue((double)value.ToUnit(UnitsNetJson.Info(typeof(TQuantity)).BaseUnitInfo.Value).Value);
}

internal static class UnitsNetJson
{
    /// <summary>
    /// First throws when no quantity info has this value type.
    /// </summary>
    public static QuantityInfo Info(Type quantityType) =>
        Quantity.Infos.First(i => i.ValueType == quantityType);

    public static void Write(Utf8JsonWriter writer, IQuantity quantity)
    {
        writer.WriteStartObject();
        var value = (double)quantity.Value;
        // Non-finite values are written as 0, and the unit text takes the form LengthUnit.Foot.
        writer.WriteNumber("Value", double.IsFinite(value) ? value : 0);
        writer.WriteString("Unit", $"{quantity.Unit.GetType().Name}.{quantity.Unit}");
        writer.WriteEndObject();
    }

    /// <summary>
    /// numberUnit applies to bare numbers and to objects that have a Value but no Unit; null means
    /// the base unit, and the converters here always pass null.
    /// </summary>
    public static IQuantity Read(ref Utf8JsonReader reader, Type quantityType, Enum? numberUnit)
    {
        var info = Info(quantityType);
        switch (reader.TokenType)
        {
            case JsonTokenType.Null:
                return info.Zero;
            case JsonTokenType.Number:
                return Quantity.From(JsonNumbers.ReadDouble(ref reader), numberUnit ?? info.BaseUnitInfo.Value);
            case JsonTokenType.String:
            {
                var text = reader.GetString();
                if (string.IsNullOrWhiteSpace(text)) return info.Zero;
                // A numeric string such as "12.5" counts as a bare number. Other text, such as "12
                // kg", goes to UnitsNet's parser, and a failed parse raises JsonException.
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    return Quantity.From(double.IsFinite(number) ? number : 0, numberUnit ?? info.BaseUnitInfo.Value);
                if (Quantity.TryParse(CultureInfo.InvariantCulture, quantityType, text, out var parsed)) return parsed;
                throw new JsonException($"Cannot read \"{text}\" as {quantityType.Name}");
            }
            case JsonTokenType.StartObject:
            {
                double? value = null;
                Enum? unit = null;
                IQuantity? byAbbreviation = null;
                // Each pass reads a property name and then moves onto its value. Every branch
                // consumes that value, so the next Read lands on a name or on the end of the
                // object.
                while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
                {
                    var name = reader.GetString()!;
                    reader.Read();
                    // Names match case-insensitively. Other keys that parse as a unit and hold a
                    // number or string count only for the first match, so {"lbs":1000,"kg":453.6}
                    // takes the lbs value.
                    if (name.Equals("Value", StringComparison.OrdinalIgnoreCase))
                        value = JsonNumbers.ReadDouble(ref reader);
                    else if (name.Equals("Unit", StringComparison.OrdinalIgnoreCase) && reader.TokenType == JsonTokenType.String)
                        unit = ParseUnit(info.UnitType, reader.GetString()!);
                    else if (byAbbreviation is null && reader.TokenType is JsonTokenType.Number or JsonTokenType.String &&
                             ParseUnit(info.UnitType, name) is { } keyUnit)
                        byAbbreviation = Quantity.From(JsonNumbers.ReadDouble(ref reader), keyUnit);
                    else
                        reader.Skip();
                }
                // Value wins over unit keys, so {"Value":3} is 3 in the base unit; an object with
                // neither yields zero.
                if (value is not null) return Quantity.From(value.Value, unit ?? numberUnit ?? info.BaseUnitInfo.Value);
                return byAbbreviation ?? info.Zero;
            }
            default:
                // Arrays and booleans are rejected.
                throw new JsonException($"Unexpected {reader.TokenType} for {quantityType.Name}");
        }
    }

    private static Enum? ParseUnit(Type unitType, string text)
    {
        // "LengthUnit.Foot" becomes "Foot"; text without a dot is used whole.
        var name = text.Contains('.') ? text[(text.LastIndexOf('.') + 1)..] : text;
        // IsDefined rejects numeric text that names no member, which Enum.TryParse would otherwise
        // accept.
        if (Enum.TryParse(unitType, name, true, out var byName) && Enum.IsDefined(unitType, byName!)) return (Enum)byName!;
        // Falls back to abbreviations such as "ft" on the full text, and returns null when neither
        // matches.
        return UnitParser.Default.TryParse(text, unitType, CultureInfo.InvariantCulture, out var byAbbreviation) ? byAbbreviation : null;
    }
}
