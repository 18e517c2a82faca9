/*
 * Supplies System.Text.Json with prebuilt type metadata for the API client's request and response
 * types, so they can be serialized without runtime reflection. Only the types listed below, plus
 * the types reachable from their properties, get metadata. A type that is missing from the list
 * cannot be handled through this context. Generic response wrappers need one entry for each
 * concrete shape, such as a single item versus a list.
 */
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Configuration;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Remote;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities;

namespace Acars.ApiClient;

// These options apply to every listed type. A property such as FlightNumber is written as
// "flight_number", and on reading, "Flight_Number" also matches because name matching ignores
// case. Numbers arrive as either 12 or "12", and literals such as "NaN" are accepted. Null
// properties are left out when writing. Reference cycles are dropped rather than causing a
// failure.
[JsonSourceGenerationOptions(
    Converters = [
        typeof(Refit.ObjectToInferredTypesConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory),
    ],
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    WriteIndented = false)]
[JsonSerializable(typeof(AcarsDto))]
[JsonSerializable(typeof(AcarsLogDto))]
[JsonSerializable(typeof(AcarsPositionsDto))]
[JsonSerializable(typeof(AirlineConfig))]
[JsonSerializable(typeof(ErrorDto))]
[JsonSerializable(typeof(FareDto))]
[JsonSerializable(typeof(FlightListDto))]
[JsonSerializable(typeof(FlightPlanDto))]
[JsonSerializable(typeof(FlightQueryDto))]
[JsonSerializable(typeof(Links))]
[JsonSerializable(typeof(MessageDto))]
[JsonSerializable(typeof(MetaDto))]
[JsonSerializable(typeof(PirepDto))]
[JsonSerializable(typeof(PirepFieldResponseDto))]
[JsonSerializable(typeof(PirepFieldsDto))]
[JsonSerializable(typeof(PirepUpdate))]
[JsonSerializable(typeof(UserBidsDto))]

[JsonSerializable(typeof(DataContainer<List<News>>))]
[JsonSerializable(typeof(DataContainer<User>))]
[JsonSerializable(typeof(DataContainer<UserBidDto>))]
[JsonSerializable(typeof(DataContainer<GarmevexAirportDto>))]

[JsonSerializable(typeof(DataContainer<List<Models.Client.Airline>>))]
[JsonSerializable(typeof(DataContainer<Models.Client.Flight>))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Flight>>))]
[JsonSerializable(typeof(DataContainer<List<RemotePirep>>))]
[JsonSerializable(typeof(DataContainer<RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
