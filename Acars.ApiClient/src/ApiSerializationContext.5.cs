/*
 * Declares a source-generated System.Text.Json context that supplies compile-time metadata for the
 * API's DTOs and model types, including each closed DataContainer<T> wrapper, since every generic
 * instantiation needs its own attribute. Only the listed types and the types reachable from their
 * properties get metadata, so a new payload type must be added here before it can be serialized
 * through this context.
 */
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;

namespace Acars.ApiClient;

// The options apply to every listed type. Metadata mode generates type contracts, not fast-path
// writers. Snake_case maps FlightNumber to "flight_number", and case-insensitive reads also accept
// "FLIGHT_NUMBER". Numbers may arrive as strings such as "42" or as "NaN". Null properties are
// omitted on write. The listed converters are tried in order, and the first one whose CanConvert
// accepts a type handles it.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    PropertyNameCaseInsensitive = true,
    ReadCommentHandling = JsonCommentHandling.Skip,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    Converters =
    [
        typeof(Refit.ObjectToInferredTypesConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory),
    ]
)]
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
public sealed partial class ApiSerializationContext : JsonSerializerContext;
