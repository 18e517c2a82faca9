/*
 * Exception for a rejected API key, carrying the parsed server error response.
 */
using Acars.ApiClient.Dto;

namespace Acars.ApiClient.Errors;

public class InvalidApiKey : Exception
{
    public InvalidApiKey() : base("The API key provided is invalid")
    {
    }

    public ErrorResponse ErrorResponse { get; set; }
}
