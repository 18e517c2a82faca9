/*
 * A compile-time System.Text.Json context that builds serialization metadata for the listed DTOs
 * and DataContainer wrappers, so they can be read and written without runtime reflection. A type
 * passed to the serializer through this context needs its own JsonSerializable entry, and each
 * generic closing such as DataContainer<List<Flight>> needs one too. The options below apply to
 * every listed type: snake_case names, case-insensitive reading, nulls left out when writing,
 * cycles ignored, numbers accepted as strings, and comments skipped.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.ApiClient.Dto;
using GarmevexAirportDto = Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto;

namespace Acars.ApiClient;

// SnakeCaseLower maps a property named FlightId to flight_id, and AllowReadingFromString lets the
// JSON value "12" fill an int property. Metadata mode generates type information only, with no
// fast-path writer. System.Text.Json checks the converters in list order and uses the first one
// whose CanConvert accepts the type, so changing their order can change which converter handles a
// type.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    PropertyNameCaseInsensitive = true,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | 
                     JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = JsonCommentHandling.Skip,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    Converters = [
        typeof(Refit.ObjectToInferredTypesConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
        typeof(BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory),
    ])]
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

[JsonSerializable(typeof(DataContainer<List<Models.Remote.News>>))]
[JsonSerializable(typeof(DataContainer<Models.Remote.User>))]
[JsonSerializable(typeof(DataContainer<Models.Remote.UserBidDto>))]
[JsonSerializable(typeof(DataContainer<GarmevexAirportDto>))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Airline>>))]
[JsonSerializable(typeof(DataContainer<Models.Client.Flight>))]
[JsonSerializable(typeof(DataContainer<List<Models.Client.Flight>>))]
[JsonSerializable(typeof(DataContainer<List<Models.Remote.RemotePirep>>))]
[JsonSerializable(typeof(DataContainer<Models.Remote.RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
