/*
 * Turns Refit exceptions into ErrorResponse values. When a response has a body and its status is
 * not 500, the body is parsed as an ErrorDto. Its type and its status then decide whether a
 * VersionTooOldException or an InvalidApiKey is attached to the result. If anything fails, the
 * result falls back to the exception's own status and message, so callers get an ErrorResponse
 * instead of an exception.
 */
using Acars.ApiClient.Dto;
using BRILEVIO.Utilities.Json;
using Refit;
using System.Net;
using System.Text.Json;

namespace Acars.ApiClient.Extensions;

public static class ApiExceptionExtension
{
    /// <summary>
    /// Refit types IApiResponse.Error as ApiExceptionBase: a response error goes to the overload
    /// below, a request that never got an answer keeps only its message.
    /// </summary>
    public static ErrorResponse GetApiError(this ApiExceptionBase ex) =>
        ex is ApiException apiException ? apiException.GetApiError() : new ErrorResponse { Message = ex.Message };

    extension(ApiExceptionBase ex)
    {
        /// <summary>The response body of a response error; null when no response came.</summary>
        public string? Content => (ex as ApiException)?.Content;
    }

    public static ErrorResponse GetApiError(this ApiException ex)
    {
        // For a 500 response the body is never parsed, even when one is present.
        if (!ex.HasContent || ex.StatusCode == HttpStatusCode.InternalServerError)
        {
            return new ErrorResponse
            {
                StatusCode = ex.StatusCode,
                Message = ex.Message
            };
        }

        try
        {
            var error = JsonSerializer.Deserialize<ErrorDto>(ex.Content,NsJson.DefaultReaderOptions);
            var apiError = new ErrorResponse
            {
                StatusCode = ex.StatusCode,
                Message = error?.Message ?? ex.Message,
                Type = error?.Type ?? ""
            };
            
            // A matching type URI marks the server's demand for a client upgrade.
            if (apiError.Type == "https://garmevex.net/errors/vmsacars-upgrade-required")
            {
                apiError.Error = new Errors.VersionTooOldException()
                {
                    ErrorResponse = apiError
                };
            }
            // This check runs after the upgrade check. A 401 response that also has the upgrade
            // type therefore ends up with InvalidApiKey, which replaces the
            // VersionTooOldException.
            if (apiError.StatusCode == HttpStatusCode.Unauthorized)
            {
                apiError.Message = error?.Error.Message ?? apiError.Message;
                apiError.Error = new Errors.InvalidApiKey()
                {
                    ErrorResponse = apiError
                };
            }

            return apiError;
        }
        catch (Exception)
        {
            return new ErrorResponse
            {
                StatusCode = ex.StatusCode,
                Message = ex.Message
            };
        }
    }
}
