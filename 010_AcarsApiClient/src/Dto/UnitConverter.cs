using System.Text.Json;
using System.Text.Json.Serialization;
using UnitsNet;

namespace Acars.ApiClient.Dto;

/// <summary>
/// Reads a quantity given as a number in the quantity's base unit, or as text with its unit
/// ("12.5 nmi"); writes the number in the base unit.
/// </summary>
public class UnitConverter<TQuantity, TUnit> : JsonConverter<TQuantity>
    where TQuantity : IQuantity
    where TUnit : struct, Enum
{
    private static readonly QuantityInfo Info = Quantity.ByName.Values.First(q => q.ValueType == typeof(TQuantity));

    public override TQuantity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.String)
        {
            var text = reader.GetString()!;
            return double.TryParse(text, System.Globalization.CultureInfo.InvariantCulture, out var number)
                ? (TQuantity)Quantity.From(number, Info.BaseUnitInfo.Value)
                : (TQuantity)Quantity.Parse(System.Globalization.CultureInfo.InvariantCulture, typeof(TQuantity), text);
        }
        return (TQuantity)Quantity.From(reader.TokenType == JsonTokenType.Null ? 0 : reader.GetDouble(), Info.BaseUnitInfo.Value);
    }

    public override void Write(Utf8JsonWriter writer, TQuantity value, JsonSerializerOptions options) =>
        writer.WriteNumberValue((double)value.ToUnit(Info.BaseUnitInfo.Value).Value);
}
