/*
 * Holds the shared JSON settings for database data and wraps NetTopologySuite's GeoJSON
 * converters. The wrapping changes only how geometry is written: a geometry that has non-finite
 * coordinates becomes an empty polygon instead of being passed through.
 * SafeGeoJsonConverterFactory asks the inner factory for a converter and wraps only the ones typed
 * for Geometry. Reads always go straight to the inner converter.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Converters;
using BRILEVIO.Utilities.GeoUtils.Extensions;
using BRILEVIO.Utilities.Json.Converters;
using Json = BRILEVIO.Utilities.Json;

namespace Acars.Database;

/// <summary>
/// Serializer is one static options instance. Its converters are checked in list order, and the
/// first whose CanConvert matches a type is used, so reordering the list can change which converter
/// handles a type.
/// </summary>
public static class Converter
{
    /// <summary>
    /// Numbers may be read from strings or as NaN/Infinity literals. Null values are left out on
    /// write, and reference cycles become null instead of throwing.
    /// </summary>
    public static readonly JsonSerializerOptions Serializer = new()
    {
        IgnoreReadOnlyProperties = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = false,

        NumberHandling = JsonNumberHandling.AllowReadingFromString |
                         JsonNumberHandling.AllowNamedFloatingPointLiterals,
        ReferenceHandler = ReferenceHandler.IgnoreCycles,
        Converters =
        {
            new SafeGeoJsonConverterFactory(BRILEVIO.Utilities.GeoUtils.NTSGeoService.Factory),
            new Json.Converters.InfinityToZeroConverter(),
            new NullToDefaultDoubleConverter(),
            new NullToDefaultIntConverter(),
            new NullToDefaultStringConverter(),
            new UnitsNetJsonConverterFactory(),
        },
    };
}

public sealed class SafeGeoJsonConverterFactory(GeometryFactory factory) : JsonConverterFactory
{
    private readonly GeoJsonConverterFactory _inner = new(factory);

    public override bool CanConvert(Type typeToConvert)
        => _inner.CanConvert(typeToConvert);

    public override JsonConverter CreateConverter(
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        var converter = _inner.CreateConverter(typeToConvert, options);

        // Only converters typed as JsonConverter<Geometry> get wrapped; any other converter the
        // inner factory returns is handed back unchanged.
        if (converter is not JsonConverter<Geometry> geomConverter)
            return converter;

        return new SafeGeometryConverter(geomConverter);
    }
}

public sealed class SafeGeometryConverter(JsonConverter<Geometry> inner) : JsonConverter<Geometry>
{
    public override bool CanConvert(Type typeToConvert)
        => inner.CanConvert(typeToConvert);

    public override Geometry? Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
        => inner.Read(ref reader, typeToConvert, options);

    public override void Write(
        Utf8JsonWriter writer,
        Geometry value,
        JsonSerializerOptions options)
    {
        // Null and empty geometries go to the inner converter as they are. A non-empty geometry
        // that fails HasFiniteCoordinates is replaced by an empty polygon built from its own
        // factory, so the output still parses as GeoJSON.
        if (value != null && !value.IsEmpty && !value.HasFiniteCoordinates())
        {
            // Write truly empty geometry (valid in GeoJSON)
            inner.Write(writer, value.Factory.CreatePolygon(), options);
            return;
        }

        inner.Write(writer, value, options);
    }
}
