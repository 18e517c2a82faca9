/*
 * Gives System.Text.Json compile-time serialization metadata for the API request and response
 * models and for each closed DataContainer type the client exchanges, so no runtime reflection is
 * needed. The options on the class apply to every registered type. A DataContainer instantiation
 * that is not listed, and not reachable through a listed type's properties, gets no metadata from
 * this context. The generic collections namespace is imported for the List arguments in those
 * registrations.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Acars.ApiClient;

// Metadata mode generates type metadata only, without fast-path writer code. Property names become
// lower snake case, so FlightId is written as "flight_id". Reading ignores name casing, accepts
// numbers sent as JSON strings such as "42", and accepts "NaN" and "Infinity" literals. Null
// properties are left out when writing, JSON comments are skipped, and reference cycles are
// dropped instead of throwing. The listed converters are registered on the context's options and
// so apply to every type below.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Metadata,
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    PropertyNameCaseInsensitive = true,
    NumberHandling = JsonNumberHandling.AllowReadingFromString |
                     JsonNumberHandling.AllowNamedFloatingPointLiterals,
    ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip,
    ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles,
    Converters = new[]
    {
        typeof(Refit.ObjectToInferredTypesConverter),
        typeof(global::BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter),
        typeof(global::BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter),
        typeof(global::BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter),
        typeof(global::BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter),
        typeof(global::BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory)
    }
)]

// ---------------- REQUEST / RESPONSE MODELS ----------------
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
public sealed partial class ApiSerializationContext : JsonSerializerContext
{

}
