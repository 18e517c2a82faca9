/*
 * Holds a license read from single-letter JSON keys and checks it by domain, by age of the issue
 * time, and by a recomputed HMAC compared with the stored signature.
 */
using System;
using System.Linq;
using System.Text.Json.Serialization;
using Acars.Models;
using BRILEVIO.Utilities;

namespace Acars.Configuration;

/// <summary>
/// The license file, signed with an HMAC
/// </summary>
public class License : Model
{
    [JsonPropertyName("k")]
    public string Key { get; set; } = "";

    [JsonPropertyName("a")]
    public bool Active { get; set; }

    [JsonPropertyName("p")]
    public bool Premium { get; set; }

    [JsonPropertyName("d")]
    public System.Collections.Generic.IEnumerable<string> Domains { get; set; } = Array.Empty<string>();

    [JsonPropertyName("b")]
    public string BetaUrl { get; set; } = "";

    [JsonPropertyName("r")]
    public string ReleaseUrl { get; set; } = "";

    public DateTime IssueTime { get; set; } = new();

    [JsonPropertyName("h")]
    public string Signature { get; set; } = "";

    /// <summary>
    /// A "*" entry accepts any domain; other entries must match exactly, case-sensitively.
    /// </summary>
    public bool IsDomainValid(string domain) =>
        Domains.Any(d => d.Equals("*") || d.Equals(domain));

    public bool IsExpired(int days = 7) => IssueTime.AddDays(days) < DateTime.UtcNow;

    /// <summary>
    /// Signs Key, Premium and IssueTime as formatted by the current culture, with Key also serving
    /// as the secret; Domains, Active and the URLs are not in the signed text.
    /// </summary>
    public string GenerateSignature() => Hmac.GetHMAC($"Key={Key}&Premium={Premium}&IssueTime={IssueTime}", Key);
    public bool ValidateHmac() => GenerateSignature() == Signature;
    
}
