/*
 * Builds a System.Text.Json source-generated serializer context: one shared options set plus
 * generated metadata for each listed DTO and model type. Only the types named here, and what those
 * types reference, get metadata from it. Each closed generic needs its own entry, so
 * DataContainer<Flight> and DataContainer<List<Flight>> are listed separately.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;
using Refit;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// Names map to lower snake case, so a property named FlightPlan is written as "flight_plan".
// Reading ignores case, accepts numbers sent as strings such as "12", and skips comments. Null
// properties are left out on write. Converters are tried in the listed order, and the first one
// that accepts a type wins.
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
public sealed partial class ApiSerializationContext : JsonSerializerContext { }
