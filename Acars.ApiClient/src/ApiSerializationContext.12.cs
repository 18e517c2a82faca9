/*
 * Declares a System.Text.Json source-generated context that holds precomputed metadata for the API
 * client's DTOs and remote models, including the DataContainer wrappers around single items and
 * lists. Serialization calls can pass this context instead of relying on runtime reflection. Each
 * type named in a JsonSerializable attribute gets generated type info that uses the shared options
 * set on the class.
 */
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;

namespace Acars.ApiClient;

// These options apply to every listed type. Property names become lower snake case, so FlightId
// maps to "flight_id". Reading matches names case-insensitively and accepts numbers quoted as
// strings, such as "12". Null properties are left out when writing, and a repeated reference in a
// cycle is skipped rather than throwing. Metadata mode still lets the listed converters handle
// their matching types.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
    Converters =
    [
        // Refit
        typeof(Refit.ObjectToInferredTypesConverter),

        // BRILEVIO.Utilities
        typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory)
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
