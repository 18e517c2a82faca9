/*
 * Exception signalling that the server needs a newer client, carrying the parsed error response.
 */
using Acars.ApiClient.Dto;

namespace Acars.ApiClient.Errors;

public class VersionTooOldException : Exception
{
    public VersionTooOldException() : base("Your client version is too old")
    {
    }

    public ErrorResponse ErrorResponse { get; set; }
}
