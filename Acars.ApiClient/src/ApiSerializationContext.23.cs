/*
 * Declares a compile-time System.Text.Json context that holds generated serialization metadata for
 * the API's transfer types. Each JsonSerializable entry registers one closed type, such as each
 * DataContainer wrapper, and the options on the class apply to all of them. A type serialized
 * through this context must be listed here.
 */
using System.Text.Json.Serialization;
using System.Text.Json;
using Acars.ApiClient.Dto;
using Acars.Models.Remote;
using Acars.ApiClient.Dto.Garmevex;
using Refit;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// Property names map to lowercase snake case, so UserId reads and writes as "user_id". Reading
// also matches names case-insensitively, accepts numbers quoted as strings, and skips JSON
// comments. Writing omits null properties and drops reference cycles. For each type,
// System.Text.Json uses the first listed converter that can handle it, so the order of the
// converters matters.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = JsonCommentHandling.Skip,
    Converters = [typeof(ObjectToInferredTypesConverter), typeof(InfinityToZeroConverter), typeof(NullToDefaultDoubleConverter), typeof(NullToDefaultIntConverter), typeof(NullToDefaultStringConverter), typeof(UnitsNetJsonConverterFactory)]
)]
[JsonSerializable(typeof(AirlineConfig))]
[JsonSerializable(typeof(DataContainer<User>))]
[JsonSerializable(typeof(DataContainer<UserBidDto>))]
[JsonSerializable(typeof(DataContainer<GarmevexAirportDto>))]
[JsonSerializable(typeof(DataContainer<List<News>>))]
[JsonSerializable(typeof(FlightListDto))]
[JsonSerializable(typeof(AcarsDto))]
[JsonSerializable(typeof(AcarsLogDto))]
[JsonSerializable(typeof(AcarsPositionsDto))]
[JsonSerializable(typeof(MetaDto))]
[JsonSerializable(typeof(Links))]
[JsonSerializable(typeof(PirepDto))]
[JsonSerializable(typeof(PirepFieldResponseDto))]
[JsonSerializable(typeof(PirepFieldsDto))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Airline>>))]
[JsonSerializable(typeof(PirepUpdate))]
[JsonSerializable(typeof(FlightPlanDto))]
[JsonSerializable(typeof(FareDto))]
[JsonSerializable(typeof(UserBidsDto))]
[JsonSerializable(typeof(MessageDto))]
[JsonSerializable(typeof(ErrorDto))]
[JsonSerializable(typeof(FlightQueryDto))]
[JsonSerializable(typeof(DataContainer<Models.Client.Flight>))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Flight>>))]
[JsonSerializable(typeof(DataContainer<List<RemotePirep>>))]
[JsonSerializable(typeof(DataContainer<RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
