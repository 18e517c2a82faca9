/*
 * Logs every request with its response, tagged with a new GUID so the two log lines can be
 * matched. The request content is read as a string, and each x-api-key value is masked as "***" in
 * the request text.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Acars.ApiClient.Clients.Handlers
{
    public class HttpLoggingHandler : DelegatingHandler
    {
        private ILogger<HttpLoggingHandler> _logger;

        public HttpLoggingHandler(ILogger<HttpLoggingHandler> logger)
        {
            _logger = logger;
        }
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
                                                                     CancellationToken cancellationToken)
        {
            var id = Guid.NewGuid();

            // The send runs before any logging, so nothing is logged when it throws.
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);


            string body = "";

            if (request.Content != null)
            {


                body = await request.Content?.ReadAsStringAsync(cancellationToken);
            }

            string requestText = request.ToString();

            if (request.Headers.TryGetValues("x-api-key", out var apiKeys))
            {
                foreach (var apiKey in apiKeys)
                {
                    if (!string.IsNullOrEmpty(apiKey))
                    {
                        // Replace masks every occurrence of the key value anywhere in the request
                        // text, not only in the header line.
                        requestText = requestText.Replace(apiKey, "***");
                    }
                }
            }

            _logger.LogInformation("[{Id}] Request: {Request}, Content={Content}", id, requestText, body);
            _logger.LogInformation("[{Id}] Response: {Response}", id, response);

            return response;
        }
    }
}
