/*
 * Checks a server URL and API key by building a one-off HttpClient that carries the key and client
 * headers, wrapping it in a Refit client, and calling the airline-config endpoint. The result is a
 * success, or an error derived from a bad URL, a failed response or a thrown exception.
 */
using Acars.ApiClient;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Clients.Handlers;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Extensions;
using Mediator;
using OneOf.Types;
using Refit;

namespace Acars.Handlers.Api;

public record AreCredentialsValid(string url, string apiKey) :IRequest<SuccessOrApiError>;

public sealed class AreCredentialsValidHandler : IRequestHandler<AreCredentialsValid, SuccessOrApiError>
{
    public async ValueTask<SuccessOrApiError> Handle(AreCredentialsValid request, CancellationToken cancellationToken)
    {
        // Normalize the URL to determine the base path
        if (!Uri.TryCreate(request.url, UriKind.Absolute, out var uri) &&
            !Uri.TryCreate($"https://{request.url}", UriKind.Absolute, out uri))
        {
            // Reached only when the raw string and its https-prefixed form both fail to parse as
            // absolute URIs.
            return new ErrorResponse { Message = $"Invalid server URL: {request.url}" };
        }

        var httpClient = new HttpClient
        {
            BaseAddress =  uri,
            DefaultRequestHeaders =
            {
                {"x-api-key", request.apiKey},
                {"x-client-version", GarmevexRequestHandler.AppVersion}, 
                {"user-agent", GarmevexRequestHandler.UserAgent}  
            }
        };
        var acarsClient = RestService.For<IGarmevexClient>(httpClient);
        try
        { // Send the request lightweight GetAirlineConfig request and wait for the response
            var response = await acarsClient.GetAirlineConfig(null);

            // Any success status counts as valid credentials; otherwise the response's error is
            // mapped to an API error.
            if (response.IsSuccessStatusCode) return new Success();
            return response.Error.GetApiError();
        }
        catch (Exception e)
        {
            // Network and other failures become an error message instead of propagating.
            return new ErrorResponse { Message = e.Message };
        }
    }  
}
