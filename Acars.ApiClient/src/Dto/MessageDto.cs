using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

/// <summary>
/// A plain acknowledgement from the server, e.g. {"message":"Route saved"}.
/// </summary>
public record MessageDto
{
    [JsonPropertyName("message")]
    public string Message { get; set; } = "";
}
