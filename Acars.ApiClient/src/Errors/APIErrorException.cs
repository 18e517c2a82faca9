/*
 * An exception that carries the HTTP status and response details of a failed API call. The factory
 * methods build it from a URL and status, from a Flurl request and response pair, or from a Refit
 * ApiException. LogDetails writes the URI, message, status and body to Serilog as separate error
 * lines.
 */
using Acars.ApiClient.Extensions;
using Flurl.Http;
using Refit;
using Serilog;
using System.Net;

namespace Acars.ApiClient.Errors;

public class APIErrorException : Exception
{
    public string Content { get; set; } = "";
    private string Uri { get; set; } = "";

    public APIErrorException()
    {
    }

    public APIErrorException(string message) : base(message)
    {
    }

    public APIErrorException(Dto.ErrorResponse error) : base(error.Message)
    {
        Error = error;
    }

    public HttpStatusCode StatusCode { get; set; }
    /// <summary>
    /// Error is set only by the ErrorResponse constructor; when it is set, LogDetails leaves the
    /// body out.
    /// </summary>
    private readonly Dto.ErrorResponse Error;

    public static Task<APIErrorException> Create(string url, int statusCode, Exception exception)
    {
        // The result is wrapped in a completed Task so that the method fits asynchronous error
        // callbacks. Nothing here runs asynchronously.
        return Task.FromResult(new APIErrorException(exception.Message)
        {
            Uri = url,
            StatusCode = (HttpStatusCode)statusCode
        });
    }

    public static Task<APIErrorException> Create(IFlurlRequest httpRequest, IFlurlResponse httpResponse,
        Exception exception, bool showUrl = true)
    {
        var err = new APIErrorException(exception.Message);
        // Any failure while formatting the URL is caught, and the URI becomes "Unknown" instead of
        // failing while the error is being built.
        try
        {
            err.Uri = httpRequest.Url.ToString();
        }
        catch (Exception)
        {
            err.Uri = "Unknown";
        }

        err.StatusCode = (HttpStatusCode)httpResponse.StatusCode;
        err.LogDetails(showUrl);
        return Task.FromResult(err);
    }

    public static APIErrorException Create(ApiException ex, bool showUrl = true)
    {
        var exc = ex.GetApiError();

        // The parsed message goes into Content, not into Message, and Uri stays empty.
        return new APIErrorException()
        {
            StatusCode = exc.StatusCode,
            Content = exc.Message
        };
    }

    public void LogDetails(bool showUrl = true)
    {
        if (showUrl)
        {
            Log.Error("uri=" + Uri);
        }

        Log.Error("error=" + Message);
        Log.Error($"code={StatusCode}");
        // The body is logged only when no ErrorResponse was attached and Content is not empty.
        if (Error == null && !string.IsNullOrEmpty(Content))
        {
            Log.Error("body=" + Content);
        }
    }

    public override string ToString()
    {
        return $"uri={Uri}; error={Message}; code={StatusCode}, body={Content}";
    }
}
