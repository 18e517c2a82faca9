/*
 * Holds an error returned by the API: a numeric code, the HTTP reason text and a message, with
 * both strings empty by default.
 */
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

public record InnerErrorDto
{
    [JsonPropertyName("code")]
    public int StatusCode { get; set; }

    [JsonPropertyName("http_code")]
    public string HttpReasonPhrase { get; set; } = "";

    [JsonPropertyName("message")]
    public string Message { get; set; } = "";
}
