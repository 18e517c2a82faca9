/*
 * Builds one shared set of System.Text.Json options that registers the custom converters needed by
 * the SimBrief plan types, and defines a converter that reads and writes long values as JSON
 * strings. Serialize.ToJson passes Settings to the serializer.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

internal static class Converter
{
    /// <summary>
    /// The serializer uses the first listed converter whose CanConvert accepts a type, so order
    /// decides any overlaps.
    /// </summary>
    public static readonly JsonSerializerOptions Settings = new(JsonSerializerDefaults.General)
    {
        Converters =
        {
            IataCodeConverter.Singleton,
            IcaoRegionEnumConverter.Singleton,
            NameConverter.Singleton,
            DateExpireIsEstimatedConverter.Singleton,
            LocationTypeConverter.Singleton,
            NotamNrcEnumConverter.Singleton,
            NotamQcodeConverter.Singleton,
            NotamQcodeStatusUnionConverter.Singleton,
            NotamQcodeStatusEnumConverter.Singleton,
            InitialAltUnitConverter.Singleton,
            FirUnitsConverter.Singleton,
            IcaoRegionUnionConverter.Singleton,
            StageConverter.Singleton,
            TypeEnumConverter.Singleton,
            ViaAirwayConverter.Singleton,
            DateExpireConverter.Singleton,
            NotamNrcUnionConverter.Singleton,
            CnsLocationIdConverter.Singleton,
            new DateOnlyConverter(),
            new TimeOnlyConverter(),
            IsoDateTimeOffsetConverter.Singleton
        },
    };
}

internal class ParseStringConverter : JsonConverter<long>
{
    public static readonly ParseStringConverter Singleton = new();
    public override bool CanConvert(Type t) => t == typeof(long);

    public override long Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A string such as "42" yields 42, while "abc" or a null token fails the parse and throws.
        if (long.TryParse(reader.GetString(), out var l))
            return l;
        throw new Exception("Cannot unmarshal type long");
    }

    public override void Write(Utf8JsonWriter writer, long value, JsonSerializerOptions options)
    {
        // Writes the number as text, so 42 becomes "42", which matches what Read accepts.
        JsonSerializer.Serialize(writer, value.ToString(), options);
    }
}
