/*
 * Declares a source-generated System.Text.Json context that holds compile-time metadata for the
 * API's request and response types, so serializing them needs no runtime reflection. The
 * attributes on the class choose the root types and one shared set of options. Code that passes
 * this context, or one of its generated type-info properties, to JsonSerializer gets these rules.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Acars.ApiClient;


// The generator emits metadata only for the listed types and the types they reach, so each closed
// DataContainer<T> wrapper is listed on its own. In the options below, snake_case_lower maps a
// property FlightId to flight_id, and names match case-insensitively on read. Null properties are
// left out on write. A number sent as "42" still reads into an int, and commented JSON is
// accepted. The listed converters join the options used for every type in this context.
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
    ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
    Converters =
    [
        typeof(Refit.ObjectToInferredTypesConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory)
    ])]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
