/*
 * Wraps a Flurl HTTP client for a remote REST API that requires an API key. CreateClient must run
 * first: it builds the shared client with auth and version headers, and every request method
 * throws if it has not. GetJson, GetText, Post and Delete each send through the same retry policy
 * and turn Flurl and parsing failures into RequestErrorException. The typed methods below build on
 * them: list endpoints follow pages through GetAllPages, lookups return null or an empty list on
 * any error, and the PIREP methods post only when there is something to send.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using Polly;
using Polly.Retry;
using Serilog;
using BRILEVIO.Utilities.Json.Converters;
using Acars.Models;
using Acars.Models.Client;
using Acars.Models.Remote;
using Acars.Models.SimObjects;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Errors;

namespace Acars.ApiClient.Flurl;

public class ApiClient : IApiClient
{
    private IFlurlClient _client;
    private readonly SemaphoreSlim AcarsDataLock = new(1, 2);
    private readonly object Lock = new();
    private string _apiKey = "";
    private string _baseUrl = "";

    private readonly PirepUpdate _pirepUpdate = new();

    /// <summary>
    /// Retries only on FlurlHttpTimeoutException, up to 3 times after the first try. The wait is
    /// 2^attempt seconds, so the waits are 2s, 4s and 8s, and each retry is logged.
    /// </summary>
    private readonly AsyncRetryPolicy _retryTransientError = Policy
        .Handle<FlurlHttpTimeoutException>()
        .Or<FlurlHttpTimeoutException>()
        .WaitAndRetryAsync(3, retryAttempt =>
        {
            var delay = TimeSpan.FromSeconds(Math.Pow(2, retryAttempt));
            Log.Error($"Data post error, retry attempt {retryAttempt}, next try in {delay.TotalSeconds}s");

            return delay;
        });

    /// <summary>
    /// Used by GetJson only. Post and Delete read responses with Flurl's own GetJsonAsync and do
    /// not pass these options. The number settings let numeric fields arrive as JSON strings or as
    /// literals such as "NaN" and "Infinity".
    /// </summary>
    public static readonly JsonSerializerOptions DefaultReaderOptions = new()
    {
        NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
        Converters =
        {
            new InfinityToZeroConverter(),
            new NullToDefaultDoubleConverter(),
            new NullToDefaultIntConverter(),
            new NullToDefaultStringConverter()
        }
    };

    public ApiClient()
    { }

    public void CreateClient(string baseUrl, string apiKey)
    {
        if (string.IsNullOrEmpty(baseUrl))
        {
            throw new ArgumentException("Base URL cannot be blank");
        }

        // Calling again with the same URL and key keeps the existing client and its headers. A
        // change to either value builds a new client.
        if (ClientExists(baseUrl, apiKey))
        {
            return;
        }

        _baseUrl = baseUrl;
        _apiKey = apiKey;

        lock (Lock)
        {
            // Url.Combine joins the parts with a single slash, so every relative request path
            // resolves under the base URL's "api" segment.
            _client = new FlurlClient(Url.Combine(baseUrl, "api")).WithSettings(settings =>
            {
                settings.Redirects.Enabled = true;
                // Redirects are followed up to 5 times. They may not downgrade from https to http,
                // and the API key header is carried across them.
                settings.Redirects.AllowSecureToInsecure = false;
                settings.Redirects.ForwardAuthorizationHeader = true;
                settings.Redirects.MaxAutoRedirects = 5;
                settings.Timeout = TimeSpan.FromSeconds(10);
            });

            // Headers set on the client are sent with every request made from it, including
            // retries.
            _client.WithHeader("x-api-key", apiKey);
            _client.WithHeader("x-client-version", AppManifestMeta.Version);
            _client.WithHeader("user-agent", $"vmsacars {AppManifestMeta.Version}");
        }
    }

    public bool IsLoaded()
    {
        return _client != null;
    }

    public bool ClientExists(string baseUrl, string apiKey)
    {
        if (_client == null) return false;
        // Both values must match. A client built for the same URL with a different key counts as
        // not existing.
        return baseUrl == _baseUrl && apiKey == _apiKey;
    }

    public async Task<T> GetJson<T>(string url, Dictionary<string, string> queryParams = null)
    {
        if (_client == null)
        {
            Log.Error("Can't execute GetJson, no client instantiated");

            throw new Exception("API Client is null");
        }

        var request = _client.Request(url);
        IFlurlResponse response;

        if (queryParams != null)
        {
            foreach (var queryParam in queryParams)
            {
                // Entries with a null value are dropped from the query string rather than sent
                // empty. The false flag means values are treated as not yet encoded, so Flurl
                // encodes them.
                request.SetQueryParam(queryParam.Key, queryParam.Value, false, NullValueHandling.Remove);
            }
        }

        try
        {
            // The same request object is reused for each retry attempt. A timeout that outlasts
            // all retries is a FlurlHttpException, so it lands in the first catch.
            response = await _retryTransientError.ExecuteAsync(async () => await request.GetAsync(HttpCompletionOption.ResponseContentRead));
        }
        catch (FlurlHttpException ex)
        {
            throw await RequestErrorException.Create(ex, true);
        }
        catch (Exception ex)
        {
            // Any other failure, such as an error raised by the policy itself, is reported as
            // status 503 for this URL.
            throw await RequestErrorException.Create(url, 503, ex);
        }

        try
        {
            var responseJson = await JsonSerializer.DeserializeAsync<T>(await response.GetStreamAsync(), DefaultReaderOptions);

            return responseJson;
        }
        catch (JsonException ex)
        {
            Log.Error(ex, "Error parsing JSON");

            // The response arrived but its body did not match T, so the request and response are
            // passed along for the error details.
            throw await RequestErrorException.Create(request, response, ex, true);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error in request");

            throw await RequestErrorException.Create(url, 503, ex);
        }
    }

    public async Task<string> GetText(string url, Dictionary<string, string> queryParams = null)
    {
        if (_client == null) throw new ApplicationException("No API client!");

        var request = _client.Request(url);

        if (queryParams != null)
        {
            foreach (var queryParam in queryParams)
            {
                request.SetQueryParam(queryParam.Key, queryParam.Value, false, NullValueHandling.Remove);
            }
        }

        IFlurlResponse response;

        try
        {
            // Unlike GetJson, only Flurl exceptions are wrapped here. Anything else reaches the
            // caller unchanged.
            response = await _retryTransientError.ExecuteAsync(async () => await request.GetAsync(HttpCompletionOption.ResponseContentRead));
        }
        catch (FlurlHttpException ex)
        {
            throw await RequestErrorException.Create(ex, true);
        }

        // The body is returned as raw text with no parsing, so any content type is accepted.
        var responseText = await response.GetStringAsync();

        return responseText;
    }

    public async Task<List<T>> GetAllPages<T>(string uri)
    {
        var items = new List<T>();
        var url = uri;

        // Follows NextPage links until a page is empty or has no next link. For example, page one
        // has 2 items and a NextPage, and page two has 1 item and no NextPage, giving 3 items.
        // Request errors from GetJson propagate.
        while (true)
        {
            var response = await GetJson<DataContainer<List<T>>>(url, null);

            if (response == null)
            {
                // A null page discards any items gathered from earlier pages and returns an empty
                // list.
                return new List<T>();
            }

            if (response.Data == null || response.Data.Count == 0)
            {
                break;
            }

            items.AddRange(response.Data);

            if (string.IsNullOrEmpty(response.NextPage))
            {
                break;
            }

            // The next page URL is used exactly as the server sent it, in place of the original
            // path.
            url = response.NextPage;
        }

        return items;
    }

    public async Task<T> Post<T>(string url, object data)
    {
        if (_client == null) throw new ApplicationException("No API client!");

        var request = _client.Request(url);
        IFlurlResponse response;

        try
        {
            // The data object is serialized as the JSON body. A timeout resends the whole POST, so
            // the server may receive it more than once.
            response = await _retryTransientError.ExecuteAsync(async () => await request.SendJsonAsync(HttpMethod.Post, data, HttpCompletionOption.ResponseContentRead));
        }
        catch (FlurlHttpException ex)
        {
            throw await RequestErrorException.Create(ex, true);
        }
        catch (Exception ex)
        {
            throw await RequestErrorException.Create(url, 503, ex);
        }

        try
        {
            var responseJson = await response.GetJsonAsync<T>();

            return responseJson;
        }
        catch (JsonException ex)
        {
            throw await RequestErrorException.Create(request, response, ex, true);
        }
        catch (Exception ex)
        {
            throw await RequestErrorException.Create(url, 503, ex);
        }
    }

    public async Task<T> Delete<T>(string url)
    {
        if (_client == null) throw new ApplicationException("No API client!");

        var request = _client.Request(url);
        IFlurlResponse response;

        try
        {
            // A timeout resends the DELETE, in the same way as Post.
            response = await _retryTransientError.ExecuteAsync(async () => await request.DeleteAsync(HttpCompletionOption.ResponseContentRead));
        }
        catch (FlurlHttpException ex)
        {
            throw await RequestErrorException.Create(ex, true);
        }
        catch (Exception ex)
        {
            throw await RequestErrorException.Create(url, 503, ex);
        }

        try
        {
            var responseJson = await response.GetJsonAsync<T>();

            return responseJson;
        }
        catch (JsonException ex)
        {
            throw await RequestErrorException.Create(request, response, ex, true);
        }
        catch (Exception ex)
        {
            throw await RequestErrorException.Create(url, 503, ex);
        }
    }

    public async Task<AirlineCollection> Airlines()
    {
        var items = await GetAllPages<Airline>("/airlines");

        var collection = new AirlineCollection();
        collection.AddRange(items);

        return collection;
    }

    public async Task<UserBid?> GetBid(string bidId)
    {
        try
        {
            var result = await GetJson<DataContainer<UserBid>>("/bids/" + bidId);

            return result?.Data;
        }
        catch (Exception)
        {
            return null;
        }
    }

    public async Task<List<RemotePirep>> GetRemoteFlights()
    {
        try
        {
            var result = await GetJson<DataContainer<List<RemotePirep>>>("/acars");

            return result?.Data ?? new List<RemotePirep>();
        }
        catch (Exception)
        {
            return new List<RemotePirep>();
        }
    }

    public async Task<string> SimBriefFlightPlan(string fpUrl)
    {
        // Errors propagate to the caller, unlike the lookups above.
        return await GetText(fpUrl);
    }

    public async Task<Flight?> GetFlight(string flightId)
    {
        try
        {
            var result = await GetJson<DataContainer<Flight>>("/flights/" + flightId);

            return result?.Data;
        }
        catch (Exception)
        {
            return null;
        }
    }

    public async Task PirepUpdate(Pirep pirep, AirportMappings airportMappings)
    {
        // _pirepUpdate is one instance shared by every call, so whatever it tracks between calls
        // persists for the life of this client. A null result means nothing is sent.
        var acarsData = _pirepUpdate.GetChanged(pirep, airportMappings);

        if (acarsData == null)
        {
            return;
        }

        // The parsed response is discarded. Request failures propagate as RequestErrorException.
        await Post<DataContainer<RemotePirep>>($"/pireps/{pirep.RemoteId}/update", acarsData);
    }

    public async Task PirepFlightPlan(Pirep pirep)
    {
        if (pirep.FlightPlan == null)
        {
            return;
        }

        // Only the route points are sent. A plan with no points is still posted.
        var flightPlan = new FlightPlanDto()
        {
            Points = pirep.FlightPlan.Points
        };

        await Post<MessageDto>($"/pireps/{pirep.RemoteId}/route", flightPlan);
    }

    public async Task PirepFields(Pirep pirep)
    {
        var pirepFieldList = new PirepFieldsDto(pirep);

        // Nothing is posted when there are no fields.
        if (pirepFieldList.Count == 0) return;

        await Post<PirepFieldResponseDto>($"/pireps/{pirep.RemoteId}/fields", pirepFieldList);

        // Runs only after the post returns without throwing. A failed post leaves the fields
        // unmarked.
        pirepFieldList.MarkAsExported();
    }

    private static bool IsTransientError(FlurlHttpException exception)
    {
        // A failure with no HTTP status, such as a timeout, counts as not transient.
        if (exception.StatusCode != null)
        {
            return IsTransientError(exception.StatusCode.Value);
        }

        return false;
    }

    private static bool IsTransientError(int statusCode)
    {
        var nonRetryableErrors = new List<int> { 408, 502, 503, 504 };

        return nonRetryableErrors.Contains(statusCode);
    }
}
