/*
 * Stores a Keygen-signed validate response and entitlements response in one JSON envelope together
 * with the machine fingerprint, the save time and an HMAC tag, and hands them back only after
 * every check passes. Save builds the envelope, computes the tag with a key derived from the
 * license key and fingerprint, writes it to a uniquely named temp file, then passes that file to a
 * replace delegate that by default moves it over the target. TryLoad reverses this: it
 * deserializes, recomputes and compares the tag in fixed time, verifies both Ed25519 proofs,
 * matches the fingerprint, checks that each proof's method and path fit the signed license id, and
 * checks that the signed date is within the grace window. Any failure yields null. Save and
 * TryLoad must get the same license key and fingerprint, or the tags differ.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Stores the last-known-good validate + entitlements signed pair so a previously
/// licensed client can keep working briefly offline. App data layout:
/// <c>{ "Validate": {...}, "Entitlements": {...}, "CachedAtUtc": "ISO-8601", "Fingerprint": "...", "Authentication": "base64 HMAC" }</c>.
/// </summary>
public static class LicenseCache
{
    /// <summary>
    /// Shared by the envelope write in Save, the read in TryLoad and the serialization of the HMAC
    /// payload; changing these options changes the bytes that are hashed, so caches written earlier
    /// would no longer authenticate.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = false,
    };

    /// <summary>
    /// Passes an empty license key, so a matching TryLoad must also be given no key (the overload
    /// without one) for the tag to match.
    /// </summary>
    public static void Save(
        string path,
        SignedResponse validate,
        SignedResponse entitlements,
        string fingerprint) =>
        Save(path, validate, entitlements, "", fingerprint);

    /// <summary>
    /// Stamps the envelope with the current UTC time as CachedAtUtc.
    /// </summary>
    public static void Save(
        string path,
        SignedResponse validate,
        SignedResponse entitlements,
        string licenseKey,
        string fingerprint) =>
        Save(path, validate, entitlements, licenseKey, fingerprint, DateTime.UtcNow);

    /// <summary>
    /// Same as the keyless overload, but takes the cached time explicitly instead of reading the
    /// clock.
    /// </summary>
    internal static void Save(
        string path,
        SignedResponse validate,
        SignedResponse entitlements,
        string fingerprint,
        DateTime cachedAtUtc) =>
        Save(path, validate, entitlements, "", fingerprint, cachedAtUtc);

    /// <summary>
    /// The default replace step moves the temp file onto the destination and overwrites any
    /// existing cache.
    /// </summary>
    internal static void Save(
        string path,
        SignedResponse validate,
        SignedResponse entitlements,
        string licenseKey,
        string fingerprint,
        DateTime cachedAtUtc) =>
        Save(path, validate, entitlements, licenseKey, fingerprint, cachedAtUtc, (tempPath, destinationPath) => File.Move(tempPath, destinationPath, true));

    internal static void Save(
        string path,
        SignedResponse validate,
        SignedResponse entitlements,
        string fingerprint,
        DateTime cachedAtUtc,
        Action<string, string> replace) =>
        Save(path, validate, entitlements, "", fingerprint, cachedAtUtc, replace);

    internal static void Save(
        string path,
        SignedResponse validate,
        SignedResponse entitlements,
        string licenseKey,
        string fingerprint,
        DateTime cachedAtUtc,
        Action<string, string> replace)
    {
        // Directory and file name are split so the temp file can sit beside the target.
        var directory = Path.GetDirectoryName(path);
        var fileName = Path.GetFileName(path);
        // Each call gets its own dot-prefixed, GUID-named file in the target's directory, so
        // FileMode.CreateNew does not collide with another writer and the final move stays within
        // one directory; for example, path "data/license.json" gives "data/.license.json.<32 hex
        // digits>.tmp".
        var tempPath = Path.Combine(directory ?? "", $".{fileName}.{Guid.NewGuid():N}.tmp");

        try
        {
            // A bare file name has an empty directory, so nothing is created and the temp file
            // lands in the current directory.
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var envelope = new LicenseCacheEnvelope
            {
                Validate = validate,
                Entitlements = entitlements,
                Fingerprint = fingerprint,
                CachedAtUtc = cachedAtUtc,
            };
            // The tag is computed before Authentication is set, and the payload type has no
            // Authentication property, so the tag never covers itself.
            envelope.Authentication = Convert.ToBase64String(ComputeAuthentication(
                envelope,
                licenseKey,
                fingerprint));
            // WriteThrough plus Flush(flushToDisk: true) push the bytes to disk before the
            // replace, so a crash before the move leaves the previous cache file as it was.
            using (var stream = new FileStream(
                tempPath,
                FileMode.CreateNew,
                FileAccess.Write,
                FileShare.None,
                bufferSize: 4096,
                FileOptions.WriteThrough))
            {
                JsonSerializer.Serialize(stream, envelope, JsonOptions);
                stream.Flush(flushToDisk: true);
            }

            // Runs after the using block has closed the handle, so the move does not act on a file
            // that is still open.
            replace(tempPath, path);
        }
        catch (Exception ex)
        {
            // Every failure is logged and swallowed; Save never throws, and a failed write only
            // means there is no offline cache.
            Serilog.Log.Warning(ex, "Keygen: could not write license cache to {Path}", path);
        }
        finally
        {
            try
            {
                // After a successful move the temp path no longer exists, and File.Delete does not
                // throw for a missing file, so this cleanup only matters when an earlier step
                // failed.
                File.Delete(tempPath);
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "Keygen: could not remove temporary license cache {Path}", tempPath);
            }
        }
    }

    /// <summary>
    /// Loads the cached pair if it exists, both proofs verify against <paramref name="publicKeyHex"/>
    /// (or the built-in default when null/empty), the fingerprint matches, and the cache is
    /// still within the client-enforced offline grace period. Null means
    /// "re-authenticate". Defends itself against a malformed envelope.
    /// </summary>
    public static CachedResponses? TryLoad(string path, string publicKeyHex, string fingerprint, int expirationDays, string? signedHost = null) =>
        TryLoad(path, "", publicKeyHex, fingerprint, expirationDays, signedHost);

    /// <summary>
    /// The checks run in a fixed order: presence, parse, envelope tag, both signatures,
    /// fingerprint, proof bindings, then freshness. The first one that fails returns null.
    /// </summary>
    public static CachedResponses? TryLoad(string path, string licenseKey, string publicKeyHex, string fingerprint, int expirationDays, string? signedHost = null)
    {
        if (!File.Exists(path))
        {
            return null;
        }

        LicenseCacheEnvelope? envelope;
        try
        {
            // Read or parse errors both count as a missing cache rather than an exception.
            envelope = JsonSerializer.Deserialize<LicenseCacheEnvelope>(File.ReadAllText(path), JsonOptions);
        }
        catch (Exception ex)
        {
            Serilog.Log.Warning(ex, "Keygen: cached license couldn't be loaded, re-authenticating");
            return null;
        }

        // The null-conditional also covers a file whose JSON is the literal null, which
        // deserializes to a null envelope.
        if (envelope?.Validate is null || envelope.Entitlements is null)
        {
            Serilog.Log.Warning("Keygen: cached license is missing a signed proof, re-authenticating");
            return null;
        }

        // The expected tag uses the caller's key and fingerprint, so a cache written with a
        // different key or on another machine fails here, before any signature work.
        var expected = ComputeAuthentication(envelope, licenseKey, fingerprint);
        if (!TryDecode(envelope.Authentication, out var actual) || !CryptographicOperations.FixedTimeEquals(expected, actual))
        {
            Serilog.Log.Warning("Keygen: cached license envelope authentication invalid, re-authenticating");
            return null;
        }

        // Both proofs must verify; a genuine validate response paired with a tampered entitlements
        // response is rejected.
        if (!VerifyProof(envelope.Validate, publicKeyHex, signedHost) || !VerifyProof(envelope.Entitlements, publicKeyHex, signedHost))
        {
            Serilog.Log.Warning("Keygen: cached license signature invalid, re-authenticating");
            return null;
        }

        if (!string.Equals(envelope.Fingerprint, fingerprint, StringComparison.Ordinal))
        {
            Serilog.Log.Warning("Keygen: cached license is for a different machine, re-authenticating");
            return null;
        }

        // The license id comes from the signed validate body, so the binding check compares
        // against data that has already been verified.
        var v = KeygenClient.ParseValidation(envelope.Validate.BodyBytes());
        // For example, a validly signed entitlements response for a different license, or a signed
        // response from another endpoint, fails here.
        if (!HasExpectedProofBindings(envelope.Validate, envelope.Entitlements, v.LicenseId))
        {
            Serilog.Log.Warning("Keygen: cached license proof paths do not match the signed license, re-authenticating");
            return null;
        }

        // Freshness uses the Keygen-signed Date rather than CachedAtUtc, so re-saving an old proof
        // does not extend the grace period; stale caches return null without a log entry.
        if (!IsFresh(envelope.Validate.Date, expirationDays))
        {
            return null;
        }

        Serilog.Log.Debug("Keygen: using verified cached license");
        return new CachedResponses(envelope.Validate.BodyBytes(), envelope.Entitlements.BodyBytes());
    }

    /// <summary>
    /// Liveness probe for proof-bearing non-validation authenticated requests:
    /// verifies the signed response
    /// Ed25519 signature and byte-integrity (digest). Does NOT check the date
    /// window — a recent valid signed response is a sufficient bar for the
    /// heartbeat/release orchestrator. Catches everything → false.
    /// </summary>
    public static bool VerifyProof(SignedResponse proof, string publicKeyHex, string? signedHost = null)
    {
        // Any blank field returns false before decoding, so BodyBytes and the signature check only
        // see fully populated proofs.
        if (proof is null
            || string.IsNullOrWhiteSpace(proof.Method)
            || string.IsNullOrWhiteSpace(proof.RequestPath)
            || string.IsNullOrWhiteSpace(proof.Host)
            || string.IsNullOrWhiteSpace(proof.Date)
            || string.IsNullOrWhiteSpace(proof.Digest)
            || string.IsNullOrWhiteSpace(proof.SignatureHeader)
            || string.IsNullOrWhiteSpace(proof.BodyBase64))
        {
            return false;
        }

        try
        {
            // The first attempt uses the host recorded in the proof, because the host is part of
            // the signed string.
            if (Verify(proof, proof.Host, publicKeyHex))
            {
                return true;
            }

            // The retry uses signedHost only when it is given and differs from the recorded host
            // (ignoring case); otherwise a failed first attempt is final.
            return !string.IsNullOrWhiteSpace(signedHost)
                && !string.Equals(signedHost, proof.Host, StringComparison.OrdinalIgnoreCase)
                && Verify(proof, signedHost, publicKeyHex);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Checks only method and path bindings, not signatures; a body that fails to parse yields
    /// false instead of throwing.
    /// </summary>
    public static bool VerifyProofBindings(SignedResponse validate, SignedResponse entitlements)
    {
        try
        {
            var v = KeygenClient.ParseValidation(validate.BodyBytes());
            return HasExpectedProofBindings(validate, entitlements, v.LicenseId);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// The host is a separate parameter so VerifyProof can retry the same proof with an alternate
    /// host.
    /// </summary>
    private static bool Verify(SignedResponse proof, string host, string publicKeyHex) =>
        KeygenSignature.Verify(
            proof.Method,
            proof.RequestPath,
            host,
            proof.Date,
            proof.Digest,
            proof.SignatureHeader,
            proof.BodyBytes(),
            publicKeyHex);

    /// <summary>
    /// For licence id "abc", validate must be a POST to "/v1/licenses/actions/validate-key" and
    /// entitlements must be a GET to exactly "/v1/licenses/abc/entitlements"; a blank id fails
    /// before the path is built.
    /// </summary>
    private static bool HasExpectedProofBindings(
        SignedResponse validate,
        SignedResponse entitlements,
        string licenseId)
    {
        return string.Equals(validate.Method, "POST", StringComparison.Ordinal)
            && string.Equals(validate.RequestPath, "/v1/licenses/actions/validate-key", StringComparison.Ordinal)
            && !string.IsNullOrWhiteSpace(licenseId)
            && string.Equals(entitlements.Method, "GET", StringComparison.Ordinal)
            && string.Equals(entitlements.RequestPath, "/v1/licenses/" + licenseId + "/entitlements", StringComparison.Ordinal);
    }

    /// <summary>
    /// A negative expirationDays means no age limit, zero means always stale, and a positive value
    /// is the allowed age in days: with 7, a proof signed 2 days ago is fresh and one signed 10
    /// days ago is not.
    /// </summary>
    private static bool IsFresh(string keygenDate, int expirationDays)
    {
        // Keygen's Date header: RFC 1123 "R" format — "Sat, 26 Jan 2019 19:41:40 GMT".
        if (!DateTimeOffset.TryParseExact(keygenDate, "r", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var signedAt))
        {
            return false;
        }

        var now = DateTimeOffset.UtcNow;
        // A signed date more than five minutes ahead of the local clock is rejected; smaller gaps
        // are tolerated as clock skew.
        if (signedAt > now.AddMinutes(5))
        {
            return false;
        }

        if (expirationDays < 0)
        {
            return true;
        }

        // The comparison is strict, so a proof exactly expirationDays old is already stale.
        return expirationDays != 0 && signedAt.AddDays(expirationDays) > now;
    }

    private static byte[] ComputeAuthentication(LicenseCacheEnvelope envelope, string licenseKey, string fingerprint)
    {
        // The NUL separator keeps key/fingerprint pairs apart: key "ab" with fingerprint "c"
        // hashes "ab\0c", while "a" with "bc" hashes "a\0bc".
        byte[] keyMaterial = SHA256.HashData(Encoding.UTF8.GetBytes(licenseKey + "\0" + fingerprint));
        // The payload copies every envelope field except Authentication; its property order, set
        // by the class, fixes the serialized bytes that are tagged.
        var payload = new LicenseCacheAuthenticationPayload
        {
            Fingerprint = envelope.Fingerprint,
            Validate = envelope.Validate,
            Entitlements = envelope.Entitlements,
            CachedAtUtc = envelope.CachedAtUtc,
        };
        // HMAC-SHA256 produces a 32-byte tag, which Save stores as base64 and TryLoad compares in
        // fixed time.
        return HMACSHA256.HashData(keyMaterial, JsonSerializer.SerializeToUtf8Bytes(payload, JsonOptions));
    }

    private static bool TryDecode(string encoded, out byte[] value)
    {
        try
        {
            // Only FormatException is mapped to false; a malformed tag then fails the comparison
            // instead of throwing.
            value = Convert.FromBase64String(encoded);
            return true;
        }
        catch (FormatException)
        {
            value = [];
            return false;
        }
    }
}

/// <summary>The verified response bodies from the offline cache.</summary>
public sealed record CachedResponses(byte[] ValidateBody, byte[] EntitlementsBody);

/// <summary>Permissive persisted JSON shape. Property names are stable: "Validate", "Entitlements", "CachedAtUtc", "Fingerprint", "Authentication".</summary>
internal sealed class LicenseCacheEnvelope
{
    /// <summary>
    /// Nullable, so a missing property deserializes to null and is caught by TryLoad's presence
    /// check.
    /// </summary>
    public SignedResponse? Validate { get; set; }
    public SignedResponse? Entitlements { get; set; }
    /// <summary>
    /// Written by Save and covered by the tag, but TryLoad judges age from the signed Date instead.
    /// </summary>
    public DateTime CachedAtUtc { get; set; }
    public string Fingerprint { get; set; } = "";
    public string Authentication { get; set; } = "";
}

/// <summary>Canonical authenticated payload. The HMAC key is SHA-256(licenseKey + "\0" + fingerprint).</summary>
internal sealed class LicenseCacheAuthenticationPayload
{
    /// <summary>
    /// Mirrors the envelope without Authentication, so the tag covers exactly these four values.
    /// </summary>
    public SignedResponse? Validate { get; set; }
    public SignedResponse? Entitlements { get; set; }
    public DateTime CachedAtUtc { get; set; }
    public string Fingerprint { get; set; } = "";
}
