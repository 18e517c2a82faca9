/*
 * Abstract base for validators that look up a License from a key and domain.
 */
using Acars.Models;

namespace Acars.Licensing.Validators;

public abstract class ILicenseValidator
{
    public abstract Task<License> GetLicense(string key, string domain);
}
