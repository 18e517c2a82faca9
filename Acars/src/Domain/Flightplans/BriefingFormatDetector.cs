using System.Net.Http.Headers;
using Serilog;

namespace Acars.Domain.Flightplans;

/// <summary>
/// Decides whether a briefing response body is JSON or XML. The body is
/// sniffed first; the Content-Type is only used when the body is ambiguous.
/// </summary>
public static class BriefingFormatDetector
{
    /// <summary>
    /// Peeks at the leading non-whitespace byte of <paramref name="body"/>
    /// (assumed seekable; does not consume any bytes) and returns the
    /// detected format. Falls back to mapping <paramref name="contentType"/>
    /// when the body itself is ambiguous (empty, whitespace-only, or
    /// starting with neither <c>{</c>, <c>[</c>, nor <c>&lt;</c>).
    /// </summary>
    public static BriefingFormat DetectFormat(MediaTypeHeaderValue? contentType, Stream body)
    {
        ArgumentNullException.ThrowIfNull(body);

        var header = contentType?.MediaType ?? "<missing>";
        var sniffed = SniffFirstNonWhitespaceByte(body);
        var headerStated = ClassifyMediaType(contentType?.MediaType);

        // Body starts with `<`, `[`, or `{` — that's authoritative regardless
        // of whether the header happened to agree.
        if (sniffed != BriefingFormat.Unknown)
        {
            // A disagreement is only logged; the body still wins, and a missing or unrecognised
            // header never triggers the warning.
            if (headerStated != BriefingFormat.Unknown && headerStated != sniffed)
            {
                Log.Warning(
                    "garmeVex briefing Content-Type ({ContentType}) disagrees with body ({Sniffed}); trusting the body's first byte",
                    header, sniffed);
            }
            else
            {
                Log.Information(
                    "garmeVex briefing payload detected as {Format} (Content-Type: {ContentType})",
                    sniffed, header);
            }

            return sniffed;
        }

        // Body's ambiguous; lean on Content-Type if it tells us something.
        Log.Information(
            "garmeVex briefing payload detected as {Format} via Content-Type header ({ContentType}); body first byte was inconclusive",
            headerStated, header);
        // When both the sniff and the header are inconclusive this returns Unknown, so callers
        // must handle that value.
        return headerStated;
    }

    /// <summary>
    /// Maps a <see cref="MediaTypeHeaderValue.MediaType"/> token to a
    /// <see cref="BriefingFormat"/>. Returns <see cref="BriefingFormat.Unknown"/>
    /// when the type can't be classified.
    /// </summary>
    private static BriefingFormat ClassifyMediaType(string? mediaType)
    {
        if (string.IsNullOrWhiteSpace(mediaType))
            return BriefingFormat.Unknown;

        // Substring matching lets suffixed types such as "application/problem+json" or "text/xml"
        // classify too; "json" is checked before "xml".
        if (mediaType.Contains("json", StringComparison.OrdinalIgnoreCase))
            return BriefingFormat.Json;

        if (mediaType.Contains("xml", StringComparison.OrdinalIgnoreCase))
            return BriefingFormat.Xml;

        return BriefingFormat.Unknown;
    }

    /// <summary>
    /// Peeks the first non-whitespace byte of a seekable stream without
    /// consuming any bytes. Returns <see cref="BriefingFormat.Unknown"/> if
    /// the stream is empty or whitespace-only.
    /// </summary>
    private static BriefingFormat SniffFirstNonWhitespaceByte(Stream body)
    {
        // A non-seekable stream cannot be rewound after peeking, so it is treated as inconclusive
        // and detection falls back to the Content-Type header.
        if (!body.CanSeek)
            return BriefingFormat.Unknown;

        var savedPosition = body.Position;
        try
        {
            int b;
            // Only ASCII space, tab, CR and LF are skipped, so a leading byte-order mark makes the
            // body inconclusive.
            while ((b = body.ReadByte()) != -1 && IsAsciiWhitespace((byte)b))
            {
                // skip; keep reading
            }

            return b switch
            {
                -1 => BriefingFormat.Unknown,
                (byte)'{' or (byte)'[' => BriefingFormat.Json,
                (byte)'<' => BriefingFormat.Xml,
                _ => BriefingFormat.Unknown,
            };
        }
        finally
        {
            // The position is restored even if reading throws, so the caller's parser still sees
            // the whole body from its original offset.
            body.Position = savedPosition;
        }
    }

    private static bool IsAsciiWhitespace(byte b) =>
        b is (byte)' ' or (byte)'\t' or (byte)'\r' or (byte)'\n';
}
