using System;
using System.Collections.Generic;
using System.Linq;
using Acars.Configuration;
using Acars.Configuration.Replane;
using Acars.Errors;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Maps a validate-key result and the license's entitlement codes onto a <see cref="License"/>.
/// </summary>
public static class KeygenLicenseMapper
{
    /// <summary>
    /// Throws <see cref="InvalidLicenseException"/> when <paramref name="validation"/> is invalid,
    /// or when domain enforcement is on and <paramref name="domain"/> is not covered.
    /// </summary>
    public static License Map(
        KeygenValidation validation,
        IReadOnlyList<string> entitlementCodes,
        string domain,
        LicenseConfig cfg)
    {
        if (!validation.Valid)
        {
            throw new InvalidLicenseException(
                $"License is not valid: {validation.Detail} ({validation.Code})");
        }

        if (cfg.EnforceLicenseDomain && !string.IsNullOrEmpty(domain))
        {
            if (!new License { Domains = validation.Domains }.IsDomainValid(domain))
            {
                throw new InvalidLicenseException($"License is not valid for domain {domain}");
            }
        }

        bool premium = entitlementCodes.Contains(cfg.PremiumEntitlement, StringComparer.OrdinalIgnoreCase);

        return new License
        {
            Key = validation.Key,
            Active = true,
            Premium = premium,
            Domains = validation.Domains,
            IssueTime = System.DateTime.UtcNow
        };
    }
}
