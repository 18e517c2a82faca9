namespace Acars.Models.Client;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class LogTypeExtensions
{
    /// <summary>
    /// The number of values in this enum
    /// </summary>
    public const int Length = 5;

    /// <summary>
    /// Converts to a string without using reflection. This is similar to <see cref="System.Enum.ToString()"/>
    /// but returns the attribute provided name if there is one, otherwise falls back to the compiled string
    /// of the enum name. 
    /// </summary>
    public static string ToStringFast(this LogType value)
    {
        return value switch
        {
            LogType.Info => nameof(LogType.Info),
            LogType.Error => nameof(LogType.Error),
            LogType.Event => nameof(LogType.Event),
            LogType.RuleViolation => "Rule Violation",
            LogType.PhaseChange => "Phase Change",
            _ => value.ToString(),
        };
    }
    /// <summary>
    /// Determines whether a value exists in this enum. This is similar to <see cref="System.Enum.IsDefined(System.Type,System.Object)"/> 
    /// but does not require boxing.
    /// </summary>
    public static bool IsDefined(LogType value)
    {
        return value switch
        {
            LogType.Info => true,
            LogType.Error => true,
            LogType.Event => true,
            LogType.RuleViolation => true,
            LogType.PhaseChange => true,
            _ => false,
        };
    }

    /// <summary>
    /// Determines whether a value exists in this enum. 
    /// </summary>
    public static bool IsDefined(string name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Determines whether a value exists in this enum with the provided name. Optionally
    /// matches on the '<c>[Display]</c>' or '<c>[Description]</c>'.
    /// </summary>
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            var isDefinedInMetadata = name switch
            {
                "Rule Violation" => true,
                "Phase Change" => true,
                _ => false,
            };

            if (isDefinedInMetadata)
            {
                return true;
            }
        }

        return name switch
        {
            nameof(LogType.Info) => true,
            nameof(LogType.Error) => true,
            nameof(LogType.Event) => true,
            "RuleViolation" => true,
            "PhaseChange" => true,
            _ => false,
        };
    }
    /// <summary>
    /// Determines whether a value exists in this enum. 
    /// </summary>
    public static bool IsDefined(in ReadOnlySpan<char> name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Determines whether a value exists in this enum with the provided name. Optionally
    /// matches on the '<c>[Display]</c>' or '<c>[Description]</c>'.
    /// </summary>
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Rule Violation".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
            if (name.Equals("Phase Change".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
        }

        if (name.Equals(nameof(LogType.Info).AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        else if (name.Equals(nameof(LogType.Error).AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        else if (name.Equals(nameof(LogType.Event).AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        else if (name.Equals("RuleViolation".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        else if (name.Equals("PhaseChange".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Retrieves an enum value matching the provided name. Throws an exception
    /// if the value does not match a defined name.
    /// </summary>
    public static LogType Parse([NotNullWhen(true)] string? name)
        => TryParse(name, out LogType result, ignoreCase: false, allowMatchingMetadataAttribute: false)
            ? result
            : ThrowValueNotFound(name!);

    /// <summary>
    /// Retrieves an enum value matching the provided name. Throws an exception
    /// if the value does not match a defined name.
    /// </summary>
    public static LogType Parse([NotNullWhen(true)] string? name, bool ignoreCase)
        => TryParse(name, out LogType result, ignoreCase, allowMatchingMetadataAttribute: false)
            ? result
            : ThrowValueNotFound(name!);

    /// <summary>
    /// Retrieves an enum value matching the provided name, throwing an exception
    /// if the value does not match a defined name. Optionally supports matching on the string
    /// provided in the '<c>[Display]</c>' or '<c>[Description]</c>' attribute.
    /// </summary>
    public static LogType Parse([NotNullWhen(true)] string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => TryParse(name, out LogType result, ignoreCase, allowMatchingMetadataAttribute)
            ? result
            : ThrowValueNotFound(name!);

    [DoesNotReturn]
    private static LogType ThrowValueNotFound(string name)
        => throw new ArgumentException($"Requested value '{name}' was not found.");

    /// <summary>
    /// Retrieves an enum value matching the provided name, returning a value that indicates
    /// whether the operation succeeded.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? name,
        out LogType value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Retrieves an enum value matching the provided name, returning a value that indicates
    /// whether the operation succeeded.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? name,
        out LogType value,
        bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Retrieves an enum value matching the provided name, returning a value that indicates
    /// whether the operation succeeded. Optionally supports matching on the string
    /// provided in the '<c>[Display]</c>' or '<c>[Description]</c>' attribute.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? name,
        out LogType value,
        bool ignoreCase,
        bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)]string? name, out LogType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case string s when s.Equals("Rule Violation", StringComparison.OrdinalIgnoreCase):
                    value = LogType.RuleViolation;
                    return true;
                case string s when s.Equals("Phase Change", StringComparison.OrdinalIgnoreCase):
                    value = LogType.PhaseChange;
                    return true;
                default:
                    break;
            }
        }

        switch (name)
        {
            case string s when s.Equals(nameof(LogType.Info), StringComparison.OrdinalIgnoreCase):
                value = LogType.Info;
                return true;
            case string s when s.Equals(nameof(LogType.Error), StringComparison.OrdinalIgnoreCase):
                value = LogType.Error;
                return true;
            case string s when s.Equals(nameof(LogType.Event), StringComparison.OrdinalIgnoreCase):
                value = LogType.Event;
                return true;
            case string s when s.Equals(nameof(LogType.RuleViolation), StringComparison.OrdinalIgnoreCase):
                value = LogType.RuleViolation;
                return true;
            case string s when s.Equals(nameof(LogType.PhaseChange), StringComparison.OrdinalIgnoreCase):
                value = LogType.PhaseChange;
                return true;
            default:
                if (int.TryParse(name, out var i))
                {
                    value = (LogType)i;
                    return true;
                }

                break;
        }

        value = LogType.Info;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)]string? name, out LogType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "Rule Violation":
                    value = LogType.RuleViolation;
                    return true;
                case "Phase Change":
                    value = LogType.PhaseChange;
                    return true;
            }
        }

        switch (name)
        {
            case nameof(LogType.Info):
                value = LogType.Info;
                return true;
            case nameof(LogType.Error):
                value = LogType.Error;
                return true;
            case nameof(LogType.Event):
                value = LogType.Event;
                return true;
            case "RuleViolation":
                value = LogType.RuleViolation;
                return true;
            case "PhaseChange":
                value = LogType.PhaseChange;
                return true;
            default:
                if (int.TryParse(name, out var i))
                {
                    value = (LogType)i;
                    return true;
                }

                break;
        }

        value = LogType.Info;
        return false;
    }
    /// <summary>
    /// Retrieves an enum value matching the provided name. Throws an exception
    /// if the value does not match a defined name.
    /// </summary>
    public static LogType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
        => TryParse(name, out LogType result, ignoreCase: false, allowMatchingMetadataAttribute: false)
            ? result
            : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieves an enum value matching the provided name. Throws an exception
    /// if the value does not match a defined name.
    /// </summary>
    public static LogType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
        => TryParse(name, out LogType result, ignoreCase, allowMatchingMetadataAttribute: false)
            ? result
            : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieves an enum value matching the provided name, throwing an exception
    /// if the value does not match a defined name. Optionally supports matching on the string
    /// provided in the '<c>[Display]</c>' or '<c>[Description]</c>' attribute.
    /// </summary>
    public static LogType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => TryParse(name, out LogType result, ignoreCase, allowMatchingMetadataAttribute)
            ? result
            : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieves an enum value matching the provided name, returning a value that indicates
    /// whether the operation succeeded.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] in ReadOnlySpan<char> name,
        out LogType value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Retrieves an enum value matching the provided name, returning a value that indicates
    /// whether the operation succeeded.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] in ReadOnlySpan<char> name,
        out LogType value,
        bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Retrieves an enum value matching the provided name, returning a value that indicates
    /// whether the operation succeeded. Optionally supports matching on the string
    /// provided in the '<c>[Display]</c>' or '<c>[Description]</c>' attribute.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] in ReadOnlySpan<char> name,
        out LogType result,
        bool ignoreCase,
        bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)]in ReadOnlySpan<char> name, out LogType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Rule Violation".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = LogType.RuleViolation;
                return true;
            }
            if (name.Equals("Phase Change".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = LogType.PhaseChange;
                return true;
            }
        }

        if (name.Equals(nameof(LogType.Info).AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = LogType.Info;
            return true;
        }
        else if (name.Equals(nameof(LogType.Error).AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = LogType.Error;
            return true;
        }
        else if (name.Equals(nameof(LogType.Event).AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = LogType.Event;
            return true;
        }
        else if (name.Equals(nameof(LogType.RuleViolation).AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = LogType.RuleViolation;
            return true;
        }
        else if (name.Equals(nameof(LogType.PhaseChange).AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = LogType.PhaseChange;
            return true;
        }

        if (int.TryParse(name, out var i))
        {
            result = (LogType)i;
            return true;
        }

        result = LogType.Info;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)]in ReadOnlySpan<char> name, out LogType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Rule Violation".AsSpan(), StringComparison.Ordinal))
            {
                result = LogType.RuleViolation;
                return true;
            }
            if (name.Equals("Phase Change".AsSpan(), StringComparison.Ordinal))
            {
                result = LogType.PhaseChange;
                return true;
            }
        }

        if (name.Equals(nameof(LogType.Info).AsSpan(), StringComparison.Ordinal))
        {
            result = LogType.Info;
            return true;
        }
        else if (name.Equals(nameof(LogType.Error).AsSpan(), StringComparison.Ordinal))
        {
            result = LogType.Error;
            return true;
        }
        else if (name.Equals(nameof(LogType.Event).AsSpan(), StringComparison.Ordinal))
        {
            result = LogType.Event;
            return true;
        }
        else if (name.Equals("RuleViolation".AsSpan(), StringComparison.Ordinal))
        {
            result = LogType.RuleViolation;
            return true;
        }
        else if (name.Equals("PhaseChange".AsSpan(), StringComparison.Ordinal))
        {
            result = LogType.PhaseChange;
            return true;
        }
        if (int.TryParse(name, out var i))
        {
            result = (LogType)i;
            return true;
        }

        result = LogType.Info;
        return false;
    }
    /// <summary>
    /// Retrieves an array of the values of the constants in this enum.
    /// </summary>
    public static LogType[] GetValues()
        => new LogType[]
        {
            LogType.Info,
            LogType.Error,
            LogType.Event,
            LogType.RuleViolation,
            LogType.PhaseChange,
        };

    /// <summary>
    /// Retrieves an array of the names of the constants in this enum.
    /// </summary>
    public static string[] GetNames()
        => new string[]
        {
            nameof(LogType.Info),
            nameof(LogType.Error),
            nameof(LogType.Event),
            nameof(LogType.RuleViolation),
            nameof(LogType.PhaseChange),
        };
}
