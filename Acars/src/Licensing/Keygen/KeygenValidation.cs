using System.Collections.Generic;
using Acars.Configuration;
using Acars.Configuration.Replane;
using Acars.Errors;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Outcome of <c>POST /licenses/actions/validate-key</c>.
/// <see cref="KeygenClient.ValidateKeyAsync"/> returns this paired with the
/// <see cref="SignedResponse"/> it was parsed from.
/// </summary>
public sealed class KeygenValidation
{
    public required bool Valid { get; init; }

    /// <summary>Machine-readable reason when not <see cref="Valid"/>, e.g. NO_MACHINES, FINGERPRINT_SCOPE_MISMATCH.</summary>
    public required string Code { get; init; }

    public required string Detail { get; init; }

    public required string LicenseId { get; init; }

    /// <summary>License key echoed by Keygen.</summary>
    public required string Key { get; init; }

    /// <summary>Domain (host) allow-list embedded in the license metadata.</summary>
    public required IReadOnlyList<string> Domains { get; init; }
}
