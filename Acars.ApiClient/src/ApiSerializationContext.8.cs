/*
 * Declares a System.Text.Json source-generated serializer context that holds compile-time metadata
 * for the API's request and response types. Types reachable through the listed roots' properties
 * are covered as well. The shared options map PascalCase properties to snake_case, so FlightPlan
 * becomes flight_plan, and reads match names case-insensitively.
 */
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;
using Refit;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// Each closed generic is its own root: DataContainer<Flight> and DataContainer<List<Flight>> are
// separate entries, so a newly wrapped payload type needs its own attribute before the context can
// handle it. Null properties are dropped on write, numbers may be read from JSON strings such as
// "42", and the listed converters are consulted in order, with the first whose CanConvert accepts
// a type handling it.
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
[JsonSerializable(typeof(DataContainer<List<Airline>>))]
[JsonSerializable(typeof(DataContainer<Flight>))]
[JsonSerializable(typeof(DataContainer<List<Flight>>))]
[JsonSerializable(typeof(DataContainer<List<RemotePirep>>))]
[JsonSerializable(typeof(DataContainer<RemotePirep>))]
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata, //important to allow us to customize serialization options at runtime
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals, //do NOT add WriteAsString here, it will generate invalid metadata in AOT
    ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
    Converters =
    [
        typeof(ObjectToInferredTypesConverter),
        typeof(InfinityToZeroConverter),
        typeof(NullToDefaultDoubleConverter),
        typeof(NullToDefaultIntConverter),
        typeof(NullToDefaultStringConverter),
        typeof(UnitsNetJsonConverterFactory)
    ]
)]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
