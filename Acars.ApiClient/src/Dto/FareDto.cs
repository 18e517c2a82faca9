/*
 * Carries a fare's fields to and from JSON, and can be built from a client Fare model.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;
using Acars.Models.Client.Enums;

namespace Acars.ApiClient.Dto;

public record FareDto
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("code")]
    public string Code { get; set; } = "";

    [JsonPropertyName("name")]
    public string Name { get; set; } = "";

    [JsonPropertyName("type")]
    public FareType Type { get; set; }

    [JsonPropertyName("capacity")]
    public int Capacity { get; set; }

    [JsonPropertyName("count")]
    public int Count { get; set; }

    [JsonPropertyName("notes")]
    public string Notes { get; set; } = "";

    [JsonPropertyName("active")]
    public bool Active { get; set; }

    /// <summary>
    /// Copies the Fare with its RemoteId as Id and turns null or empty Notes into an empty string.
    /// Active is always set to true.
    /// </summary>
    public static FareDto Create(Fare fare) => new()
    {
        Id = fare.RemoteId,
        Code = fare.Code,
        Name = fare.Name,
        Type = fare.Type,
        Capacity = fare.Capacity,
        Count = fare.Count,
        Notes = !string.IsNullOrEmpty(fare.Notes) ? fare.Notes : "",
        Active = true
    };
}
