/*
 * Declares a System.Text.Json source-generated serializer context that gives the API's DTOs and
 * their wrapped response types compile-time metadata and one shared set of serializer options.
 */
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Remote;

namespace Acars.ApiClient;

// Property names are read and written in lowercase snake_case, matched case-insensitively on read,
// and null properties are left out on write. Numbers are accepted as quoted strings and as named
// literals such as "NaN", JSON comments are skipped, and reference cycles are dropped instead of
// failing. The listed converters apply to every type below. Each closed generic, such as
// DataContainer<List<Flight>>, needs its own attribute, because a type not listed here gets no
// generated metadata from this context.
[JsonSourceGenerationOptions(
	WriteIndented = false,
	GenerationMode = JsonSourceGenerationMode.Metadata,
	PropertyNameCaseInsensitive = true,
	PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
	DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
	ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
	NumberHandling = JsonNumberHandling.AllowReadingFromString
	                 | JsonNumberHandling.AllowNamedFloatingPointLiterals,
	ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
	Converters = new[]
	{
		typeof(Refit.ObjectToInferredTypesConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory)
	}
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
public sealed partial class ApiSerializationContext : JsonSerializerContext
{
}
