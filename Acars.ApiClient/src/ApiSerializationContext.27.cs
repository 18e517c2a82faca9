/*
 * Supplies System.Text.Json with compile-time metadata for the API's DTO and model types, so the
 * serializer can work without runtime reflection. The generator fills in the partial class from
 * the attribute list and the shared options. Every serialized type uses the same options:
 * snake_case names, case-insensitive reading, nulls left out when writing, reference cycles
 * ignored, numbers accepted from strings, and JSON comments skipped.
 */
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;

// ReSharper disable once CheckNamespace
namespace Acars.ApiClient;

// Each generic DataContainer wrapper has to be registered as its own closed type, such as List of
// Flight versus a single Flight, because only listed roots and the types they reach get metadata.
// Metadata mode generates type info only and no fast-path writers, so the listed converters still
// run during serialization.
[JsonSerializable(typeof(Dto.AcarsDto))]
[JsonSerializable(typeof(Dto.AcarsLogDto))]
[JsonSerializable(typeof(Dto.AcarsPositionsDto))]
[JsonSerializable(typeof(Models.Remote.AirlineConfig))]
[JsonSerializable(typeof(Dto.ErrorDto))]
[JsonSerializable(typeof(Dto.FareDto))]
[JsonSerializable(typeof(Dto.FlightListDto))]
[JsonSerializable(typeof(Dto.FlightPlanDto))]
[JsonSerializable(typeof(Dto.FlightQueryDto))]
[JsonSerializable(typeof(Dto.Links))]
[JsonSerializable(typeof(Dto.MessageDto))]
[JsonSerializable(typeof(Dto.MetaDto))]
[JsonSerializable(typeof(Dto.PirepDto))]
[JsonSerializable(typeof(Dto.PirepFieldResponseDto))]
[JsonSerializable(typeof(Dto.PirepFieldsDto))]
[JsonSerializable(typeof(Dto.PirepUpdate))]
[JsonSerializable(typeof(Dto.UserBidsDto))]

[JsonSerializable(typeof(Dto.DataContainer<List<Models.Remote.News>>))]
[JsonSerializable(typeof(Dto.DataContainer<Models.Remote.User>))]
[JsonSerializable(typeof(Dto.DataContainer<Models.Remote.UserBidDto>))]
[JsonSerializable(typeof(Dto.DataContainer<Dto.Garmevex.GarmevexAirportDto>))]
[JsonSerializable(typeof(Dto.DataContainer<List<Models.Client.Airline>>))]
[JsonSerializable(typeof(Dto.DataContainer<Models.Client.Flight>))]
[JsonSerializable(typeof(Dto.DataContainer<List<Models.Client.Flight>>))]
[JsonSerializable(typeof(Dto.DataContainer<List<Models.Remote.RemotePirep>>))]
[JsonSerializable(typeof(Dto.DataContainer<Models.Remote.RemotePirep>))]
[JsonSourceGenerationOptions(
	WriteIndented = false,
	GenerationMode = JsonSourceGenerationMode.Metadata,
	PropertyNameCaseInsensitive = true,
	PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
	DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
	ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
	NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
	ReadCommentHandling = JsonCommentHandling.Skip,
	Converters = [
		typeof(Refit.ObjectToInferredTypesConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
		typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory)
	]
)]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
