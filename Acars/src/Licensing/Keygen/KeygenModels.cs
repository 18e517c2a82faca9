using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Acars.Licensing.Keygen;

#region Wire DTOs

// JSON:API document as Keygen returns it for the three calls Acars makes:
//   { "data": {...}, "errors": [...], "meta": { "valid": false, "code": "...", "detail": "..." } }

internal sealed class KeygenDocument<TData>
{
    [JsonPropertyName("data")]
    public TData? Data { get; set; }

    [JsonPropertyName("meta")]
    public KeygenMeta? Meta { get; set; }

    [JsonPropertyName("errors")]
    public List<KeygenError>? Errors { get; set; }
}

internal sealed class KeygenMeta
{
    [JsonPropertyName("valid")]
    public bool Valid { get; set; }

    [JsonPropertyName("code")]
    public string? Code { get; set; }

    [JsonPropertyName("detail")]
    public string? Detail { get; set; }
}

internal sealed class KeygenError
{
    [JsonPropertyName("title")]
    public string? Title { get; set; }

    [JsonPropertyName("detail")]
    public string? Detail { get; set; }

    [JsonPropertyName("code")]
    public string? Code { get; set; }
}

internal sealed class KeygenLicenseData
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("attributes")]
    public KeygenLicenseAttributes? Attributes { get; set; }
}

internal sealed class KeygenLicenseAttributes
{
    [JsonPropertyName("status")]
    public string? Status { get; set; }

    [JsonPropertyName("key")]
    public string? Key { get; set; }

    [JsonPropertyName("metadata")]
    public KeygenLicenseMetadata? Metadata { get; set; }
}

internal sealed class KeygenLicenseMetadata
{
    [JsonPropertyName("domains")]
    public List<string>? Domains { get; set; }
}

internal sealed class KeygenEntitlementData
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("attributes")]
    public KeygenEntitlementAttributes? Attributes { get; set; }
}

internal sealed class KeygenEntitlementAttributes
{
    [JsonPropertyName("code")]
    public string? Code { get; set; }
}

internal sealed class KeygenMachineData
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }
}

#endregion
