/*
 * Declares a System.Text.Json source-generated serializer context holding compile-time metadata
 * for the API client's DTOs and for DataContainer wrappers around single models and lists. The
 * options apply to every listed type: snake_case property names are read case-insensitively, nulls
 * are left out when writing, reference cycles are ignored, numbers are accepted from strings, and
 * JSON comments are skipped. A type is serialized through this context only if it has a
 * JsonSerializable entry here or is reachable from a listed type.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.Models.Remote;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// Metadata mode generates type metadata only, not fast-path writers, so the listed converters take
// part in both reading and writing. Converters in the options are tried in the order given, and
// the first one that can handle a type is used.
[JsonSourceGenerationOptions(
	WriteIndented = false,
	GenerationMode = JsonSourceGenerationMode.Metadata,
	PropertyNameCaseInsensitive = true,
	PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
	DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
	ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
	NumberHandling =
		JsonNumberHandling.AllowReadingFromString
		| JsonNumberHandling.AllowNamedFloatingPointLiterals,
	ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
	Converters = [
		typeof(Refit.ObjectToInferredTypesConverter),
		typeof(InfinityToZeroConverter),
		typeof(NullToDefaultDoubleConverter),
		typeof(NullToDefaultIntConverter),
		typeof(NullToDefaultStringConverter),
		typeof(UnitsNetJsonConverterFactory),
	]
)]
[JsonSerializable(typeof(AcarsDto))]
[JsonSerializable(typeof(AcarsLogDto))]
[JsonSerializable(typeof(AcarsPositionsDto))]
[JsonSerializable(typeof(Models.Remote.AirlineConfig))]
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
[JsonSerializable(typeof(DataContainer<Dto.Garmevex.GarmevexAirportDto>))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Airline>>))]
[JsonSerializable(typeof(DataContainer<Models.Client.Flight>))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Flight>>))]
[JsonSerializable(typeof(DataContainer<List<RemotePirep>>))]
[JsonSerializable(typeof(DataContainer<RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
