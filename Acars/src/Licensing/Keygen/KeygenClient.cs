using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Acars.Licensing.Keygen.Interfaces;
using Serilog;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Typed HttpClient wrapper for Keygen's three calls. Every call returns the response proof
/// (signature headers and raw body); verification is left to the caller.
/// </summary>
public sealed class KeygenClient : IKeygenClient
{
    // ---- validate-key -------------------------------------------------------

    /// <summary>
    /// POST /v1/licenses/actions/validate-key. Throws on a non-success HTTP status.
    /// </summary>
    public async Task<KeygenValidationResult> ValidateKeyAsync(string key, CancellationToken ct = default)
    {
        const string relativePath = ApiPrefix + "/licenses/actions/validate-key";

        using var request = new HttpRequestMessage(HttpMethod.Post, relativePath);
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(JsonApiMediaType));
        request.Content = JsonContent.Create(new
        {
            meta = new
            {
                key = key
            }
        }, new MediaTypeHeaderValue(JsonApiMediaType), JsonOptions);

        using var response = await _http.SendAsync(request, ct);
        var bytes = await response.Content.ReadAsByteArrayAsync(ct);
        response.EnsureSuccessStatusCode();

        return new KeygenValidationResult(ParseValidation(bytes), BuildProof("POST", relativePath, response, bytes));
    }

    // ---- entitlements -------------------------------------------------------

    /// <summary>
    /// Returns empty Codes on any transport/HTTP failure.
    /// GET /v1/licenses/:licenseId/entitlements, authorised as <c>License &lt;key&gt;</c>.
    /// </summary>
    public async Task<KeygenEntitlementsResult> GetEntitlementsAsync(string licenseId, string key, CancellationToken ct = default)
    {
        var relativePath = $"{ApiPrefix}/licenses/{licenseId}/entitlements";

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, relativePath);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(JsonApiMediaType));
            request.Headers.Authorization = new AuthenticationHeaderValue("License", key);

            using var response = await _http.SendAsync(request, ct);
            var bytes = await response.Content.ReadAsByteArrayAsync(ct);
            var proof = BuildProof("GET", relativePath, response, bytes);

            if (!response.IsSuccessStatusCode)
            {
                Log.Warning("Keygen: entitlements request failed, licenseId={LicenseId} status={Status}",
                            licenseId, response.StatusCode);
                return new KeygenEntitlementsResult(Array.Empty<string>(), proof);
            }

            return new KeygenEntitlementsResult(ParseEntitlements(bytes), proof);
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Keygen: entitlements request threw, licenseId={LicenseId}", licenseId);
            return new KeygenEntitlementsResult(Array.Empty<string>(), EmptyProof("GET", relativePath));
        }
    }

    // ---- machines -----------------------------------------------------------

    /// <summary>
    /// Idempotent: either Keygen creates the seat (201) or it reports the fingerprint
    /// already registered (422 FINGERPRINT_TAKEN) — "this install exists" either way.
    /// POST /v1/machines, authorised as <c>License &lt;key&gt;</c>.
    /// </summary>
    public async Task<KeygenMachineResult> UpsertMachineAsync(
        string licenseId, string key, string fingerprint,
        IReadOnlyDictionary<string, string> context, CancellationToken ct = default)
    {
        try
        {
            var document = new
            {
                data = new
                {
                    type = "machines",
                    attributes = new
                    {
                        fingerprint = fingerprint,
                        platform = context.GetValueOrDefault("platform"),
                        name = context.GetValueOrDefault("name"),
                        // Remaining context keys travel with the registration as metadata.
                        metadata = context
                            .Where(kv => kv.Key is not ("platform" or "name"))
                            .ToDictionary(kv => kv.Key, kv => kv.Value)
                    },
                    relationships = new
                    {
                        license = new
                        {
                            data = new
                            {
                                type = "licenses",
                                id = licenseId
                            }
                        }
                    }
                }
            };

            using var request = new HttpRequestMessage(HttpMethod.Post, ApiPrefix + "/machines");
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(JsonApiMediaType));
            request.Headers.Authorization = new AuthenticationHeaderValue("License", key);
            request.Content = JsonContent.Create(document, new MediaTypeHeaderValue(JsonApiMediaType), JsonOptions);

            using var response = await _http.SendAsync(request, ct);

            if (response.StatusCode == HttpStatusCode.Created)
            {
                var created = await response.Content.ReadFromJsonAsync<KeygenDocument<KeygenMachineData>>(JsonOptions, ct);
                return new KeygenMachineResult { MachineId = created?.Data?.Id, AlreadyExisted = false };
            }

            // 422 FINGERPRINT_TAKEN — this install is already registered.
            if (response.StatusCode == HttpStatusCode.UnprocessableEntity &&
                await HasErrorCode(response, "FINGERPRINT_TAKEN", ct))
            {
                return new KeygenMachineResult { MachineId = null, AlreadyExisted = true };
            }

            Log.Warning("Keygen: machine upsert failed, status={Status}", response.StatusCode);
            return new KeygenMachineResult { MachineId = null, AlreadyExisted = false };
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Keygen: machine upsert threw");
            return new KeygenMachineResult { MachineId = null, AlreadyExisted = false };
        }
    }

    // ---- shared -------------------------------------------------------------

    // Keygen: "validate-key strips out any sensitive values like the license key" — so
    // Key is parsed from validate-key, never derived from the caller's input.
    internal static KeygenValidation ParseValidation(byte[] body)
    {
        var document = JsonSerializer.Deserialize<KeygenDocument<KeygenLicenseData>>(body, JsonOptions);
        var error = document?.Errors is { Count: > 0 } errors ? errors[0] : null;
        if (error is not null)
        {
            return new KeygenValidation
            {
                Valid = false,
                Code = error.Code ?? "ERROR",
                Detail = error.Detail ?? error.Title ?? "validate-key request failed",
                LicenseId = "",
                Key = "",
                Domains = Array.Empty<string>()
            };
        }

        return new KeygenValidation
        {
            Valid = document?.Meta?.Valid == true,
            Code = document?.Meta?.Code ?? "",
            Detail = document?.Meta?.Detail ?? "",
            LicenseId = document?.Data?.Id ?? "",
            Key = document?.Data?.Attributes?.Key ?? "",
            Domains = document?.Data?.Attributes?.Metadata?.Domains ?? new List<string>()
        };
    }

    // Empty set is meaningful, not an error — "no entitlements" is a legitimate answer;
    // a missing document or data array falls back to empty.
    internal static IReadOnlyList<string> ParseEntitlements(byte[] body)
    {
        var document = JsonSerializer.Deserialize<KeygenDocument<List<KeygenEntitlementData>>>(body, JsonOptions);
        return document?.Data?
            .Select(e => e.Attributes?.Code)
            .Where(code => !string.IsNullOrEmpty(code))
            .Select(code => code!)
            .ToList() ?? new List<string>();
    }

    // Proof fields exactly as received on the wire — re-verification must sign the same bytes.
    private SignedResponse BuildProof(string method, string relativePath, HttpResponseMessage response, byte[] bytes) => new()
    {
        Method = method,
        RequestPath = new Uri(_http.BaseAddress!, relativePath).AbsolutePath,
        Host = _http.BaseAddress!.Host,
        Date = GetHeader(response, "Keygen-Date"),
        Digest = GetHeader(response, "Keygen-Digest"),
        SignatureHeader = GetHeader(response, "Keygen-Signature"),
        BodyBase64 = Convert.ToBase64String(bytes)
    };

    // Failed requests have no trustworthy headers, so the proof carries none.
    private SignedResponse EmptyProof(string method, string relativePath) => new()
    {
        Method = method,
        RequestPath = new Uri(_http.BaseAddress!, relativePath).AbsolutePath,
        Host = _http.BaseAddress!.Host,
        Date = "",
        Digest = "",
        SignatureHeader = "",
        BodyBase64 = ""
    };

    private static string GetHeader(HttpResponseMessage response, string name) =>
        response.Headers.TryGetValues(name, out var values) ? values.FirstOrDefault() ?? "" : "";

    private static async Task<bool> HasErrorCode(HttpResponseMessage response, string expectedCode, CancellationToken ct)
    {
        var bytes = await response.Content.ReadAsByteArrayAsync(ct);
        var document = JsonSerializer.Deserialize<KeygenDocument<JsonElement>>(bytes, JsonOptions);
        return document?.Errors?.Any(error =>
            string.Equals(error.Code, expectedCode, StringComparison.OrdinalIgnoreCase)) == true;
    }

    private readonly HttpClient _http;

    public KeygenClient(HttpClient httpClient)
    {
        _http = httpClient;
    }

    #region Headers & Serializer

    private const string JsonApiMediaType = "application/vnd.api+json";

    // Keygen API version, sent as the request path prefix.
    private const string ApiPrefix = "v1";

    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    #endregion
}
