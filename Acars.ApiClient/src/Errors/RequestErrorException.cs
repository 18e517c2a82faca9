/*
 * Builds exceptions that describe failed HTTP calls by capturing the URI, status code and response
 * body, and logs them through Serilog. Three Create factories cover a plain exception, a Flurl
 * request and response pair, and a FlurlHttpException. The last factory tries to parse the body as
 * an ErrorResponse, and when there is no status code it walks the inner exceptions for a socket
 * error code. LogDetails and ToString read the same captured fields.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Acars.ApiClient.Dto;
using Flurl;
using Flurl.Http;
using Serilog;

namespace Acars.ApiClient.Errors;

public class RequestErrorException : Exception
{
    /// <summary>
    /// Set only by the ErrorResponse constructor; when it is present, LogDetails skips the raw
    /// body.
    /// </summary>
    private readonly ErrorResponse Error;

    public string Content { get; set; } = "";

    private string Uri { get; set; } = "";
    private FlurlHttpException HttpException;
    private int StatusCode;
    public RequestErrorException()
    {
    }

    public RequestErrorException(string message) : base(message)
    {
    }

    public RequestErrorException(ErrorResponse error) : base(error.Message)
    {
        Error = error;
    }

    public static Task<RequestErrorException> Create(string url, int statusCode, Exception exception)
    {
        // Returns an already completed Task and, unlike the other factories, writes no log.
        return Task.FromResult(new RequestErrorException(exception.Message)
        {
            Uri = url,
            StatusCode = statusCode
        });
    }

    public static Task<RequestErrorException> Create(IFlurlRequest httpRequest, IFlurlResponse httpResponse,
        Exception exception, bool showUrl = true)
    {
        var requestError = new RequestErrorException(exception.Message);
        // Reading the URL can throw; the URI then falls back to Unknown instead of failing the
        // factory.
        try
        {
            requestError.Uri = httpRequest.Url.ToString();
        }
        catch (Exception)
        {
            requestError.Uri = "Unknown";
        }

        requestError.StatusCode = httpResponse.StatusCode;
        requestError.LogDetails(showUrl);
        return Task.FromResult(requestError);
    }

    public static async Task<RequestErrorException> Create(FlurlHttpException ex, bool showUrl = true)
    {
        ErrorResponse errorResponse = null;
        var errorContent = await ex.GetResponseStringAsync();
        // An empty body falls back to the exception message.
        if (string.IsNullOrEmpty(errorContent))
        {
            errorContent = ex.Message;
        }

        try
        {
            // Parse failures are swallowed, leaving errorResponse null so the raw text becomes the
            // message.
            errorResponse = await ex.GetResponseJsonAsync<ErrorResponse>();
        }
        catch (Exception)
        {
        }

        var requestError = (errorResponse is not null
            ? new RequestErrorException(errorResponse)
            : new RequestErrorException(errorContent));

        try
        {
            // Absolute URIs keep only the path, dropping host and query. Otherwise host and
            // path-and-query are joined, but reading Host on a relative URI throws, so the catch
            // sets Unknown.
            if (ex.Call.HttpRequestMessage.RequestUri is not null &&
                ex.Call.HttpRequestMessage.RequestUri.IsAbsoluteUri)
            {
                requestError.Uri = ex.Call.HttpRequestMessage.RequestUri.AbsolutePath;
            }
            else
            {
                requestError.Uri = ex.Call.HttpRequestMessage.RequestUri?.Host + "/" +
                                   ex.Call.HttpRequestMessage.RequestUri?.PathAndQuery;
            }
        }
        catch (Exception)
        {
            requestError.Uri = "Unknown";
        }

        // A missing status code, as when no response arrived, becomes -1.
        requestError.StatusCode = ex.StatusCode.GetValueOrDefault(-1);
        requestError.HttpException = ex;
        requestError.Content = errorContent;
        requestError.LogDetails(showUrl);
        // Logging happens before the socket scan, so a code replaced below never appears in the
        // logged output.
        if (requestError.StatusCode != -1) return requestError;

        // If the status code is -1, lets dig deeper to try to crack the root cause exception
        Exception curEx = ex;
        // Every inner level is checked, so the deepest SocketException's ErrorCode wins.
        while (curEx.InnerException != null)
        {
            curEx = curEx.InnerException;
            switch (curEx)
            {
                case SocketException socketException:
                    requestError.StatusCode = socketException.ErrorCode;
                    Log.Error($"System.Net.Sockets.SocketException, error code={socketException.ErrorCode}");
                    break;
            }
        }

        return requestError;
    }

    public void LogDetails(bool showUrl = true)
    {
        if (showUrl)
        {
            Log.Error($"uri={Uri}");
        }

        Log.Error($"error={Message}");
        Log.Error($"code={StatusCode}");
        // The raw body is logged only when it was not parsed into an ErrorResponse.
        if (Error is null && !string.IsNullOrEmpty(Content))
        {
            Log.Error($"body={Content}");
        }
    }

    public override string ToString()
    {
        return $"uri={Uri}; error={Message}; code={StatusCode}, body={Content}";
    }
}
