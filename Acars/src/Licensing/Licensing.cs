/*
 * Checks a license key with the licensing API and returns the License, stamped with the UTC time
 * of the check. An empty or whitespace key, an inactive license, and a lookup that yields nothing
 * all end in exceptions, so callers never receive null.
 */
using Acars.Errors;
using Acars.Licensing.Validators;
using Exception = System.Exception;

namespace Acars.Licensing;

using Models;

public class Licensing
{
    public static async Task<License> CheckLicenseKey(string domain, string licenseKey)
    {
        if (string.IsNullOrWhiteSpace(licenseKey) || string.IsNullOrEmpty(licenseKey))
        {
            throw new InvalidLicenseException("License key was not found, contact your VA administrator");
        }

        License license = null;

        try
        {
            license = await new ApiLicenseValidator().GetLicense(licenseKey, domain);
        }
        catch (Refit.ApiException e)
        {
            Log.Error(e, "Error validating license: " + e.Content);
        }
        catch (LicenseRequestError e)
        {
            Log.Error(e, "License validation failed");

            throw;
        }

        // A Refit ApiException is logged and swallowed above, so it ends up here as a
        // LicenseRequestError.
        if (license == null)
        {
            throw new LicenseRequestError("Unable to validate license");
        }

        if (!license.Active)
        {
            throw new InvalidLicenseException("Invalid license");
        }

        if (license.Premium)
        {
            Log.Information("Premium license found");
        }

        license.IssueTime = DateTime.UtcNow;

        return license;
    }
}
