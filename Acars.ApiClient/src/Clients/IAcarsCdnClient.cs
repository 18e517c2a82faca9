/*
 * Refit client fetching one environment's remote JSON configuration as a raw string.
 */
using System.Threading.Tasks;
using Refit;

namespace Acars.ApiClient.Clients;

public interface IAcarsCdnClient
{
    [Get("/remote/{environment}.json")]
    Task<IApiResponse<string>> GetRemoteConfiguration(string environment = "stable");
}
