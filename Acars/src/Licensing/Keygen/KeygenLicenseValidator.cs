using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Acars.Configuration.Replane;
using Acars.Licensing.Keygen.Interfaces;
using Serilog;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Validates a license key against the Keygen v1 API and maps the result to the
/// app's <see cref="Acars.Configuration.License"/>: validate → entitlements
/// → best-effort machine upsert (fingerprint and context attributes).
/// </summary>
public sealed class KeygenLicenseValidator
{
    private readonly IKeygenClient _client;

    public KeygenLicenseValidator(IKeygenClient client)
    {
        _client = client;
    }

    /// <summary>
    /// Validates a licence key and returns the mapped <see cref="Acars.Configuration.License"/>
    /// together with the raw signed responses for persisting into the offline cache.
    /// </summary>
    public async Task<KeygenLicenseResult> ValidateAsync(
        string key,
        string domain,
        LicenseConfig cfg,
        IReadOnlyDictionary<string, string> context,
        CancellationToken ct = default)
    {
        KeygenValidationResult validation = await _client.ValidateKeyAsync(key, ct);
        if (!validation.Validation.Valid)
        {
            // The mapper is called here for its side effect on an invalid result; its return value
            // is discarded and the flow continues to entitlements only if it does not throw.
            KeygenLicenseMapper.Map(validation.Validation, System.Array.Empty<string>(), domain, cfg);
        }

        // Entitlements are fetched with the license id from the validate response, which is the id
        // the cache later binds into the expected entitlements request path.
        KeygenEntitlementsResult entitlementsResult = await _client.GetEntitlementsAsync(validation.Validation.LicenseId, key, ct);

        // Machine upsert is best-effort; a failure here must not fail validation.
        try
        {
            // The fingerprint comes from a lazily computed, process-wide value, so repeated
            // validations send the same id.
            await _client.UpsertMachineAsync(
                validation.Validation.LicenseId,
                key,
                MachineFingerprint.Get(),
                context,
                ct);
        }
        catch (System.Exception ex)
        {
            Log.Warning(ex, "Keygen: machine upsert threw unexpectedly during validation");
        }

        // Mapped after the upsert so the result is independent of whether the machine record was
        // written.
        var license = KeygenLicenseMapper.Map(validation.Validation, entitlementsResult.Codes, domain, cfg);
        return new KeygenLicenseResult(license, validation.Proof, entitlementsResult.Proof);
    }
}
