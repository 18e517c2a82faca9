/*
 * Maps the license service settings from snake_case JSON keys, with two helpers that fall back to
 * DefaultUrl when a value is blank.
 */
using System.Text.Json.Serialization;

namespace Acars.Configuration.Replane;

public sealed class LicenseConfig
{
    public const string DefaultUrl = "https://license.example";

    public static LicenseConfig Default { get; } = new()
    {
        Enabled = true,
        EnforceLicenseDomain = false,
        LicenseExpirationTime = -1,
        PremiumEntitlement = "acars-premium",
        PublicKey = ""
    };

    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyName("url")]
    public string Url { get; set; } = "https://license.example";

    [JsonPropertyName("enforce_license_domain")]
    public bool EnforceLicenseDomain { get; set; }

    [JsonPropertyName("license_expiration_time")]
    public int LicenseExpirationTime { get; set; }

    [JsonPropertyName("premium_entitlement")]
    public string PremiumEntitlement { get; set; } = "";

    [JsonPropertyName("public_key")]
    public string PublicKey { get; set; } = "";

    [JsonPropertyName("signed_host")]
    public string SignedHost { get; set; } = "";

    /// <summary>
    /// Returns SignedHost trimmed when it holds non-whitespace text, otherwise the host part of
    /// DefaultUrl.
    /// </summary>
    public string SignedHostOrDefault()
    {
        if (!string.IsNullOrWhiteSpace(SignedHost))
        {
            return SignedHost.Trim();
        }
        return new Uri(DefaultUrl).Host;
    }

    public Uri BaseUri()
    {
        var u = string.IsNullOrWhiteSpace(Url) ? DefaultUrl : Url.Trim();
        var b = u.TrimEnd('/');
        if (b.EndsWith("/v1", StringComparison.OrdinalIgnoreCase))
        {
            b = b[..^"/v1".Length].TrimEnd('/');
        }
        return new Uri(b + "/");
    }
}
