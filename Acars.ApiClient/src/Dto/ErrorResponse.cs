/*
 * Holds an error's HTTP status, message, type and an optional exception in one mutable record.
 */
using System.Net;

namespace Acars.ApiClient.Dto;

public record ErrorResponse
{
    public HttpStatusCode StatusCode { get; set; }
    public string Message { get; set; } = "";
    public string Type { get; set; } = "";
    public Exception? Error { get; set; }
}
