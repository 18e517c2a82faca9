/*
 * Declares a System.Text.Json source-generated serializer context for the API client's request and
 * response types. The `JsonSerializerContext` base and `partial` keyword let the source generator
 * fill in this class with type metadata for every type registered by a `JsonSerializable`
 * attribute. All those types share the one set of options and converters given in the
 * `JsonSourceGenerationOptions` attribute. The generic `DataContainer` wrappers must each be
 * listed as a closed type. For example, `DataContainer<Flight>` and `DataContainer<List<Flight>>`
 * are two separate entries, and a new combination gets no generated metadata here until it has its
 * own line.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;
using Refit;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// These options apply to every registered type. Property names are written in lowercase snake
// case, so `FlightPlan` becomes `flight_plan`, and reading matches names case-insensitively. Null
// properties are left out when writing. A reference that is already on the current serialization
// path is written as null instead of recursing. Numbers quoted as strings, such as "42", are read
// as 42, and named literals like "NaN" are accepted. JSON comments are skipped. Metadata mode
// generates only metadata, so the listed converters still take part at runtime.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = JsonCommentHandling.Skip,
    Converters = new[]
    {
        typeof(ObjectToInferredTypesConverter),
        typeof(InfinityToZeroConverter),
        typeof(NullToDefaultDoubleConverter),
        typeof(NullToDefaultIntConverter),
        typeof(NullToDefaultStringConverter),
        typeof(UnitsNetJsonConverterFactory)
    })]
[JsonSerializable(typeof(AcarsDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(AcarsLogDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(AcarsPositionsDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(AirlineConfig), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(ErrorDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(FareDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(FlightListDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(FlightPlanDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(FlightQueryDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(Links), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(MessageDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(MetaDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(PirepDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(PirepFieldResponseDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(PirepFieldsDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(PirepUpdate), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(UserBidsDto), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<List<News>>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<User>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<UserBidDto>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<GarmevexAirportDto>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<List<Airline>>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<Flight>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<List<Flight>>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<List<RemotePirep>>), GenerationMode = JsonSourceGenerationMode.Metadata)]
[JsonSerializable(typeof(DataContainer<RemotePirep>), GenerationMode = JsonSourceGenerationMode.Metadata)]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
