namespace Acars.Models.Client;
using global::System;
using global::System.CodeDom.Compiler;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Diagnostics.Contracts;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;

/// <summary>
/// Provides utility methods for the related <see cref="PrecipitationQualifier" /> enum.
/// </summary>
[GeneratedCode(
    tool: "NetEscapades.EnumGenerators",
    version: "1.0.0-beta09")]
public static class PrecipitationQualifierExtensions
{
    /// <summary>
    /// Retrieves the length of the longest name in this enum
    /// </summary>
    public const int Length = 8;
    /// <summary>
    /// Returns the string representation of the current value.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns>
    /// The report code of the enum value.
    /// If the value is not defined, returns the number formatted as a string.
    ///</returns>
    [Pure]
    public static string ToStringFast(this PrecipitationQualifier value) => 
        value switch
        {
            PrecipitationQualifier.None => "",
            PrecipitationQualifier.Patchy => "BC",
            PrecipitationQualifier.Blowing => "BL",
            PrecipitationQualifier.Shallow => "MI",
            PrecipitationQualifier.Freezing => "FZ",
            PrecipitationQualifier.Partial => "PR",
            PrecipitationQualifier.Showers => "SH",
            PrecipitationQualifier.Thunderstorm => "TS",
            _ => value.ToString(),
        };
    /// <summary>
    /// Returns a value indicating whether the current value has a set flag.
    /// </summary>
    /// <remarks>Will return true for flag values of 0</remarks>
    /// <param name="value">The enum value.</param>
    /// <param name="flag">The flag to check.</param>
    /// <returns>
    /// True if the flag is set, otherwise false.
    /// </returns>
    [Pure]
    public static bool HasFlagFast(this PrecipitationQualifier value, PrecipitationQualifier flag) => flag == default || (value & flag) == flag;
    
    /// <summary>
    /// Determines whether the specified value is defined.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns><c>true</c> if the value is defined; otherwise <c>false</c>.</returns>
    [Pure]
    public static bool IsDefined(PrecipitationQualifier value)
    {
        return value switch
        {
            PrecipitationQualifier.None => true,
            PrecipitationQualifier.Patchy => true,
            PrecipitationQualifier.Blowing => true,
            PrecipitationQualifier.Shallow => true,
            PrecipitationQualifier.Freezing => true,
            PrecipitationQualifier.Partial => true,
            PrecipitationQualifier.Showers => true,
            PrecipitationQualifier.Thunderstorm => true,
            _ => false,
        };
    }

    /// <summary>
    /// Determines whether a constant with the specified name exists in the enumeration.
    /// </summary>
    /// <param name="name">A string containing the name of a constant in the enumeration.</param>
    /// <returns><c>true</c> if a constant in <see cref="PrecipitationQualifier" /> has the specified name; otherwise <c>false</c>.</returns>
    [Pure]
    public static bool IsDefined(string name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Determines whether a constant with the specified name exists in the PrecipitationQualifier enum. Allows the report codes to match.
    /// </summary>
    /// <param name="name">A string containing the name of a constant in the enumeration.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c>, attempts to match the report codes of the enum fields,
    /// in addition to the values named in the enum type.</param>
    /// <returns><c>true</c> if a constant in <see cref="PrecipitationQualifier" /> has the specified name; the name matches a report code;
    /// otherwise <c>false</c>.</returns>
    [Pure]
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        var isDefined = false;
        if (allowMatchingMetadataAttribute)
        {
            isDefined = name switch
            {
                "" => true,
                "BC" => true,
                "BL" => true,
                "MI" => true,
                "FZ" => true,
                "PR" => true,
                "SH" => true,
                "TS" => true,
                _ => false,
            };
        }


        if (isDefined)
        {
            return true;
        }

        return name switch
        {
            nameof(PrecipitationQualifier.None) => true,
            nameof(PrecipitationQualifier.Patchy) => true,
            nameof(PrecipitationQualifier.Blowing) => true,
            nameof(PrecipitationQualifier.Shallow) => true,
            nameof(PrecipitationQualifier.Freezing) => true,
            nameof(PrecipitationQualifier.Partial) => true,
            nameof(PrecipitationQualifier.Showers) => true,
            nameof(PrecipitationQualifier.Thunderstorm) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Determines whether a constant with the specified name exists in the enumeration.
    /// </summary>
    /// <param name="name">A span containing the name of a constant in the enumeration.</param>
    /// <returns><c>true</c> if a constant in <see cref="PrecipitationQualifier" /> has the specified name; otherwise <c>false</c>.</returns>
    [Pure]
    public static bool IsDefined(in ReadOnlySpan<char> name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Determines whether a constant with the specified name exists in the PrecipitationQualifier enum. Allows the report codes to match.
    /// </summary>
    /// <param name="name">A span containing the name of a constant in the enumeration.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c>, attempts to match the report codes of the enum fields,
    /// in addition to the values named in the enum type.</param>
    /// <returns><c>true</c> if a constant in <see cref="PrecipitationQualifier" /> has the specified name; the name matches a report code;
    /// otherwise <c>false</c>.</returns>
    [Pure]
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var isDefined = false;
        if (allowMatchingMetadataAttribute)
        {
            isDefined =
                name switch
                {
                    var _ when name.SequenceEqual("".AsSpan()) => true,
                    var _ when name.SequenceEqual("BC".AsSpan()) => true,
                    var _ when name.SequenceEqual("BL".AsSpan()) => true,
                    var _ when name.SequenceEqual("MI".AsSpan()) => true,
                    var _ when name.SequenceEqual("FZ".AsSpan()) => true,
                    var _ when name.SequenceEqual("PR".AsSpan()) => true,
                    var _ when name.SequenceEqual("SH".AsSpan()) => true,
                    var _ when name.SequenceEqual("TS".AsSpan()) => true,
                    _ => false,
                };
        }

        if (isDefined)
        {
            return true;
        }

        return
            name switch
            {
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.None).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Patchy).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Blowing).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Shallow).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Freezing).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Partial).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Showers).AsSpan()) => true,
                var _ when name.SequenceEqual(nameof(PrecipitationQualifier.Thunderstorm).AsSpan()) => true,
                _ => false,
            };
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// </summary>
    /// <returns>Unless ignoreCase is true (which it isn't in this overload), the method does not ignore any case in name. Also, there isn't any leading or trailing white space because the name does not include space characters.</returns>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <exception cref="ArgumentException">name is null</exception>
    /// <exception cref="ArgumentException">name is either an empty string ("") or only contains white space.</exception>
    [Pure]
    public static PrecipitationQualifier Parse([NotNullWhen(true)] string? name)
    {
        if (!TryParse(name, out PrecipitationQualifier result, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }
        return result;
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// </summary>
    /// <returns>When ignoreCase is true, the method ignores original case in name. Also when ignoreCase is true, there isn't any leading or trailing white space because name does not contain space characters.</returns>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <exception cref="ArgumentException">name is null</exception>
    /// <exception cref="ArgumentException">name is either an empty string ("") or only contains white space.</exception>
    /// <exception cref="ArgumentException">name is a string that does not contain a value.</exception>
    [Pure]
    public static PrecipitationQualifier Parse([NotNullWhen(true)] string? name, bool ignoreCase)
    {
        if (!TryParse(name, out PrecipitationQualifier result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }
        return result;
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// </summary>
    /// <returns>When ignoreCase is true, the method ignores original case in name. Also when ignoreCase is true, there isn't any leading or trailing white space because name does not contain space characters.</returns>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <param name="allowMatchingMetadataAttribute">Attempt to match the report codes of the enum fields, in addition to the values named in the enum type.</param>
    /// <exception cref="ArgumentException">name is null</exception>
    /// <exception cref="ArgumentException">name is either an empty string ("") or only contains white space.</exception>
    /// <exception cref="ArgumentException">name is a string that does not contain a value.</exception>
    [Pure]
    public static PrecipitationQualifier Parse([NotNullWhen(true)] string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out PrecipitationQualifier result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }
        return result;
    }

    [DoesNotReturn]
    private static PrecipitationQualifier ThrowValueNotFound(string? name) => throw new ArgumentException("Requested value '" + name + "' was not found.");

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">One of the enumeration values.</param>
    /// <returns>
    ///  <c>true</c> if the <paramref name="name"/> parameter is successfully parsed; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool TryParse([NotNullWhen(true)] string? name, out PrecipitationQualifier value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">One of the enumeration values.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <returns>
    ///  <c>true</c> if the <paramref name="name"/> parameter is successfully parsed; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool TryParse([NotNullWhen(true)] string? name, out PrecipitationQualifier value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">One of the enumeration values.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c>, attempts to match the report codes of the enum fields,
    /// in addition to the values named in the enum type.</param>
    /// <returns>
    ///  <c>true</c> if the <paramref name="name"/> parameter is successfully parsed; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool TryParse([NotNullWhen(true)] string? name, out PrecipitationQualifier value, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => ignoreCase ?
            TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute) :
            TryParseWithCase(name, out value, allowMatchingMetadataAttribute);

    private static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out PrecipitationQualifier value, bool allowMatchingMetadataAttribute)
    {
        if (name is null)
        {
            value = default;
            return false;
        }

        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "":
                    value = PrecipitationQualifier.None;
                    return true;
                case var _ when name!.Equals("BC", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Patchy;
                    return true;
                case var _ when name!.Equals("BL", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Blowing;
                    return true;
                case var _ when name!.Equals("MI", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Shallow;
                    return true;
                case var _ when name!.Equals("FZ", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Freezing;
                    return true;
                case var _ when name!.Equals("PR", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Partial;
                    return true;
                case var _ when name!.Equals("SH", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Showers;
                    return true;
                case var _ when name!.Equals("TS", global::System.StringComparison.OrdinalIgnoreCase):
                    value = PrecipitationQualifier.Thunderstorm;
                    return true;

            }
        }

        switch (name)
        {
            case var _ when name!.Equals(nameof(PrecipitationQualifier.None), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.None;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Patchy), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Patchy;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Blowing), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Blowing;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Shallow), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Shallow;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Freezing), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Freezing;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Partial), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Partial;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Showers), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Showers;
                return true;
            case var _ when name!.Equals(nameof(PrecipitationQualifier.Thunderstorm), global::System.StringComparison.OrdinalIgnoreCase):
                value = PrecipitationQualifier.Thunderstorm;
                return true;
            default:
            {
                if (int.TryParse(name, out var number))
                {
                    value = (PrecipitationQualifier)number;
                    return true;
                }
                break;
            }
        }

        value = default;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)] string? name, out PrecipitationQualifier value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "":
                    value = PrecipitationQualifier.None;
                    return true;
                case "BC":
                    value = PrecipitationQualifier.Patchy;
                    return true;
                case "BL":
                    value = PrecipitationQualifier.Blowing;
                    return true;
                case "MI":
                    value = PrecipitationQualifier.Shallow;
                    return true;
                case "FZ":
                    value = PrecipitationQualifier.Freezing;
                    return true;
                case "PR":
                    value = PrecipitationQualifier.Partial;
                    return true;
                case "SH":
                    value = PrecipitationQualifier.Showers;
                    return true;
                case "TS":
                    value = PrecipitationQualifier.Thunderstorm;
                    return true;

            }
        }

        switch (name)
        {
            case "None":
                value = PrecipitationQualifier.None;
                return true;
            case "Patchy":
                value = PrecipitationQualifier.Patchy;
                return true;
            case "Blowing":
                value = PrecipitationQualifier.Blowing;
                return true;
            case "Shallow":
                value = PrecipitationQualifier.Shallow;
                return true;
            case "Freezing":
                value = PrecipitationQualifier.Freezing;
                return true;
            case "Partial":
                value = PrecipitationQualifier.Partial;
                return true;
            case "Showers":
                value = PrecipitationQualifier.Showers;
                return true;
            case "Thunderstorm":
                value = PrecipitationQualifier.Thunderstorm;
                return true;
            default:
            {
                if (int.TryParse(name, out var number))
                {
                    value = (PrecipitationQualifier)number;
                    return true;
                }
                break;
            }
        }

        value = default;
        return false;
    }
    
    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// </summary>
    /// <returns>Unless ignoreCase is true (which it isn't in this overload), the method does not ignore any case in name. Also, there isn't any leading or trailing white space because the name does not include space characters.</returns>
    /// <param name="name">A ReadOnlySpan containing the name or value to convert.</param>
    /// <exception cref="ArgumentException">name is either an empty string ("") or only contains white space.</exception>
    /// <exception cref="ArgumentException">name is a string that does not contain a value.</exception>
    [Pure]
    public static PrecipitationQualifier Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out PrecipitationQualifier result, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return result;
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// </summary>
    /// <returns>When ignoreCase is true, the method ignores original case in name. Also when ignoreCase is true, there isn't any leading or trailing white space because name does not contain space characters.</returns>
    /// <param name="name">A ReadOnlySpan containing the name or value to convert.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <exception cref="ArgumentException">name is either an empty string ("") or only contains white space.</exception>
    /// <exception cref="ArgumentException">name is a string that does not contain a value.</exception>
    [Pure]
    public static PrecipitationQualifier Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out PrecipitationQualifier result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return result;
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// </summary>
    /// <returns>When ignoreCase is true, the method ignores original case in name. Also when ignoreCase is true, there isn't any leading or trailing white space because name does not contain space characters.</returns>
    /// <param name="name">A ReadOnlySpan containing the name or value to convert.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <param name="allowMatchingMetadataAttribute">Attempt to match the report codes of the enum fields, in addition to the values named in the enum type.</param>
    /// <exception cref="ArgumentException">name is either an empty string ("") or only contains white space.</exception>
    /// <exception cref="ArgumentException">name is a string that does not contain a value.</exception>
    [Pure]
    public static PrecipitationQualifier Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out PrecipitationQualifier result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return result;
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    /// <param name="name">A ReadOnlySpan containing the name or value to convert.</param>
    /// <param name="value">One of the enumeration values.</param>
    /// <returns>
    ///  <c>true</c> if the <paramref name="name"/> parameter is successfully parsed; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out PrecipitationQualifier value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    /// <param name="name">A ReadOnlySpan containing the name or value to convert.</param>
    /// <param name="value">One of the enumeration values.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <returns>
    ///  <c>true</c> if the <paramref name="name"/> parameter is successfully parsed; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out PrecipitationQualifier value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    /// <param name="name">A ReadOnlySpan containing the name or value to convert.</param>
    /// <param name="result">One of the enumeration values.</param>
    /// <param name="ignoreCase">true if name is case-insensitive; false if case-sensitive.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c>, attempts to match the report codes of the enum fields,
    /// in addition to the values named in the enum type.</param>
    /// <returns>
    ///  <c>true</c> if the <paramref name="name"/> parameter is successfully parsed; otherwise <c>false</c>.
    /// </returns>
    [Pure]
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out PrecipitationQualifier result, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => ignoreCase ?
            TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute) :
            TryParseWithCase(name, out result, allowMatchingMetadataAttribute);

    private static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out PrecipitationQualifier result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.None;
                return true;
            }
            if (name.Equals("BC".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Patchy;
                return true;
            }
            if (name.Equals("BL".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Blowing;
                return true;
            }
            if (name.Equals("MI".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Shallow;
                return true;
            }
            if (name.Equals("FZ".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Freezing;
                return true;
            }
            if (name.Equals("PR".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Partial;
                return true;
            }
            if (name.Equals("SH".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Showers;
                return true;
            }
            if (name.Equals("TS".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
            {
                result = PrecipitationQualifier.Thunderstorm;
                return true;
            }
        }
        
        if (name.Equals(nameof(PrecipitationQualifier.None).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.None;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Patchy).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Patchy;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Blowing).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Blowing;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Shallow).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Shallow;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Freezing).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Freezing;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Partial).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Partial;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Showers).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Showers;
            return true;
        }
        else if (name.Equals(nameof(PrecipitationQualifier.Thunderstorm).AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = PrecipitationQualifier.Thunderstorm;
            return true;
        }
        else
        {
            if (int.TryParse(name, out var number))
            {
                result = (PrecipitationQualifier)number;
                return true;
            }
        }

        result = default;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out PrecipitationQualifier result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.SequenceEqual("".AsSpan()))
            {
                result = PrecipitationQualifier.None;
                return true;
            }
            if (name.SequenceEqual("BC".AsSpan()))
            {
                result = PrecipitationQualifier.Patchy;
                return true;
            }
            if (name.SequenceEqual("BL".AsSpan()))
            {
                result = PrecipitationQualifier.Blowing;
                return true;
            }
            if (name.SequenceEqual("MI".AsSpan()))
            {
                result = PrecipitationQualifier.Shallow;
                return true;
            }
            if (name.SequenceEqual("FZ".AsSpan()))
            {
                result = PrecipitationQualifier.Freezing;
                return true;
            }
            if (name.SequenceEqual("PR".AsSpan()))
            {
                result = PrecipitationQualifier.Partial;
                return true;
            }
            if (name.SequenceEqual("SH".AsSpan()))
            {
                result = PrecipitationQualifier.Showers;
                return true;
            }
            if (name.SequenceEqual("TS".AsSpan()))
            {
                result = PrecipitationQualifier.Thunderstorm;
                return true;
            }
        }
        
        if (name.SequenceEqual(nameof(PrecipitationQualifier.None).AsSpan()))
        {
            result = PrecipitationQualifier.None;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Patchy).AsSpan()))
        {
            result = PrecipitationQualifier.Patchy;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Blowing).AsSpan()))
        {
            result = PrecipitationQualifier.Blowing;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Shallow).AsSpan()))
        {
            result = PrecipitationQualifier.Shallow;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Freezing).AsSpan()))
        {
            result = PrecipitationQualifier.Freezing;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Partial).AsSpan()))
        {
            result = PrecipitationQualifier.Partial;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Showers).AsSpan()))
        {
            result = PrecipitationQualifier.Showers;
            return true;
        }
        else if (name.SequenceEqual(nameof(PrecipitationQualifier.Thunderstorm).AsSpan()))
        {
            result = PrecipitationQualifier.Thunderstorm;
            return true;
        }
        else
        {
            if (int.TryParse(name, out var number))
            {
                result = (PrecipitationQualifier)number;
                return true;
            }
        }

        result = default;
        return false;
    }

    /// <summary>
    /// Retrieves an array of the values of the constants in a specified enumeration.
    /// </summary>
    /// <returns>An array that contains the values in an enumeration.</returns>
    [Pure]
    public static PrecipitationQualifier[] GetValues() => new PrecipitationQualifier[]
    {
        PrecipitationQualifier.None,
        PrecipitationQualifier.Patchy,
        PrecipitationQualifier.Blowing,
        PrecipitationQualifier.Shallow,
        PrecipitationQualifier.Freezing,
        PrecipitationQualifier.Partial,
        PrecipitationQualifier.Showers,
        PrecipitationQualifier.Thunderstorm,
    };

    /// <summary>
    /// Retrieves an array of the names of the constants.
    /// </summary>
    /// <returns>A string array of member names in this enumeration</returns>
    [Pure]
    public static string[] GetNames() => new string[]
    {
        nameof(PrecipitationQualifier.None),
        nameof(PrecipitationQualifier.Patchy),
        nameof(PrecipitationQualifier.Blowing),
        nameof(PrecipitationQualifier.Shallow),
        nameof(PrecipitationQualifier.Freezing),
        nameof(PrecipitationQualifier.Partial),
        nameof(PrecipitationQualifier.Showers),
        nameof(PrecipitationQualifier.Thunderstorm),
    };
}
