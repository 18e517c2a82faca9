/*
 * Authenticates outgoing API requests and points them at the selected profile's server. The
 * profile attached to the request under "Profile" is used first, then the configured one; with
 * neither, the send throws. The handler adds the api key, client version and user agent headers,
 * then swaps scheme, host and port and prefixes the profile URL's path. A transport failure
 * becomes a synthetic response instead of an exception. AppVersion and UserAgent are static, so
 * every instance shares them.
 */
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

namespace Acars.ApiClient.Clients.Handlers;

public class GarmevexRequestHandler(IAppConfig appConfig) : DelegatingHandler
{
    private static string                   _appVersion = "";
    public const  string                   PlaceholderAddress = "https://fake.com";
    public static string?                  UserAgent          { get; set; } = $"vmsacars";

    public static string? AppVersion
    {
        get => _appVersion;
        set
        {
            _appVersion = value;
            // Each AppVersion set overwrites UserAgent: setting "1.2" gives "vmsacars 1.2", and
            // any UserAgent assigned directly before that is lost.
            UserAgent = $"vmsacars {value}";
        }
    }

    /// <summary>
    /// Combine two urls.
    /// </summary>
    /// <param name="baseUrl">The base url.</param>
    /// <param name="relativeUrl">api/whatever</param>
    /// <returns>The combined url.</returns>
    private static string Combine(string baseUrl, string relativeUrl)
    {
        return baseUrl.TrimEnd('/') + "/" + relativeUrl.TrimStart('/');
    }
    
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
                                                                 CancellationToken cancellationToken)
    {
        Profile? profile = null;

        // The per-call profile passed through Refit's [Property("Profile")] parameter takes
        // precedence over the configured one.
        if (request.Options.TryGetValue(new HttpRequestOptionsKey<Profile>("Profile"), out Profile? profile1))
        {
            profile = profile1;
        }

        if (profile == null)
        {
            profile = appConfig.Profile;
            
            if (profile == null)
            {
                throw new InvalidOperationException("No profile set");
            }
        }

        request.Headers.Add("x-api-key", profile.ApiKey);
        request.Headers.Add("x-client-version", AppVersion);
        request.Headers.Add("user-agent", UserAgent);

        // keep the path and query, only replace the scheme/host/port parts with the profile's base url
        Uri targetBase  = new(profile.Url);
        var builder     = new UriBuilder(request.RequestUri!)
        {
            Scheme = targetBase.Scheme,
            Host   = targetBase.Host,
            Port   = targetBase.Port
        };

        // if the target has a path prefix (eg vmsacars), inject it into the request path
        var targetPath = targetBase.AbsolutePath.TrimEnd('/');

        if (targetPath.Length > 0 && !builder.Path.StartsWith(targetPath + "/", StringComparison.OrdinalIgnoreCase))
        {
            builder.Path = targetPath + builder.Path;
        }

        request.RequestUri = builder.Uri;

        try
        {
            return await base.SendAsync(request, cancellationToken);
        }
        catch (HttpRequestException ex)
        {
            // A failure with no HTTP status, such as a refused connection, is reported as 503.
            HttpStatusCode code = ex.StatusCode ?? HttpStatusCode.ServiceUnavailable;

            Log.Error(ex, "Error sending request: {code} - {message}", code, ex.Message);

            // Callers get a failed response whose body is the exception message, so they can check
            // the status rather than catch.
            return new HttpResponseMessage(code) { Content = new StringContent(ex.Message), RequestMessage = request };
        }
    }
}
