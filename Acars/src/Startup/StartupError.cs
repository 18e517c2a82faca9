using NetEscapades.EnumGenerators;

namespace Acars.Startup;

/// <summary>
/// Describes a non-fatal failure in the startup pipeline.
/// Each step returns this within <c>OperationResult&lt;StartupError&gt;.Fail</c>.
/// </summary>
/// <param name="Kind">Category of failure.</param>
/// <param name="Phase">The startup phase in which this error occurred.</param>
/// <param name="Message">Human-readable summary shown in the startup screen.</param>
/// <param name="Exception">Cause, if available (nullable).</param>
/// <param name="Recovery">User-action hint displayed alongside the error.</param>
/// <param name="ProfileName">The name of the profile being started, if known.</param>
public record StartupError(
    StartupErrorKind Kind,
    StartupPhase Phase,
    string Message,
    Exception? Exception,
    StartupRecovery Recovery,
    string? ProfileName = null)
{
    public StartupError(StartupErrorKind Kind, StartupPhase Phase, string Message, StartupRecovery RecoveryAction)
        : this(Kind, Phase, Message, null, RecoveryAction) { }
}

/// <summary>
/// Broad classification so the UI can render appropriate recovery actions.
/// </summary>
[EnumExtensions]
public enum StartupErrorKind
{
    /// <summary>The VA ACARS server is unreachable or returned a non-auth error.</summary>
    NetworkError,

    /// <summary>Authentication failed — most likely a wrong API key.</summary>
    AuthError,

    /// <summary>The server returned an error.</summary>
    ServerError,

    /// <summary>Configuration failure, cancellation or unexpected error during startup.</summary>
    ConfigError,

    /// <summary>No profile has been selected or saved.</summary>
    NoProfile
}
