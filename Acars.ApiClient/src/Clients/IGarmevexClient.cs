using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Configuration;
using Acars.Models.Client;
using Acars.Models.Keys;
using Acars.Models.Remote;
using Refit;
using BRILEVIO.Utilities.Json;
using BRILEVIO.Utilities.Json.Converters;
using BRILEVIO.Utilities.Json.Modifiers;

namespace Acars.ApiClient.Clients;

/// <summary>
/// Client for the native garmevex API endpoints
/// </summary>
public interface IGarmevexClient
{
    /// <summary>
    /// Lenient options for garmevex payloads: numbers may arrive as strings or as NaN/Infinity
    /// literals, and nulls are mapped to type defaults by the converters below. Nulls and empty
    /// strings are never written, so unset fields are left out of request bodies.
    /// </summary>
    public static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        NumberHandling = JsonNumberHandling.AllowReadingFromString
                         | JsonNumberHandling.AllowNamedFloatingPointLiterals,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = false,
        ReferenceHandler = ReferenceHandler.IgnoreCycles,
        ReadCommentHandling = JsonCommentHandling.Skip,
        PropertyNameCaseInsensitive = true,
        TypeInfoResolver = new DefaultJsonTypeInfoResolver
        {
            Modifiers = { ExcludeEmptyStrings }
        },
        Converters =
        {
            new ObjectToInferredTypesConverter(),
            new InfinityToZeroConverter(),
            new NullToDefaultDoubleConverter(),
            new NullToDefaultIntConverter(),
            new NullToDefaultStringConverter(),
            new UnitsNetJsonConverterFactory()
        }
    };

    /// <summary>
    /// Options for the source-generated ApiSerializationContext; empty strings are handled by
    /// EmptyStringModifier here instead of ExcludeEmptyStrings.
    /// </summary>
    public static readonly JsonSerializerOptions JsonSerializerContextOptions = new()
    {
        TypeInfoResolver = JsonTypeInfoResolver.Combine(ApiSerializationContext.Default, EmptyStringModifier.Create())
    };

    HttpClient Client { get; }

    /// <summary>
    /// Get the front page news.
    /// </summary>
    /// <returns>The news.</returns>
    [Get("/api/news")]
    Task<IApiResponse<DataContainer<List<News>>>> GetNews([Query] PaginationParams? pagination = null,
                                                           [Property("Profile")]
                                                           Profile? profile = null);

    /// <summary>
    /// Gets the current user details based on the configuration
    /// </summary>
    [Get("/api/user?with=")]
    Task<IApiResponse<DataContainer<User>>> GetUser([Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Gets the current user details based on the configuration
    /// </summary>
    [Get("/api/user?")]
    Task<IApiResponse<DataContainer<User>>> GetUserWithSubfleets([Property("Profile")]
                                                                 Profile? profile = null);

    /// <summary>
    /// Gets user bids for the users.
    /// </summary>
    /// <returns>The bids</returns>
    [Get("/api/user/bids?ignore_restrictions=1")]
    Task<IApiResponse<UserBidsDto>> GetUserBids([Query] FlightQueryDto query,
                                                [Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Fetches one bid by its id, wrapped in a DataContainer like the other single-item endpoints.
    /// </summary>
    [Get("/api/bids/{bidId}")]
    Task<IApiResponse<DataContainer<UserBidDto>>> GetBid(string bidId,
                                                         [Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Gets a airport and its details and distances.
    /// </summary>
    /// <returns>The Airport</returns>
    [Get("/api/airports/{id}")]
    Task<IApiResponse<DataContainer<GarmevexAirportDto>>> GetAirport(string id,
                                                                    [Property("Profile")]
                                                                    Profile? profile = null);

    /// <summary>
    /// Pagination is required here, unlike GetNews where it may be null.
    /// </summary>
    [Get("/api/airlines")]
    Task<IApiResponse<DataContainer<List<Airline>>>> GetAirlines([Query] PaginationParams pagination,
                                                                 [Property("Profile")]
                                                                 Profile? profile = null);

    /// <summary>
    /// Get the Airline configuration/ branding
    /// </summary>
    /// <returns>The Airline configuration.</returns>
    [Get("/api/vmsacars/config")]
    Task<IApiResponse<AirlineConfig>> GetAirlineConfig([Property("Profile")]
                                                       Profile? profile = null);


    /// <summary>
    /// Get the status message for the client.
    /// </summary>
    /// <returns>The status.</returns>
    [Get("/api/status")]
    Task<IApiResponse<Dictionary<string, string>>> GetStatus([Property("Profile")]
                                                             Profile? profile = null);

    /// <summary>
    /// Get a single flight by its id.
    /// </summary>
    /// <returns>The flight.</returns>
    [Get("/api/flights/{flightId}")]
    [QueryUriFormat(UriFormat.Unescaped)]
    Task<IApiResponse<DataContainer<Flight>>> GetFlight(string flightId,
                                                        [Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Search for flights with a flight id.
    /// </summary>
    /// <returns>The flights.</returns>
    [Get("/api/flights/search?ignore_restrictions=1&flight_id={flight_id}")]
    [QueryUriFormat(UriFormat.Unescaped)]
    Task<IApiResponse<DataContainer<List<Flight>>>> GetFlightFromSearch(string flight_id,
                                                                        [Property("Profile")]
                                                                        Profile? profile = null);

    /// <summary>
    /// Get both paginated flights, and flights that can be searched
    /// for with a flight number and an optional callsign.
    /// </summary>
    /// <returns>The flights.</returns>
    [Get("/api/vmsacars/search")]
    [QueryUriFormat(UriFormat.Unescaped)]
    Task<IApiResponse<DataContainer<List<Flight>>>> GetFlightsFromAcarsApi([Query] FlightQueryDto query,
                                                                           [Property("Profile")]
                                                                           Profile? profile = null);

    /// <summary>
    /// Get both paginated flights, and flights that can be searched
    /// for with a flight number and an optional callsign.
    /// </summary>
    /// <returns>The flights.</returns>
    [Get("/api/flights/search")]
    [QueryUriFormat(UriFormat.Unescaped)]
    Task<IApiResponse<DataContainer<List<Flight>>>> GetFlights([Query] FlightQueryDto query,
                                                               [Property("Profile")]
                                                               Profile? profile = null);

    /// <summary>
    /// Get user pireps that have been filed
    /// </summary>
    /// <returns>The pireps.</returns>
    [Get("/api/acars")]
    [QueryUriFormat(UriFormat.Unescaped)]
    Task<IApiResponse<DataContainer<List<RemotePirep>>>> GetRemoteFlights([Property("Profile")]
                                                                          Profile? profile = null);

    /// <summary>
    /// Download the Simbrief
    /// </summary>
    /// <returns>The Html as a response as the text.</returns>
    [Get("/api/flights/{simBriefId}/briefing")]
    [QueryUriFormat(UriFormat.Unescaped)]
    Task<IApiResponse<HttpContent>> GetSimbrief(string simBriefId,
                                                [Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Get a remote PIREP by its id.
    /// </summary>
    /// <returns>The remote PIREP.</returns>
    [Get("/api/pireps/{remoteId}")]
    Task<IApiResponse<DataContainer<RemotePirep>>> GetPirep(PirepId remoteId,
                                                            [Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Prefile a new PIREP, return it so the local and remote Id can be asscociated.
    /// </summary>
    /// <returns>The remote PIREP.</returns>
    [Post("/api/pireps/prefile")]
    Task<IApiResponse<DataContainer<RemotePirep>>> Prefile([Body(true)] PirepDto pirep,
                                                           [Property("Profile")]
                                                           Profile? profile = null);

    /// <summary>
    /// Update A pirep.
    /// </summary>
    [Post("/api/pireps/{remoteId}/update")]
    Task<IApiResponse> UpdatePirep(PirepId remoteId,
                                   [Body(true)] PirepDto pirep,
                                   [Property("Profile")]
                                   Profile? profile = null);

    /// <summary>
    /// Submit position updates while the flight is in progress
    /// </summary>
    [Post("/api/pireps/{remoteId}/acars/positions")]
    Task<IApiResponse> UpdatePositions(PirepId remoteId,
                                       [Body(true)] AcarsPositionsDto positions,
                                       [Property("Profile")]
                                       Profile? profile = null);

    /// <summary>
    /// The body is an AcarsLogDto even though the parameter is named positions.
    /// </summary>
    [Post("/api/pireps/{remoteId}/acars/logs")]
    Task<IApiResponse> UpdateLogs(PirepId remoteId,
                                  [Body(true)] AcarsLogDto positions,
                                  [Property("Profile")]
                                  Profile? profile = null);

    /// <summary>
    /// The server replies with a PirepFieldResponseDto rather than an empty body.
    /// </summary>
    [Post("/api/pireps/{remoteId}/fields")]
    Task<IApiResponse<PirepFieldResponseDto>> UpdateFields(PirepId remoteId,
                                                           [Body(true)] PirepFieldsDto fields,
                                                           [Property("Profile")]
                                                           Profile? profile = null);

    /// <summary>
    /// Sends the route as a FlightPlanDto and reads back a MessageDto.
    /// </summary>
    [Post("/api/pireps/{remoteId}/route")]
    Task<IApiResponse<MessageDto>> UpdateFlightPlan(PirepId remoteId,
                                                    [Body(true)] FlightPlanDto flightPlan,
                                                    [Property("Profile")]
                                                    Profile? profile = null);
    /// <summary>
    /// FILE the pirep.
    /// </summary>
    /// <returns>Is file successful.</returns>
    [Post("/api/pireps/{remoteId}/file")]
    Task<IApiResponse> FilePirep(PirepId remoteId,
                                 [Body(true)] PirepDto pirep,
                                 [Property("Profile")]
                                 Profile? profile = null);

    /// <summary>
    /// DELETE the remote pirep.
    /// </summary>
    /// <returns>Is the cancellation successful.</returns>
    [Delete("/api/pireps/{remoteId}/cancel")]
    Task<IApiResponse> CancelPirep(PirepId remoteId,
                                   [Property("Profile")] Profile? profile = null);

    /// <summary>
    /// Type-info modifier that stops a string property from being written when it is null or empty.
    /// So a field can't be cleared by sending "", because the key is dropped from the JSON.
    /// </summary>
    public static void ExcludeEmptyStrings(JsonTypeInfo jsonTypeInfo)
    {
        // Only object contracts have properties; collections, dictionaries and primitives pass
        // through unchanged.
        if (jsonTypeInfo.Kind != JsonTypeInfoKind.Object)
        {
            return;
        }

        foreach (JsonPropertyInfo p in jsonTypeInfo.Properties)
        {
            // Only properties declared exactly as string are affected; object-typed members
            // holding a string are still written.
            if (p.PropertyType == typeof(string))
            {
                p.ShouldSerialize = (_, value) => !string.IsNullOrEmpty((string?)value);
            }
        }
    }
}
