using Dunet;

namespace Acars.Services;

/// <summary>
/// Represents the outcome of an export operation, discriminated by whether
/// retrying the same request could resolve the failure.
/// </summary>
[Union]
public abstract partial record ExportResult
{
    /// <summary>The export succeeded.</summary>
    public sealed partial record Success;

    /// <summary>
    /// The export failed with an error that is likely to succeed if retried
    /// unchanged. <paramref name="StatusCode"/> is the status code reported
    /// for the failure.
    /// </summary>
    public sealed partial record TransientFailure(string Message, int StatusCode);

    /// <summary>
    /// The export failed with an error that retrying the same request will
    /// not resolve.
    /// </summary>
    public sealed partial record PermanentFailure(string Message, int StatusCode);
}
