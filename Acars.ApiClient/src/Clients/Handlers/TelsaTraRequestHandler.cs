using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Acars.Configuration;
using Acars.Configuration.Replane;
using Replane;
using BRILEVIO.Utilities.Json;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient.Clients.Handlers;

/// <summary>
/// Points TelsaTra requests at the host configured under the Replane "api" key, falling back to
/// ApiConfig.Default when it is absent or null.
/// </summary>
public class TelsaTraRequestHandler : DelegatingHandler
{
    private IReplaneClient _replane;

    public TelsaTraRequestHandler(IReplaneClient replane)
    {
        _replane = replane;
    }
    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
                                                           CancellationToken cancellationToken)
    {
        // Read on every request, so a config change takes effect without rebuilding the client.
        var apiConfig = _replane.Get("api", defaultValue: ApiConfig.Default) ?? ApiConfig.Default;

        // Ensure the path and query of the request remain the same
        Uri targetBase = new(apiConfig.Url);
        // Only scheme, host and port change; unlike the garmevex handler, no path prefix from the
        // configured Url is added.
        var builder = new UriBuilder(request.RequestUri!)
                      {
                          Scheme = targetBase.Scheme,
                          Host = targetBase.Host,
                          Port = targetBase.Port
                      };
        request.RequestUri = builder.Uri;

        return base.SendAsync(request, cancellationToken);
    }
}
