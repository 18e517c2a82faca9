/*
 * Refit interface: Refit generates the client that posts a license request and wraps the License
 * result in an ApiResponse.
 */
using Refit;
using Acars.Models;
using Acars.Licensing.Validators;

namespace Acars.Licensing.Clients;

[Headers("Accepts: application/json")]
public interface ILicenseClient
{
    [Post("/v1/acars/license")]
    Task<ApiResponse<License>> GetLicense(LicenseRequest request);
}
