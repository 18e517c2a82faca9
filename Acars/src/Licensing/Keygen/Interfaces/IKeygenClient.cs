/*
 * Declares asynchronous calls to a licensing service. They validate a key, fetch the entitlements
 * of a license, and create or update a machine record from a fingerprint and context values.
 */
using BRILEVIO.Utilities;

namespace Acars.Licensing.Keygen.Interfaces;

public interface IKeygenClient
{
    Task<KeygenValidationResult> ValidateKeyAsync(string key, CancellationToken ct = default);
    Task<KeygenEntitlementsResult> GetEntitlementsAsync(string licenseId, string key, CancellationToken ct = default);
    Task<KeygenMachineResult> UpsertMachineAsync(string licenseId, string key, string fingerprint, IReadOnlyDictionary<string, string> context, CancellationToken ct = default);
}
