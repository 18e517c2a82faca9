using Acars.Configuration;

namespace Acars.Licensing.Keygen;

/// <summary>
/// What <see cref="KeygenLicenseValidator.ValidateAsync"/> returns: the mapped
/// <see cref="License"/> plus the two signed response envelopes for the caller to
/// persist (the validate response and the entitlements response).
/// </summary>
public sealed record KeygenLicenseResult(License License, SignedResponse ValidateProof, SignedResponse EntitlementsProof);
