/*
 * Maps CnsLocationId values to and from five fixed JSON string codes, one per enum member, and
 * rejects anything else in both directions. Reading and writing use the same case-sensitive table,
 * so a value written by Write reads back unchanged.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

internal class CnsLocationIdConverter : JsonConverter<CnsLocationId>
{
    public override bool CanConvert(Type t) => t == typeof(CnsLocationId);

    public override CnsLocationId Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    )
    {
        // A JSON null yields a null string, which matches no case and falls through to the
        // exception.
        switch (reader.GetString())
        {
            case "LAX":
                return CnsLocationId.Lax;
            case "SAN":
                return CnsLocationId.San;
            case "SFO":
                return CnsLocationId.Sfo;
            case "ZLA":
                return CnsLocationId.Zla;
            case "ZOA":
                return CnsLocationId.Zoa;
        }
        throw new Exception("Cannot unmarshal type CnsLocationId");
    }

    public override void Write(
        Utf8JsonWriter writer,
        CnsLocationId value,
        JsonSerializerOptions options
    )
    {
        switch (value)
        {
            case CnsLocationId.Lax:
                JsonSerializer.Serialize(writer, "LAX", options);
                return;
            case CnsLocationId.San:
                JsonSerializer.Serialize(writer, "SAN", options);
                return;
            case CnsLocationId.Sfo:
                JsonSerializer.Serialize(writer, "SFO", options);
                return;
            case CnsLocationId.Zla:
                JsonSerializer.Serialize(writer, "ZLA", options);
                return;
            case CnsLocationId.Zoa:
                JsonSerializer.Serialize(writer, "ZOA", options);
                return;
        }
        // Reached for any numeric value cast to CnsLocationId that is not one of the five named
        // members.
        throw new Exception("Cannot marshal type CnsLocationId");
    }

    /// <summary>
    /// The converter keeps no state, so one shared instance can serve every serializer options
    /// object.
    /// </summary>
    public static readonly CnsLocationIdConverter Singleton = new();
}
