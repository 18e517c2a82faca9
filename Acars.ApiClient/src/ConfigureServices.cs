/*
 * Registers three Refit HTTP clients with dependency injection. Two of them get a per-client
 * delegating handler, and the third reads its base address from configuration. All three use the
 * same JSON options from IGarmevexClient, buffered content, a 60-second timeout, no default
 * HttpClient loggers, and a ten-minute handler lifetime. They also share a primary handler built
 * by CreatePrimaryHttpMessageHandler, which decompresses responses and logs certificate failures.
 * AddApiClients needs the host context so that it can read the SimBrief address.
 */
using Acars.ApiClient.Clients;
using Acars.ApiClient.Clients.Handlers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Refit;
using Serilog;

namespace Acars.ApiClient;

public static class ConfigureServices
{
    public static void AddApiClients(this IServiceCollection services, HostBuilderContext ctx)
    {
        // Delegating handlers are transient because the HttpClient factory needs a fresh handler
        // instance for each pipeline it builds.
        services.AddTransient<GarmevexRequestHandler>();
        services.AddTransient<TelsaTraRequestHandler>();
        services.AddSingleton<HttpLoggingHandler>();
        // Garmevex
        services
            .AddRefitClient<IGarmevexClient>(_ => new RefitSettings
            {
                Buffered = true,
                ContentSerializer = new SystemTextJsonContentSerializer(IGarmevexClient.JsonSerializerOptions),
            })
            .RemoveAllLoggers()
            .ConfigureHttpClient(cli =>
            {
                // Placeholder base address. GarmevexRequestHandler is registered for this client,
                // and the real airline host is expected to be set per request.
                cli.BaseAddress = new Uri(GarmevexRequestHandler.PlaceholderAddress);
                cli.Timeout = TimeSpan.FromSeconds(60);
            })
            .AddHttpMessageHandler<GarmevexRequestHandler>()
            .ConfigurePrimaryHttpMessageHandler(CreatePrimaryHttpMessageHandler)
            .SetHandlerLifetime(TimeSpan.FromMinutes(10))
            ;
        
        // TelsaTra
        services
            .AddRefitClient<ITelsaTraClient>(_ => new RefitSettings
            {
                Buffered = true,
                ContentSerializer = new SystemTextJsonContentSerializer(IGarmevexClient.JsonSerializerOptions),
            })
            .RemoveAllLoggers()
            .ConfigureHttpClient(cli =>
            {
                // This client has a fixed host and does not use the placeholder address that the
                // first client replaces per request.
                cli.BaseAddress = new Uri("https://api.garmevex.net");
                cli.Timeout = TimeSpan.FromSeconds(60);
            })
            .AddHttpMessageHandler<TelsaTraRequestHandler>()
            .ConfigurePrimaryHttpMessageHandler(CreatePrimaryHttpMessageHandler)
            .SetHandlerLifetime(TimeSpan.FromMinutes(10))
            ;
        
        // Simbrief
        services
            .AddRefitClient<ISimbriefClient>(_ => new RefitSettings
            {
                Buffered = true,
                ContentSerializer = new SystemTextJsonContentSerializer(IGarmevexClient.JsonSerializerOptions),
            })
            .RemoveAllLoggers()
            .ConfigureHttpClient(cli =>
            {
                // When the SimBriefUrl key is missing, the public SimBrief host is used. An empty
                // value is not null, so it reaches new Uri and throws.
                cli.BaseAddress = new Uri(ctx.Configuration["SimBriefUrl"] ?? "https://www.simbrief.com");
                cli.Timeout = TimeSpan.FromSeconds(60);
            })
            .ConfigurePrimaryHttpMessageHandler(CreatePrimaryHttpMessageHandler)
            .SetHandlerLifetime(TimeSpan.FromMinutes(10))
            ;
    }

    /// <summary>
    /// Each call returns a new handler. The factory calls it whenever it builds a pipeline, which
    /// includes rebuilding one after the ten-minute lifetime runs out.
    /// </summary>
    internal static HttpMessageHandler CreatePrimaryHttpMessageHandler() => new HttpClientHandler
    {
        AutomaticDecompression = System.Net.DecompressionMethods.GZip
                                 | System.Net.DecompressionMethods.Deflate,
        ServerCertificateCustomValidationCallback = (message, cert, chain, sslErrors) =>
        {
            // The null-conditional reads are there because the certificate argument can be null.
            if (sslErrors != System.Net.Security.SslPolicyErrors.None)
            {
                Log.Error("SSL Error: {issuer} {subject} - {error}", cert?.IssuerName, cert?.Subject, sslErrors);
            }

            // The connection is accepted only when there are no policy errors, which matches the
            // default check, so this callback only adds logging.
            return sslErrors == System.Net.Security.SslPolicyErrors.None;
        },
    };
}
