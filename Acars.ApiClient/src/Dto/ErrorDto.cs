/*
 * Maps a JSON error body (type, title, details, status and a nested error) onto a record, exposing
 * details as Message and the numeric status as an HttpStatusCode.
 */
using System.Net;
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

public record ErrorDto
{
    [JsonPropertyName("type")]
    public string Type { get; set; } = "";

    [JsonPropertyName("title")]
    public string Title { get; set; } = "";

    [JsonPropertyName("details")]
    public string Details { get; set; } = "";

    [JsonPropertyName("status")]
    public int HttpCode { get; set; }

    public string Message => Details;
    /// <summary>
    /// The cast accepts any integer, so an unset status reads as 0 rather than failing.
    /// </summary>
    public HttpStatusCode StatusCode => (HttpStatusCode)HttpCode;

    [JsonPropertyName("error")]
    public InnerErrorDto? Error { get; set; }
}
