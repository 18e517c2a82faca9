/*
 * Immutable record whose fields must all be set at initialization; BodyBytes decodes BodyBase64 on
 * each call and throws FormatException when it is not valid Base64.
 */
namespace Acars.Licensing.Keygen;

public sealed record SignedResponse
{
    public required string Method { get; init; }
    public required string RequestPath { get; init; }
    public required string Host { get; init; }
    public required string Date { get; init; }
    public required string Digest { get; init; }
    public required string SignatureHeader { get; init; }
    public required string BodyBase64 { get; init; }

    public byte[] BodyBytes() => Convert.FromBase64String(BodyBase64);
}
