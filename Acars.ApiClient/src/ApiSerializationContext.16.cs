/*
 * Supplies build-time System.Text.Json metadata for the API client's payloads, so they are
 * serialized without runtime reflection. Each closed generic wrapper needs its own entry:
 * `DataContainer<Flight>` and `DataContainer<List<Flight>>` are separate types, and a payload type
 * absent from the list cannot be handled through this context.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Acars.Models.Client;
using Acars.Models.Remote;
using Refit;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;

// Metadata mode generates type descriptions only, so the listed converters and options still apply
// at runtime. A property `FlightNumber` maps to `"flight_number"`, and reading ignores letter
// case. Null properties are left out when writing. Numbers are accepted as quoted strings, JSON
// comments are skipped, and reference cycles are dropped rather than throwing.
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

[JsonSerializable(typeof(Dto.AcarsDto))]
[JsonSerializable(typeof(Dto.AcarsLogDto))]
[JsonSerializable(typeof(Dto.AcarsPositionsDto))]
[JsonSerializable(typeof(AirlineConfig))]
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

[JsonSerializable(typeof(Dto.DataContainer<List<News>>))]
[JsonSerializable(typeof(Dto.DataContainer<User>))]
[JsonSerializable(typeof(Dto.DataContainer<UserBidDto>))]
[JsonSerializable(typeof(Dto.DataContainer<Dto.Garmevex.GarmevexAirportDto>))]
[JsonSerializable(typeof(Dto.DataContainer<List<Airline>>))]
[JsonSerializable(typeof(Dto.DataContainer<Flight>))]
[JsonSerializable(typeof(Dto.DataContainer<List<Flight>>))]
[JsonSerializable(typeof(Dto.DataContainer<List<RemotePirep>>))]
[JsonSerializable(typeof(Dto.DataContainer<RemotePirep>))]
public sealed partial class ApiSerializationContext : JsonSerializerContext;
