/*
 * Sends the key and domain, serialized under the JSON names key and domain, through the license
 * client and returns the decoded License.
 */
using System.Text.Json.Serialization;
using Acars.Errors;
using Acars.Licensing.Clients;
using Acars.Models;
using Refit;

namespace Acars.Licensing.Validators;

public class LicenseRequest
{
    [JsonPropertyName("key")]
    public string Key { get; set; } = "";

    [JsonPropertyName("domain")]
    public string Domain { get; set; } = "";
}

public class ApiLicenseValidator : ILicenseValidator
{
    public override async Task<License> GetLicense(string key, string domain)
    {
        var client = RestService.For<ILicenseClient>("https://api.license-service.example");

        var response = await client.GetLicense(new LicenseRequest { Domain = domain, Key = key });

        // A failed status is thrown as the response's Refit ApiException, which CheckLicenseKey
        // logs and turns into a LicenseRequestError.
        if (!response.IsSuccessStatusCode)
        {
            throw response.Error;
        }

        return response.Content;
    }
}
