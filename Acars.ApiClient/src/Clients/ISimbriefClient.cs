/*
 * Refit interface that fetches the latest OFP for a username as raw JSON text.
 */
using Refit;

namespace Acars.ApiClient.Clients;

public interface ISimbriefClient
{
    [Get("/api/xml.fetcher.php?json=v2")]
    Task<IApiResponse<string>> GetLatestOfp([Query] string username);
}
