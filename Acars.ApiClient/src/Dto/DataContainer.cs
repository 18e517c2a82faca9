/*
 * Wraps a paged API response, holding its data and paging metadata, and builds the address of the
 * following page.
 */
using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

public record DataContainer<T>
{
    [JsonPropertyName("data")]
    public T? Data { get; set; }

    [JsonPropertyName("meta")]
    public MetaDto? MetaDto { get; set; }

    public string NextPage
    {
        get
        {
            // Returns empty with no metadata, or when the current page equals the last page.
            if (MetaDto == null) return "";
            int? lastPage = MetaDto.LastPage;
            int currentPage = MetaDto.CurrentPage;
            if (lastPage.HasValue && lastPage.Value == currentPage) return string.Empty;
            // With current page 2, this gives path?page=3. With no last page given, a next link is
            // always built.
            return $"{MetaDto?.Path}?page={MetaDto?.CurrentPage + 1}";
        }
    }
}
