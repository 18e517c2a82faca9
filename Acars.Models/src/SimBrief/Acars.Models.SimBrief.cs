/*
 * Converts between JSON text and a set of closed C# types for System.Text.Json, with one
 * JsonConverter per type. The plain enum converters read a string token and match it
 * case-sensitively against a fixed list of literals. They write the same literal back, so each
 * enum member round-trips to exactly one string. The union converters first branch on the token
 * kind: a string token fills the scalar field (an enum, a parsed number, a parsed date or raw
 * text), and a StartObject token is handed back to JsonSerializer as an EnrouteAltn object. Their
 * writers test the union fields in a fixed order and emit the first one that is usable; anything
 * outside these cases throws a plain Exception. Each converter exposes one static Singleton
 * instance that holds no state.
 */
namespace Acars.Models.SimBrief
{
    #nullable enable

    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System;
    using System.Globalization;

    /// <summary>
    /// Maps each of thirteen literal strings to its IataCode member and back. Matching is ordinal
    /// and case-sensitive, so "lax" or " LAX" is rejected rather than normalised.
    /// </summary>
    internal class IataCodeConverter : JsonConverter<IataCode>
    {
        /// <summary>
        /// Compares Type objects for equality, so only IataCode itself is routed to this converter.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(IataCode);

        public override IataCode Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // GetString returns the text of the current string token, and the switch compares it
            // with each case literal. For example, "KSFO" returns IataCode.Ksfo, while "KSF0"
            // matches nothing and falls through to the throw.
            switch (reader.GetString())
            {
                case "CARF":
                    return IataCode.Carf;
                case "FDC":
                    return IataCode.Fdc;
                case "HHR":
                    return IataCode.Hhr;
                case "KLAX":
                    return IataCode.Klax;
                case "KSAN":
                    return IataCode.Ksan;
                case "KSFO":
                    return IataCode.Ksfo;
                case "KZLA":
                    return IataCode.Kzla;
                case "KZOA":
                    return IataCode.Kzoa;
                case "LAX":
                    return IataCode.Lax;
                case "OAK":
                    return IataCode.Oak;
                case "SAN":
                    return IataCode.San;
                case "SFO":
                    return IataCode.Sfo;
                case "SUAW":
                    return IataCode.Suaw;
            }
            // Reached whenever no case matched, including when GetString yields null. The caller
            // receives a general Exception carrying only the type name, not the offending text.
            throw new Exception("Cannot unmarshal type IataCode");
        }

        /// <summary>
        /// Emits the literal that Read maps to the same member, which keeps reading and writing
        /// symmetric. If a member is added to the enum but not to this switch, Write throws; if its
        /// literal is missing from Read, reading that member's JSON throws.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, IataCode value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case IataCode.Carf:
                    // Writes the string through JsonSerializer with the caller's options rather
                    // than directly on the writer, so any converter registered for string in those
                    // options takes part in writing it.
                    JsonSerializer.Serialize(writer, "CARF", options);
                    return;
                case IataCode.Fdc:
                    JsonSerializer.Serialize(writer, "FDC", options);
                    return;
                case IataCode.Hhr:
                    JsonSerializer.Serialize(writer, "HHR", options);
                    return;
                case IataCode.Klax:
                    JsonSerializer.Serialize(writer, "KLAX", options);
                    return;
                case IataCode.Ksan:
                    JsonSerializer.Serialize(writer, "KSAN", options);
                    return;
                case IataCode.Ksfo:
                    JsonSerializer.Serialize(writer, "KSFO", options);
                    return;
                case IataCode.Kzla:
                    JsonSerializer.Serialize(writer, "KZLA", options);
                    return;
                case IataCode.Kzoa:
                    JsonSerializer.Serialize(writer, "KZOA", options);
                    return;
                case IataCode.Lax:
                    JsonSerializer.Serialize(writer, "LAX", options);
                    return;
                case IataCode.Oak:
                    JsonSerializer.Serialize(writer, "OAK", options);
                    return;
                case IataCode.San:
                    JsonSerializer.Serialize(writer, "SAN", options);
                    return;
                case IataCode.Sfo:
                    JsonSerializer.Serialize(writer, "SFO", options);
                    return;
                case IataCode.Suaw:
                    JsonSerializer.Serialize(writer, "SUAW", options);
                    return;
            }
            // Reached for any value outside the thirteen listed members, such as an integer cast
            // to IataCode.
            throw new Exception("Cannot marshal type IataCode");
        }

        /// <summary>
        /// Because the converter has no instance fields, this one shared instance can be attached
        /// to any number of serializer options.
        /// </summary>
        public static readonly IataCodeConverter Singleton = new IataCodeConverter();
    }

    /// <summary>
    /// Handles an enum with a single member, K2. Only that exact string reads, and only that member
    /// writes.
    /// </summary>
    internal class IcaoRegionEnumConverter : JsonConverter<IcaoRegionEnum>
    {
        public override bool CanConvert(Type t) => t == typeof(IcaoRegionEnum);

        public override IcaoRegionEnum Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // Any other string, including "k2" or null text, skips this branch and reaches the
            // throw.
            if (reader.GetString() == "K2")
            {
                return IcaoRegionEnum.K2;
            }
            throw new Exception("Cannot unmarshal type IcaoRegionEnum");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, IcaoRegionEnum value, System.Text.Json.JsonSerializerOptions options)
        {
            // An undefined numeric value cast to IcaoRegionEnum fails this test and throws instead
            // of writing anything.
            if (value == IcaoRegionEnum.K2)
            {
                JsonSerializer.Serialize(writer, "K2", options);
                return;
            }
            throw new Exception("Cannot marshal type IcaoRegionEnum");
        }

        public static readonly IcaoRegionEnumConverter Singleton = new IcaoRegionEnumConverter();
    }

    /// <summary>
    /// Maps eight fixed display strings, which contain spaces, hyphens and a slash, to Name
    /// members. The whole string must match exactly, including spacing and upper case.
    /// </summary>
    internal class NameConverter : JsonConverter<Name>
    {
        public override bool CanConvert(Type t) => t == typeof(Name);

        public override Name Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // For example, "SFO-VOR/DME" returns Name.SfoVorDme, while "SFO VOR/DME" with a space
            // in place of the hyphen matches no case and throws below.
            switch (reader.GetString())
            {
                case "LAX-VORTAC":
                    return Name.LaxVortac;
                case "LOS ANGELES INTL":
                    return Name.LosAngelesIntl;
                case "OAKLAND CENTER":
                    return Name.OaklandCenter;
                case "SAN DIEGO INTL":
                    return Name.SanDiegoIntl;
                case "SAN FRANCISCO INTL":
                    return Name.SanFranciscoIntl;
                case "SFO-VOR/DME":
                    return Name.SfoVorDme;
                case "ZLA ARTCC":
                    return Name.ZlaArtcc;
                case "ZOA ARTCC":
                    return Name.ZoaArtcc;
            }
            throw new Exception("Cannot unmarshal type Name");
        }

        /// <summary>
        /// Writes back the same text that Read accepts, keeping the spaces, hyphen and slash as
        /// part of the value.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, Name value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case Name.LaxVortac:
                    JsonSerializer.Serialize(writer, "LAX-VORTAC", options);
                    return;
                case Name.LosAngelesIntl:
                    JsonSerializer.Serialize(writer, "LOS ANGELES INTL", options);
                    return;
                case Name.OaklandCenter:
                    JsonSerializer.Serialize(writer, "OAKLAND CENTER", options);
                    return;
                case Name.SanDiegoIntl:
                    JsonSerializer.Serialize(writer, "SAN DIEGO INTL", options);
                    return;
                case Name.SanFranciscoIntl:
                    JsonSerializer.Serialize(writer, "SAN FRANCISCO INTL", options);
                    return;
                case Name.SfoVorDme:
                    JsonSerializer.Serialize(writer, "SFO-VOR/DME", options);
                    return;
                case Name.ZlaArtcc:
                    JsonSerializer.Serialize(writer, "ZLA ARTCC", options);
                    return;
                case Name.ZoaArtcc:
                    JsonSerializer.Serialize(writer, "ZOA ARTCC", options);
                    return;
            }
            throw new Exception("Cannot marshal type Name");
        }

        public static readonly NameConverter Singleton = new NameConverter();
    }

    /// <summary>
    /// Holds either a whole number that arrives as a JSON string or an EnrouteAltn object. After a
    /// successful read, exactly one of Integer or EnrouteAltn is set.
    /// </summary>
    internal class DateExpireIsEstimatedConverter : JsonConverter<DateExpireIsEstimated>
    {
        public override bool CanConvert(Type t) => t == typeof(DateExpireIsEstimated);

        public override DateExpireIsEstimated Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // Branches on the token kind. A JSON number, array, boolean or null token matches
            // neither case and goes to the throw, so a bare number such as 5 is rejected even
            // though "5" is accepted.
            switch (reader.TokenType)
            {
                case System.Text.Json.JsonTokenType.String:
                    var stringValue = reader.GetString();
                    // long.TryParse uses the current culture and rejects fractions and values
                    // outside the long range. For example, "1" gives Integer 1, while "1.5" or
                    // "abc" breaks out of the switch to the throw.
                    if (long.TryParse(stringValue, out var l))
                        return new DateExpireIsEstimated { Integer = l };
                    break;
                case System.Text.Json.JsonTokenType.StartObject:
                    // Deserialize consumes the whole object up to its EndObject token, which
                    // leaves the reader where a converter must leave it. The object's fields are
                    // read by whatever handling the options resolve for EnrouteAltn.
                    var objectValue = JsonSerializer.Deserialize<EnrouteAltn>(ref reader, options);
                    return new DateExpireIsEstimated { EnrouteAltn = objectValue };
            }
            throw new Exception("Cannot unmarshal type DateExpireIsEstimated");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, DateExpireIsEstimated value, System.Text.Json.JsonSerializerOptions options)
        {
            // Integer is tested first, so if both fields are set, only the number is written and
            // EnrouteAltn is dropped.
            if (value.Integer != null)
            {
                // Writes the number as a JSON string rather than a JSON number, matching the
                // string form that Read requires. For example, Integer 42 is written as "42".
                JsonSerializer.Serialize(writer, value.Integer.Value.ToString(), options);
                return;
            }
            if (value.EnrouteAltn != null)
            {
                JsonSerializer.Serialize(writer, value.EnrouteAltn, options);
                return;
            }
            // Reached when both fields are null, which leaves nothing to write.
            throw new Exception("Cannot marshal type DateExpireIsEstimated");
        }

        public static readonly DateExpireIsEstimatedConverter Singleton = new DateExpireIsEstimatedConverter();
    }

    /// <summary>
    /// Maps four location-kind strings to LocationType. "Approach Procedures" includes a space and
    /// must match exactly.
    /// </summary>
    internal class LocationTypeConverter : JsonConverter<LocationType>
    {
        public override bool CanConvert(Type t) => t == typeof(LocationType);

        public override LocationType Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.GetString())
            {
                case "Airport":
                    return LocationType.Airport;
                case "Approach Procedures":
                    return LocationType.ApproachProcedures;
                case "Runway":
                    return LocationType.Runway;
                // "SID" in upper case is the only accepted spelling; "Sid" or "sid" throws.
                case "SID":
                    return LocationType.Sid;
            }
            throw new Exception("Cannot unmarshal type LocationType");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, LocationType value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case LocationType.Airport:
                    JsonSerializer.Serialize(writer, "Airport", options);
                    return;
                case LocationType.ApproachProcedures:
                    JsonSerializer.Serialize(writer, "Approach Procedures", options);
                    return;
                case LocationType.Runway:
                    JsonSerializer.Serialize(writer, "Runway", options);
                    return;
                case LocationType.Sid:
                    JsonSerializer.Serialize(writer, "SID", options);
                    return;
            }
            throw new Exception("Cannot marshal type LocationType");
        }

        public static readonly LocationTypeConverter Singleton = new LocationTypeConverter();
    }

    /// <summary>
    /// Single-member enum: only "NOTAMN" reads and only Notamn writes, following the same pattern
    /// as IcaoRegionEnumConverter.
    /// </summary>
    internal class NotamNrcEnumConverter : JsonConverter<NotamNrcEnum>
    {
        public override bool CanConvert(Type t) => t == typeof(NotamNrcEnum);

        public override NotamNrcEnum Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            if (reader.GetString() == "NOTAMN")
            {
                return NotamNrcEnum.Notamn;
            }
            throw new Exception("Cannot unmarshal type NotamNrcEnum");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, NotamNrcEnum value, System.Text.Json.JsonSerializerOptions options)
        {
            if (value == NotamNrcEnum.Notamn)
            {
                JsonSerializer.Serialize(writer, "NOTAMN", options);
                return;
            }
            throw new Exception("Cannot marshal type NotamNrcEnum");
        }

        public static readonly NotamNrcEnumConverter Singleton = new NotamNrcEnumConverter();
    }

    /// <summary>
    /// Holds either free text or an EnrouteAltn object. Unlike the other unions, the string branch
    /// stores any text without checking it.
    /// </summary>
    internal class NotamQcodeConverter : JsonConverter<NotamQcode>
    {
        public override bool CanConvert(Type t) => t == typeof(NotamQcode);

        public override NotamQcode Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case System.Text.Json.JsonTokenType.String:
                    var stringValue = reader.GetString();
                    // Any string token is accepted as it is, so an empty string becomes String =
                    // "" rather than failing.
                    return new NotamQcode { String = stringValue };
                case System.Text.Json.JsonTokenType.StartObject:
                    var objectValue = JsonSerializer.Deserialize<EnrouteAltn>(ref reader, options);
                    return new NotamQcode { EnrouteAltn = objectValue };
            }
            throw new Exception("Cannot unmarshal type NotamQcode");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, NotamQcode value, System.Text.Json.JsonSerializerOptions options)
        {
            // String is tested before EnrouteAltn, and an empty string is non-null, so "" is
            // written back as "" even if an object is also set.
            if (value.String != null)
            {
                JsonSerializer.Serialize(writer, value.String, options);
                return;
            }
            if (value.EnrouteAltn != null)
            {
                JsonSerializer.Serialize(writer, value.EnrouteAltn, options);
                return;
            }
            // Reached only when both fields are null.
            throw new Exception("Cannot marshal type NotamQcode");
        }

        public static readonly NotamQcodeConverter Singleton = new NotamQcodeConverter();
    }

    /// <summary>
    /// Combines NotamQcodeStatusEnum with an EnrouteAltn object. String tokens must be one of five
    /// status words, and object tokens become EnrouteAltn.
    /// </summary>
    internal class NotamQcodeStatusUnionConverter : JsonConverter<NotamQcodeStatusUnion>
    {
        public override bool CanConvert(Type t) => t == typeof(NotamQcodeStatusUnion);

        public override NotamQcodeStatusUnion Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case System.Text.Json.JsonTokenType.String:
                    // Uses the same literal table as NotamQcodeStatusEnumConverter. Both tables
                    // must change together, or the plain enum and the union will disagree about
                    // which strings are valid.
                    switch (reader.GetString())
                    {
                        case "Changed":
                            return new NotamQcodeStatusUnion { Enum = NotamQcodeStatusEnum.Changed };
                        case "Closed":
                            return new NotamQcodeStatusUnion { Enum = NotamQcodeStatusEnum.Closed };
                        case "Other":
                            return new NotamQcodeStatusUnion { Enum = NotamQcodeStatusEnum.Other };
                        case "Unserviceable":
                            return new NotamQcodeStatusUnion { Enum = NotamQcodeStatusEnum.Unserviceable };
                        case "Work in progress":
                            return new NotamQcodeStatusUnion { Enum = NotamQcodeStatusEnum.WorkInProgress };
                    }
                    // An unlisted string such as "Open" leaves the inner switch and reaches the
                    // throw; it does not fall into the object branch.
                    break;
                case System.Text.Json.JsonTokenType.StartObject:
                    var objectValue = JsonSerializer.Deserialize<EnrouteAltn>(ref reader, options);
                    return new NotamQcodeStatusUnion { EnrouteAltn = objectValue };
            }
            throw new Exception("Cannot unmarshal type NotamQcodeStatusUnion");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, NotamQcodeStatusUnion value, System.Text.Json.JsonSerializerOptions options)
        {
            // If Enum holds a value outside the five members, the inner switch matches nothing and
            // control moves on to the EnrouteAltn check. That writes the object if one is present,
            // rather than failing at once.
            if (value.Enum != null)
            {
                switch (value.Enum)
                {
                    case NotamQcodeStatusEnum.Changed:
                        JsonSerializer.Serialize(writer, "Changed", options);
                        return;
                    case NotamQcodeStatusEnum.Closed:
                        JsonSerializer.Serialize(writer, "Closed", options);
                        return;
                    case NotamQcodeStatusEnum.Other:
                        JsonSerializer.Serialize(writer, "Other", options);
                        return;
                    case NotamQcodeStatusEnum.Unserviceable:
                        JsonSerializer.Serialize(writer, "Unserviceable", options);
                        return;
                    case NotamQcodeStatusEnum.WorkInProgress:
                        JsonSerializer.Serialize(writer, "Work in progress", options);
                        return;
                }
            }
            if (value.EnrouteAltn != null)
            {
                JsonSerializer.Serialize(writer, value.EnrouteAltn, options);
                return;
            }
            // Reached when Enum is null or unmatched and EnrouteAltn is also null.
            throw new Exception("Cannot marshal type NotamQcodeStatusUnion");
        }

        public static readonly NotamQcodeStatusUnionConverter Singleton = new NotamQcodeStatusUnionConverter();
    }

    /// <summary>
    /// Plain enum form of the five status words. "Work in progress" must appear exactly, with a
    /// capital first letter and lower case after it.
    /// </summary>
    internal class NotamQcodeStatusEnumConverter : JsonConverter<NotamQcodeStatusEnum>
    {
        public override bool CanConvert(Type t) => t == typeof(NotamQcodeStatusEnum);

        public override NotamQcodeStatusEnum Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.GetString())
            {
                case "Changed":
                    return NotamQcodeStatusEnum.Changed;
                case "Closed":
                    return NotamQcodeStatusEnum.Closed;
                case "Other":
                    return NotamQcodeStatusEnum.Other;
                case "Unserviceable":
                    return NotamQcodeStatusEnum.Unserviceable;
                case "Work in progress":
                    return NotamQcodeStatusEnum.WorkInProgress;
            }
            throw new Exception("Cannot unmarshal type NotamQcodeStatusEnum");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, NotamQcodeStatusEnum value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case NotamQcodeStatusEnum.Changed:
                    JsonSerializer.Serialize(writer, "Changed", options);
                    return;
                case NotamQcodeStatusEnum.Closed:
                    JsonSerializer.Serialize(writer, "Closed", options);
                    return;
                case NotamQcodeStatusEnum.Other:
                    JsonSerializer.Serialize(writer, "Other", options);
                    return;
                case NotamQcodeStatusEnum.Unserviceable:
                    JsonSerializer.Serialize(writer, "Unserviceable", options);
                    return;
                case NotamQcodeStatusEnum.WorkInProgress:
                    JsonSerializer.Serialize(writer, "Work in progress", options);
                    return;
            }
            throw new Exception("Cannot marshal type NotamQcodeStatusEnum");
        }

        public static readonly NotamQcodeStatusEnumConverter Singleton = new NotamQcodeStatusEnumConverter();
    }

    internal class InitialAltUnitConverter : JsonConverter<InitialAltUnit>
    {
        public override bool CanConvert(Type t) => t == typeof(InitialAltUnit);

        public override InitialAltUnit Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.GetString())
            {
                case "D":
                    return InitialAltUnit.D;
                case "F":
                    return InitialAltUnit.F;
                case "I":
                    return InitialAltUnit.I;
            }
            throw new Exception("Cannot unmarshal type InitialAltUnit");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, InitialAltUnit value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case InitialAltUnit.D:
                    JsonSerializer.Serialize(writer, "D", options);
                    return;
                case InitialAltUnit.F:
                    JsonSerializer.Serialize(writer, "F", options);
                    return;
                case InitialAltUnit.I:
                    JsonSerializer.Serialize(writer, "I", options);
                    return;
            }
            throw new Exception("Cannot marshal type InitialAltUnit");
        }

        public static readonly InitialAltUnitConverter Singleton = new InitialAltUnitConverter();
    }

    /// <summary>
    /// Treats the whole string "N,F", comma included, as one literal for FirUnits.NF. It is not
    /// split into parts, so "N, F" or "N" alone throws.
    /// </summary>
    internal class FirUnitsConverter : JsonConverter<FirUnits>
    {
        public override bool CanConvert(Type t) => t == typeof(FirUnits);

        public override FirUnits Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            if (reader.GetString() == "N,F")
            {
                return FirUnits.NF;
            }
            throw new Exception("Cannot unmarshal type FirUnits");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, FirUnits value, System.Text.Json.JsonSerializerOptions options)
        {
            if (value == FirUnits.NF)
            {
                JsonSerializer.Serialize(writer, "N,F", options);
                return;
            }
            throw new Exception("Cannot marshal type FirUnits");
        }

        public static readonly FirUnitsConverter Singleton = new FirUnitsConverter();
    }

    /// <summary>
    /// Holds either IcaoRegionEnum or an EnrouteAltn object. "K2" is the only string accepted, and
    /// any object token becomes EnrouteAltn.
    /// </summary>
    internal class IcaoRegionUnionConverter : JsonConverter<IcaoRegionUnion>
    {
        public override bool CanConvert(Type t) => t == typeof(IcaoRegionUnion);

        public override IcaoRegionUnion Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case System.Text.Json.JsonTokenType.String:
                    // Any other string, such as "K1", breaks out of the switch to the throw.
                    if (reader.GetString() == "K2")
                    {
                        return new IcaoRegionUnion { Enum = IcaoRegionEnum.K2 };
                    }
                    break;
                case System.Text.Json.JsonTokenType.StartObject:
                    var objectValue = JsonSerializer.Deserialize<EnrouteAltn>(ref reader, options);
                    return new IcaoRegionUnion { EnrouteAltn = objectValue };
            }
            throw new Exception("Cannot unmarshal type IcaoRegionUnion");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, IcaoRegionUnion value, System.Text.Json.JsonSerializerOptions options)
        {
            // An Enum value other than K2 skips the write, and control falls through to the
            // EnrouteAltn check.
            if (value.Enum != null)
            {
                if (value.Enum == IcaoRegionEnum.K2)
                {
                    JsonSerializer.Serialize(writer, "K2", options);
                    return;
                }
            }
            if (value.EnrouteAltn != null)
            {
                JsonSerializer.Serialize(writer, value.EnrouteAltn, options);
                return;
            }
            throw new Exception("Cannot marshal type IcaoRegionUnion");
        }

        public static readonly IcaoRegionUnionConverter Singleton = new IcaoRegionUnionConverter();
    }

    /// <summary>
    /// Maps the three-letter codes "CLB", "CRZ" and "DSC" to Stage members. The match is exact and
    /// upper case.
    /// </summary>
    internal class StageConverter : JsonConverter<Stage>
    {
        public override bool CanConvert(Type t) => t == typeof(Stage);

        public override Stage Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.GetString())
            {
                case "CLB":
                    return Stage.Clb;
                case "CRZ":
                    return Stage.Crz;
                case "DSC":
                    return Stage.Dsc;
            }
            throw new Exception("Cannot unmarshal type Stage");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, Stage value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case Stage.Clb:
                    JsonSerializer.Serialize(writer, "CLB", options);
                    return;
                case Stage.Crz:
                    JsonSerializer.Serialize(writer, "CRZ", options);
                    return;
                case Stage.Dsc:
                    JsonSerializer.Serialize(writer, "DSC", options);
                    return;
            }
            throw new Exception("Cannot marshal type Stage");
        }

        public static readonly StageConverter Singleton = new StageConverter();
    }

    /// <summary>
    /// Unlike most converters here, these literals are lower case. "APT" is rejected, and Write
    /// always emits the lower-case form.
    /// </summary>
    internal class TypeEnumConverter : JsonConverter<TypeEnum>
    {
        public override bool CanConvert(Type t) => t == typeof(TypeEnum);

        public override TypeEnum Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.GetString())
            {
                case "apt":
                    return TypeEnum.Apt;
                case "ltlg":
                    return TypeEnum.Ltlg;
                case "vor":
                    return TypeEnum.Vor;
                case "wpt":
                    return TypeEnum.Wpt;
            }
            throw new Exception("Cannot unmarshal type TypeEnum");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, TypeEnum value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case TypeEnum.Apt:
                    JsonSerializer.Serialize(writer, "apt", options);
                    return;
                case TypeEnum.Ltlg:
                    JsonSerializer.Serialize(writer, "ltlg", options);
                    return;
                case TypeEnum.Vor:
                    JsonSerializer.Serialize(writer, "vor", options);
                    return;
                case TypeEnum.Wpt:
                    JsonSerializer.Serialize(writer, "wpt", options);
                    return;
            }
            throw new Exception("Cannot marshal type TypeEnum");
        }

        public static readonly TypeEnumConverter Singleton = new TypeEnumConverter();
    }

    /// <summary>
    /// Maps four route-segment strings to ViaAirway. Any spelling that is not listed, including a
    /// different digit suffix, throws.
    /// </summary>
    internal class ViaAirwayConverter : JsonConverter<ViaAirway>
    {
        public override bool CanConvert(Type t) => t == typeof(ViaAirway);

        public override ViaAirway Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.GetString())
            {
                case "COMIX2":
                    return ViaAirway.Comix2;
                case "CWARD2":
                    return ViaAirway.Cward2;
                case "DCT":
                    return ViaAirway.Dct;
                case "SSTIK5":
                    return ViaAirway.Sstik5;
            }
            throw new Exception("Cannot unmarshal type ViaAirway");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, ViaAirway value, System.Text.Json.JsonSerializerOptions options)
        {
            switch (value)
            {
                case ViaAirway.Comix2:
                    JsonSerializer.Serialize(writer, "COMIX2", options);
                    return;
                case ViaAirway.Cward2:
                    JsonSerializer.Serialize(writer, "CWARD2", options);
                    return;
                case ViaAirway.Dct:
                    JsonSerializer.Serialize(writer, "DCT", options);
                    return;
                case ViaAirway.Sstik5:
                    JsonSerializer.Serialize(writer, "SSTIK5", options);
                    return;
            }
            throw new Exception("Cannot marshal type ViaAirway");
        }

        public static readonly ViaAirwayConverter Singleton = new ViaAirwayConverter();
    }

    /// <summary>
    /// Holds either a date-time carried as a JSON string or an EnrouteAltn object. A string that
    /// does not parse as a date is an error, not free text.
    /// </summary>
    internal class DateExpireConverter : JsonConverter<DateExpire>
    {
        public override bool CanConvert(Type t) => t == typeof(DateExpire);

        public override DateExpire Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case System.Text.Json.JsonTokenType.String:
                    var stringValue = reader.GetString();
                    // DateTimeOffset.TryParse uses the current culture, so which strings parse can
                    // depend on the machine's culture settings. Text with no offset is given the
                    // local time zone's offset.
                    if (DateTimeOffset.TryParse(stringValue, out var dateTime))
                        return new DateExpire { DateTime = dateTime };
                    break;
                case System.Text.Json.JsonTokenType.StartObject:
                    var objectValue = JsonSerializer.Deserialize<EnrouteAltn>(ref reader, options);
                    return new DateExpire { EnrouteAltn = objectValue };
            }
            throw new Exception("Cannot unmarshal type DateExpire");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, DateExpire value, System.Text.Json.JsonSerializerOptions options)
        {
            if (value.DateTime != null)
            {
                // The "o" round-trip format with the invariant culture writes ISO 8601 with seven
                // fractional-second digits and the offset. The output can therefore differ
                // textually from the input while denoting the same instant and offset.
                JsonSerializer.Serialize(writer, value.DateTime.Value.ToString("o", CultureInfo.InvariantCulture), options);
                return;
            }
            if (value.EnrouteAltn != null)
            {
                JsonSerializer.Serialize(writer, value.EnrouteAltn, options);
                return;
            }
            // Reached when neither DateTime nor EnrouteAltn holds a value.
            throw new Exception("Cannot marshal type DateExpire");
        }

        public static readonly DateExpireConverter Singleton = new DateExpireConverter();
    }

    /// <summary>
    /// Holds either NotamNrcEnum or an EnrouteAltn object. "NOTAMN" is the only string accepted.
    /// </summary>
    internal class NotamNrcUnionConverter : JsonConverter<NotamNrcUnion>
    {
        public override bool CanConvert(Type t) => t == typeof(NotamNrcUnion);

        public override NotamNrcUnion Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case System.Text.Json.JsonTokenType.String:
                    // Any other string breaks out of the switch to the throw.
                    if (reader.GetString() == "NOTAMN")
                    {
                        return new NotamNrcUnion { Enum = NotamNrcEnum.Notamn };
                    }
                    break;
                case System.Text.Json.JsonTokenType.StartObject:
                    var objectValue = JsonSerializer.Deserialize<EnrouteAltn>(ref reader, options);
                    return new NotamNrcUnion { EnrouteAltn = objectValue };
            }
            throw new Exception("Cannot unmarshal type NotamNrcUnion");
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, NotamNrcUnion value, System.Text.Json.JsonSerializerOptions options)
        {
            if (value.Enum != null)
            {
                // An Enum value other than Notamn falls through to the EnrouteAltn check rather
                // than throwing here.
                if (value.Enum == NotamNrcEnum.Notamn)
                {
                    JsonSerializer.Serialize(writer, "NOTAMN", options);
                    return;
                }
            }
            if (value.EnrouteAltn != null)
            {
                JsonSerializer.Serialize(writer, value.EnrouteAltn, options);
                return;
            }
            // Reached when no usable enum value and no object are present.
            throw new Exception("Cannot marshal type NotamNrcUnion");
        }

        public static readonly NotamNrcUnionConverter Singleton = new NotamNrcUnionConverter();
    }
}
