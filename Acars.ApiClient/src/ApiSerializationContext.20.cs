/*
 * Builds compile-time System.Text.Json metadata for the API's request and response types, so they
 * can be serialized without runtime reflection over these types. The attribute block sets one
 * shared policy for every listed type: snake_case property names, case-insensitive matching on
 * read, null properties left out on write, numbers accepted as JSON strings, comments skipped and
 * reference cycles ignored. The listed converters are applied to every type in the context.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Remote;
using Acars.Models.Remote.Enums;
using Refit;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// Only types named in a JsonSerializable attribute get metadata here, so each generic use must be
// listed on its own. For example, DataContainer<Flight> and DataContainer<List<Flight>> are
// separate entries. A type left out is not supported by this context.
// AllowNamedFloatingPointLiterals lets "NaN" and "Infinity" be read and written as string values
// for floating-point members.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNameCaseInsensitive = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, // default for brilevio
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = JsonCommentHandling.Skip,
    Converters = [typeof(ObjectToInferredTypesConverter),
        typeof(InfinityToZeroConverter),
        typeof(NullToDefaultDoubleConverter),
        typeof(NullToDefaultIntConverter),
        typeof(NullToDefaultStringConverter),
        typeof(UnitsNetJsonConverterFactory)])]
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
