using System.Text.Json.Serialization;

namespace Acars.ApiClient.Clients;

/// <summary>
/// Pagination parameters for API requests.
/// </summary>
public record PaginationParams
{
    /// <summary>
    /// Page number (1-based).
    /// </summary>
    [Refit.AliasAs("page")]
    public int Page { get; set; } = 1;

    /// <summary>
    /// Number of items per page.
    /// </summary>
    [Refit.AliasAs("limit")]
    public int Limit { get; set; } = 50;
}
