/*
 * Declares a System.Text.Json source-generated context that supplies compile-time metadata for the
 * API's DTOs and remote models, so they can be serialized without runtime reflection. One shared
 * options attribute sets naming, null handling, number parsing and converters for every listed
 * type. Only types named in a JsonSerializable attribute get metadata from this context.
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

// Metadata mode generates type info but no fast-path writer, so these options and converters still
// apply at runtime. SnakeCaseLower maps a property FlightNumber to "flight_number", and
// case-insensitive reading also accepts "FLIGHT_NUMBER". Numbers may arrive quoted, such as "42",
// or as "NaN" or "Infinity". Null properties are left out when writing, and a reference cycle is
// written as null instead of throwing. The listed converters take precedence over built-in
// handling for the types they support. Each closed DataContainer<T> is listed separately because
// an open generic type is not covered.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = JsonCommentHandling.Skip,
    Converters =
    [
        typeof(ObjectToInferredTypesConverter),
        typeof(InfinityToZeroConverter),
        typeof(NullToDefaultDoubleConverter),
        typeof(NullToDefaultIntConverter),
        typeof(NullToDefaultStringConverter),
        typeof(UnitsNetJsonConverterFactory),
    ])]

[JsonSerializable(typeof(Acars.ApiClient.Dto.AcarsDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.AcarsLogDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.AcarsPositionsDto))]
[JsonSerializable(typeof(Acars.Models.Remote.AirlineConfig))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.ErrorDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.FareDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.FlightListDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.FlightPlanDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.FlightQueryDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.Links))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.MessageDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.MetaDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.PirepDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.PirepFieldResponseDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.PirepFieldsDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.PirepUpdate))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.UserBidsDto))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<List<Acars.Models.Remote.News>>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<Acars.Models.Remote.User>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<Acars.Models.Remote.UserBidDto>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<List<Acars.Models.Client.Airline>>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<Acars.Models.Client.Flight>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<List<Acars.Models.Client.Flight>>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<List<Acars.Models.Remote.RemotePirep>>))]
[JsonSerializable(typeof(Acars.ApiClient.Dto.DataContainer<Acars.Models.Remote.RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
