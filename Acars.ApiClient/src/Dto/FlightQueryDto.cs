/*
 * Names flight-search query parameters through Refit aliases: departure and arrival ICAO, page
 * (default 1), limit (default 20) and a comma-joined "with" list.
 */
using System.Text.Json.Serialization;
using Refit;

namespace Acars.ApiClient.Dto;

public record FlightQueryDto
{
    [AliasAs("dep_icao")]
    public string DepartureIcao { get; set; } = "";

    [AliasAs("arr_icao")]
    public string ArrivalIcao { get; set; } = "";

    [AliasAs("page")]
    public int Page { get; set; } = 1;

    [AliasAs("limit")]
    public int Limit { get; set; } = 20;

    /// <summary>
    /// Recomputed on every read. For example, ["subfleets", "x"] gives "subfleets,x", and an empty
    /// list gives "".
    /// </summary>
    [AliasAs("with")]
    public string With => string.Join(',', WithList);

    [JsonIgnore]
    public List<string> WithList { get; set; } = new();

    [JsonIgnore]
    public bool IncludeSubfleets
    {
        get => field;
        set
        {
            field = value;
            // Adds or removes "subfleets" in WithList so that With follows the flag. Other entries
            // are left as they are.
            if (field) WithList.Add("subfleets");
            else WithList.Remove("subfleets");
        }
    }

    [JsonIgnore]
    public bool Clear { get; set; }

    [JsonIgnore]
    public bool GetBids { get; set; }
}
