/*
 * Holds exactly one of four cases: a configuration value of type T, an invalid API key, a client
 * version that is too old, or a Refit validation error. The OneOf base records which case is set,
 * and callers branch with Match or Switch or cast explicitly.
 */
using Acars.ApiClient.Errors;
using OneOf;
using Refit;

namespace Acars.ApiClient;

[GenerateOneOf]
public class ConfigurationOrError<T> :
    OneOfBase<T, InvalidApiKey, VersionTooOldException, ValidationApiException>
{
    public ConfigurationOrError(OneOf<T, InvalidApiKey, VersionTooOldException, ValidationApiException> value) : base(
        value)
    {
    }

    /// <summary>
    /// These implicit conversions let a method return a T or any of the three errors directly as
    /// this type.
    /// </summary>
    public static implicit operator ConfigurationOrError<T>(T b) =>
        new ConfigurationOrError<T>((OneOf<T, InvalidApiKey, VersionTooOldException, ValidationApiException>)b);

    public static implicit operator ConfigurationOrError<T>(InvalidApiKey b) =>
        new ConfigurationOrError<T>((OneOf<T, InvalidApiKey, VersionTooOldException, ValidationApiException>)b);

    public static implicit operator ConfigurationOrError<T>(VersionTooOldException b) =>
        new ConfigurationOrError<T>((OneOf<T, InvalidApiKey, VersionTooOldException, ValidationApiException>)b);

    public static implicit operator ConfigurationOrError<T>(ValidationApiException b) =>
        new ConfigurationOrError<T>((OneOf<T, InvalidApiKey, VersionTooOldException, ValidationApiException>)b);

    /// <summary>
    /// AsT0 through AsT3 throw InvalidOperationException when a different case is held, so only
    /// cast after checking the case.
    /// </summary>
    public static explicit operator T(ConfigurationOrError<T> b) => b.AsT0;

    public static explicit operator InvalidApiKey(ConfigurationOrError<T> b) =>
        b.AsT1;

    public static explicit operator VersionTooOldException(ConfigurationOrError<T> b) =>
        b.AsT2;

    public static explicit operator ValidationApiException(ConfigurationOrError<T> b) =>
        b.AsT3;
}
