using System.Collections.Generic;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Outcome of <c>POST /licenses/actions/validate-key</c>, paired with the proof envelope that
/// produced it so callers can re-verify the response signature later.
/// </summary>
public sealed record KeygenValidationResult(KeygenValidation Validation, SignedResponse Proof);

/// <summary>
/// Outcome of <c>GET /licenses/:id/entitlements</c>. A transport or HTTP failure is
/// reported through Codes being empty rather than thrown.
/// </summary>
public sealed record KeygenEntitlementsResult(IReadOnlyList<string> Codes, SignedResponse Proof);

/// <summary>
/// Outcome of the machine-fingerprint upsert (<c>POST /machines</c>). An already-registered
/// fingerprint (<c>422 FINGERPRINT_TAKEN</c>) is <b>not</b> an error: MachineId is
/// null and AlreadyExisted is true.
/// </summary>
public sealed class KeygenMachineResult
{
    /// <summary>Null when the machine already existed.</summary>
    public required string? MachineId { get; init; }

    public required bool AlreadyExisted { get; init; }
}
