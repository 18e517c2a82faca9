/*
 * Holds a license record read from JSON under one-letter property names, with checks for domain
 * match, age and signature. The signature is a keyed hash, made with GetHMAC, over Key, Premium
 * and IssueTime, keyed by the license key itself. ValidateHmac recomputes it and compares it to
 * the stored Signature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities;

namespace Acars.Models;

public class License : Model
{
    [JsonPropertyName("k")]
    public string Key { get; set; } = "";
    
    [JsonPropertyName("a")]
    public bool Active { get; set; }
    
    [JsonPropertyName("p")]
    public bool Premium { get; set; }
    
    [JsonPropertyName("d")]
    public IEnumerable<string> Domains { get; set; } = Array.Empty<string>();
    
    [JsonPropertyName("b")]
    public string BetaUrl { get; set; } = "";
    
    [JsonPropertyName("r")]
    public string ReleaseUrl { get; set; } = "";
    
    [JsonPropertyName("h")]
    public string Signature { get; set; } = "";

    public DateTime IssueTime { get; set; }

    public bool IsDomainValid(string domain)
    {
        // A "*" entry matches any domain; otherwise matching is exact string equality, and an
        // empty Domains list matches nothing.
        return Domains.Any(d => d.Equals("*") || d.Equals(domain));
    }

    public bool IsExpired(int days = 7)
    {
        // Example: with the default 7 days, a license issued at noon on day 1 counts as expired
        // after noon on day 8, measured against UTC.
        return IssueTime.AddDays(days) < DateTime.UtcNow;
    }

    public string GenerateSignature()
    {
        // Active, Domains and the URLs are not in the signed text, so changing them leaves the
        // signature unchanged.
        var json = $"Key={Key}&Premium={Premium}&IssueTime={IssueTime}";
        return json.GetHMAC(Key);
    }

    public bool ValidateHmac()
    {
        var calculatedSignature = GenerateSignature();
        return calculatedSignature == Signature;
    }
}
