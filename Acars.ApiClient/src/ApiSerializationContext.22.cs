/*
 * Declares a compile-time System.Text.Json serializer context whose generated metadata covers the
 * listed API data types and wrapped response shapes. Every type shares one set of options:
 * snake_case names, case-insensitive reading, nulls left out when writing, cycles ignored,
 * comments skipped and a fixed list of converters.
 */
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;
using Refit;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// A property named FlightNumber reads and writes as "flight_number", and on reading
// "Flight_Number" also matches. A quoted number such as "12" reads as 12, and "NaN" or "Infinity"
// are accepted for floating-point values. Metadata mode generates type information only, not
// fast-path writers. The context has no metadata for unlisted types, so each closed generic such
// as DataContainer<List<Flight>> needs its own entry.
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
public sealed partial class ApiSerializationContext : JsonSerializerContext;
