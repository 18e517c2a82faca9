using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Verifies the Keygen ed25519-signed HTTP response proof. Keygen signs each response
/// with its Ed25519 key; this proves the answer came from Keygen and wasn't tampered
/// with. The signing format is deterministic by construction: the digest is over the
/// raw body bytes, and Keygen signs an exact fixed set of headers in a fixed order.
/// </summary>
public static class KeygenSignature
{
    public const string DefaultPublicKeyHex = "830a869cbc29846c6018f5b54bf95401e435ff3f683707b0dd851debee7df088";

    /// <summary>
    /// Each part must be key="value" with letters-only keys; values cannot contain a double quote.
    /// </summary>
    private static readonly Regex SignatureHeaderPartPattern = new(
        "(?<key>[A-Za-z]+)=\"(?<value>[^\"]*)\"",
        RegexOptions.Compiled);

    /// <summary>
    /// Parses a signature header of the form <c>key="value", key="value", …</c> into its
    /// algorithm, signature and header list. Returns null unless the header is well formed,
    /// has no duplicate keys and lists exactly "(request-target) host date digest".
    /// </summary>
    public static (string, string, string[])? ParseSignatureHeader(string headerValue)
    {
        if (string.IsNullOrWhiteSpace(headerValue))
        {
            return null;
        }

        try
        {
            var matches = SignatureHeaderPartPattern.Matches(headerValue);
            // Rejoining the matches with ", " and comparing to the input rejects any stray text,
            // extra spaces or unmatched parts; e.g. 'a="1",b="2"' fails because the separator
            // lacks the space.
            if (!string.Equals(string.Join(", ", matches.Select(match => match.Value)), headerValue, StringComparison.Ordinal))
            {
                return null;
            }

            // Keys compare case-insensitively, so "Algorithm" and "algorithm" count as a
            // duplicate.
            var parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match match in matches)
            {
                if (!parts.TryAdd(match.Groups["key"].Value, match.Groups["value"].Value))
                {
                    return null;
                }
            }

            if (!parts.TryGetValue("algorithm", out var algorithm) || string.IsNullOrEmpty(algorithm))
            {
                return null;
            }

            if (!parts.TryGetValue("signature", out var signature) || string.IsNullOrEmpty(signature))
            {
                return null;
            }

            if (!parts.TryGetValue("headers", out var headersValue) || string.IsNullOrEmpty(headersValue))
            {
                return null;
            }

            var headers = headersValue.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Requiring this exact list and order means the signing string always covers the
            // request line, host, date and digest; a header that signs fewer fields is refused.
            ReadOnlySpan<string> expectedHeaders = ["(request-target)", "host", "date", "digest"];
            if (!((ReadOnlySpan<string>)headers).SequenceEqual(expectedHeaders))
            {
                return null;
            }

            return (algorithm, signature, headers);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Checks the body digest, then the Ed25519 signature over the signing string, against
    /// <paramref name="publicKeyHex"/> (or <see cref="DefaultPublicKeyHex"/> when null/empty).
    /// Catches everything → false.
    /// </summary>
    public static bool Verify(
        string method,
        string requestPath,
        string host,
        string keygenDate,
        string keygenDigest,
        string signatureHeaderValue,
        byte[] responseBody,
        string? publicKeyHex = null)
    {
        try
        {
            // The digest is checked before the signature because the signed string covers only the
            // digest header, not the body; this ties the body bytes to what was signed.
            var digest = "sha-256=" + Convert.ToBase64String(SHA256.HashData(responseBody));
            if (!string.Equals(digest, keygenDigest, StringComparison.Ordinal))
            {
                return false;
            }

            var parsed = ParseSignatureHeader(signatureHeaderValue);
            if (!parsed.HasValue)
            {
                return false;
            }

            var (algorithm, signature, headers) = parsed.Value;
            // Ordinal comparison, so "Ed25519" in another case is rejected.
            if (!string.Equals(algorithm, "ed25519", StringComparison.Ordinal))
            {
                return false;
            }

            var signingString = BuildSigningString(method, requestPath, host, keygenDate, keygenDigest, headers);
            if (signingString is null)
            {
                return false;
            }

            // FromHexString or FromBase64String throw on malformed input; the outer catch turns
            // that into false.
            byte[] publicKey = Convert.FromHexString(string.IsNullOrEmpty(publicKeyHex) ? DefaultPublicKeyHex : publicKeyHex);
            byte[] signatureBytes = Convert.FromBase64String(signature);
            // Ed25519 public keys are 32 bytes and signatures 64; other lengths are rejected
            // before the signer sees them.
            if (publicKey.Length != 32 || signatureBytes.Length != 64)
            {
                return false;
            }

            var verifier = new Ed25519Signer();
            verifier.Init(false, new Ed25519PublicKeyParameters(publicKey, 0));
            byte[] message = Encoding.UTF8.GetBytes(signingString);
            verifier.BlockUpdate(message, 0, message.Length);
            return verifier.VerifySignature(signatureBytes);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Builds the deterministic signing string — the headers named in
    /// headers="…" joined with "\n" in the order listed, each as "key: value".
    /// Header names: "(request-target)", "host", "date", "digest" only. Returns
    /// null for an unknown name.
    /// </summary>
    private static string? BuildSigningString(
        string method,
        string requestPath,
        string host,
        string keygenDate,
        string keygenDigest,
        string[] headers)
    {
        var parts = new System.Collections.Generic.List<string>(headers.Length);
        foreach (var name in headers)
        {
            var line = name switch
            {
                "(request-target)" => "(request-target): " + method.ToLowerInvariant() + " " + requestPath,
                "host" => "host: " + host,
                "date" => "date: " + keygenDate,
                "digest" => "digest: " + keygenDigest,
                _ => null,
            };
            if (line is null)
            {
                return null;
            }

            parts.Add(line);
        }

        // Joined with "\n" and no trailing newline; an extra newline would change the signed
        // bytes.
        return string.Join("\n", parts);
    }
}
