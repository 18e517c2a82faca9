// Stand-in for UnitsNet.Serialization.JsonNet (UnitsNetIQuantityJsonConverter): a quantity is written as
// {"Unit":"LengthUnit.Meter","Value":1.0} and read back from that form.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnitsNet.Serialization.JsonNet;

public sealed class UnitsNetIQuantityJsonConverter : JsonConverter
{
    public override bool CanConvert(Type objectType) =>
        typeof(IQuantity).IsAssignableFrom(Nullable.GetUnderlyingType(objectType) ?? objectType);

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        if (value is not IQuantity quantity)
        {
            writer.WriteNull();
            return;
        }

        writer.WriteStartObject();
        writer.WritePropertyName("Unit");
        writer.WriteValue($"{quantity.Unit.GetType().Name}.{quantity.Unit}");
        writer.WritePropertyName("Value");
        writer.WriteValue((double)quantity.Value);
        writer.WriteEndObject();
    }

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
            return null;
        var json = JObject.Load(reader);
        var unit = json.Value<string>("Unit") ?? throw new JsonSerializationException("Quantity without a unit");
        var value = json.Value<double>("Value");
        var dot = unit.IndexOf('.');
        var unitType = typeof(IQuantity).Assembly.GetType($"UnitsNet.Units.{unit[..dot]}")
                       ?? throw new JsonSerializationException($"Unknown unit type in {unit}");
        var unitValue = (Enum)Enum.Parse(unitType, unit[(dot + 1)..]);
        return Quantity.From(value, unitValue);
    }
}
