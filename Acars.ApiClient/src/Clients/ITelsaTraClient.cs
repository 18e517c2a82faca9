/*
 * Refit interface that looks up one airport on the TelsaTra API by ICAO or IATA code and returns
 * it as a DTO.
 */
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Acars.ApiClient.Dto.TelsaTra;
using Acars.Configuration.Replane;
using Microsoft.Extensions.Logging;
using Refit;
using Replane;

namespace Acars.ApiClient.Clients
{
    public interface ITelsaTraClient
    {
        [Get("/v1/airports/{icaoOrIata}")]
        Task<IApiResponse<VCAirportDto>> GetAirport(string icaoOrIata);
    }
}
