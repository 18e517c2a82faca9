/*
 * Carries a paged list's paging figures from JSON, keeping absent counts as null, and derives two
 * page flags from them that JsonIgnore keeps out of any serialized copy.
 */
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient.Dto;

/// <summary>
/// The "meta" block of a paged list response.
/// </summary>
public record MetaDto
{
    [JsonPropertyName("server_time")]
    public string ServerTime { get; set; }

    /// <summary>
    /// current_page goes through NullToDefaultIntConverter rather than plain int handling, so it
    /// stays a non-nullable int that the flags below compare directly.
    /// </summary>
    [JsonPropertyName("current_page")]
    [JsonConverter(typeof(NullToDefaultIntConverter))]
    public int CurrentPage { get; set; }

    [JsonPropertyName("last_page")]
    public int? LastPage { get; set; }

    [JsonPropertyName("per_page")]
    public int? PerPage { get; set; }

    [JsonPropertyName("total")]
    public int? Total { get; set; }

    [JsonPropertyName("from")]
    public int? From { get; set; }

    [JsonPropertyName("to")]
    public int? To { get; set; }

    [JsonPropertyName("path")]
    public string Path { get; set; } = "";

    /// <summary>
    /// A null last_page counts as more to come; otherwise page 2 of 3 gives true and page 3 of 3
    /// gives false.
    /// </summary>
    [JsonIgnore]
    public bool HasNextPage => LastPage == null || CurrentPage < LastPage;

    /// <summary>
    /// False on page 1 and whenever current_page reads as 0.
    /// </summary>
    [JsonIgnore]
    public bool HasPreviousPage => CurrentPage > 1;
}
