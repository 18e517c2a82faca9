using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System;

namespace Acars.Models.SimClient.Enums;

/// <summary>
/// Provides extension methods for <see cref="EngineType"/>.
/// </summary>
[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class EngineTypeExtensions
{
    /// <summary>
    /// The number of members in the EngineType enum
    /// </summary>
    public const int Length = 6;

    public static double GetFuelStartForEngineType(this EngineType type)
    {
        return type switch
        {
            EngineType.Piston => 1,
            EngineType.Jet => 3,
            EngineType.None => 0,
            EngineType.Helo => 2,
            EngineType.Rocket => 2,
            EngineType.Turboprop => 2,
            _ => 0
        };
    }

    /// <summary>
    /// Converts the value to a string in an allocation free manner.
    /// If the value passed in is not a named value, then all flags that are set are written
    /// If you need to convert a <c>Enum</c> to a <c>string</c> value, it's
    /// generally recommended that you use <c>ToString()</c>, rather than
    /// just casting the value.
    /// This method *may* be faster, and produces slightly different output,
    /// Specifically, flags-based enums that don't have defined flags may provide a different result
    /// </summary>
    /// <param name="value">The value to convert to a string</param>
    /// <returns>A string value representing the value</returns>
    public static string ToStringFast(this EngineType value)
        => value switch
        {
            EngineType.Piston => "Piston",
            EngineType.Jet => "Jet",
            EngineType.None => "None",
            EngineType.Helo => "Helo",
            EngineType.Rocket => "Rocket",
            EngineType.Turboprop => "Turboprop",
            _ => value.ToString(),
        };
    
    
    /// <summary>
    /// Retrieves a value indicating whether there is an enum member with a certain value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>true if the value exists in the enum; false otherwise.</returns>
    public static bool IsDefined(EngineType value)
        => value switch
        {
            EngineType.Piston => true,
            EngineType.Jet => true,
            EngineType.None => true,
            EngineType.Helo => true,
            EngineType.Rocket => true,
            EngineType.Turboprop => true,
            _ => false,
        };

    /// <summary>
    /// Retrieves a value indicating whether there is a field with a specified name in the enum.
    /// </summary>
    /// <param name="name">The name of the field.</param>
    /// <returns>true if the string is a defined field; otherwise, false.</returns>
    public static bool IsDefined(string name) => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Retrieves a value indicating whether there is a field with a specified name in the enum.
    /// </summary>
    /// <param name="name">The name of the field</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If <c>true</c>, the method will treat <c>string</c> containing the underlying path as if they were
    /// names to account for custom values that will be computed from the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
    /// or <c>string</c> containing the virtual path as if they were names to account custom values that
    /// will be brought up from the <see cref="T:EnumValueAttribute"/>.
    /// </param>
    /// <returns>true if the string is a defined field; otherwise, false.</returns>
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "Piston":
                case "Jet":
                case "None":
                case "Helo":
                case "Rocket":
                case "Turboprop":
                    return true;
            }
        }
        // Won't compile if dupe names: https://github.com/dotnet/runtime/issues/17527
        return name switch
        {
            "Piston" => true,
            "Jet" => true,
            "None" => true,
            "Helo" => true,
            "Rocket" => true,
            "Turboprop" => true,
            _ => false
        };
    }

    /// <summary>
    /// Retrieves a value indicating whether there is a field with a specified name in the enum.
    /// </summary>
    /// <param name="name">The name of the field.</param>
    /// <returns>true if the string is a defined field; otherwise, false.</returns>
    public static bool IsDefined(in ReadOnlySpan<char> name) => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Retrieves a value indicating whether there is a field with a specified name in the enum.
    /// </summary>
    /// <param name="name">The name of the field</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If <c>true</c>, the method will treat <c>string</c> containing the underlying path as if they were
    /// names to account for custom values that will be computed from the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
    /// or <c>string</c> containing the virtual path as if they were names to account custom values that
    /// will be brought up from the <see cref="T:EnumValueAttribute"/>.
    /// </param>
    /// <returns>true if the string is a defined field; otherwise, false.</returns>
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Piston".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }

            if (name.Equals("Jet".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }

            if (name.Equals("None".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }

            if (name.Equals("Helo".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }

            if (name.Equals("Rocket".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }

            if (name.Equals("Turboprop".AsSpan(), StringComparison.Ordinal))
            {
                return true;
            }
        }
        // Won't compile if dupe names: https://github.com/dotnet/runtime/issues/17527
        if (name.Equals("Piston".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }

        if (name.Equals("Jet".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }

        if (name.Equals("None".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }

        if (name.Equals("Helo".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }

        if (name.Equals("Rocket".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }

        if (name.Equals("Turboprop".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Parses a string into an enum value.
    /// For .NET Core 3+ only, it is recommended to use <c>EngineType.Parse</c> instead of this method.
    /// </summary>
    /// <param name="name">The name to parse.</param>
    /// <returns>An enum value corresponding to the name.</returns>
    /// <exception cref="ArgumentException">The name is whitespace, an empty string, or null.</exception>
    /// <exception cref="ArgumentException">The input string doesn't correlate to a single enum variant in this enum.</exception>
    public static EngineType Parse([NotNullWhen(true)] string name)
    {
        if (!TryParse(name, out EngineType result))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    // Must be in a separate method for inlining: https://github.com/dotnet/runtime/issues/104578
    [DoesNotReturn]
    private static EngineType ThrowValueNotFound(string name) => throw new ArgumentException($"Requested value '{name}' was not found.");

    /// <summary>
    /// Parses a string into an enum value.
    /// For .NET Core 3+ only, use <c>EngineType.Parse</c> instead of this method.
    /// </summary>
    /// <param name="name">The name to parse.</param>
    /// <param name="ignoreCase">Whether to ignore casing when parsing.</param>
    /// <returns>An enum value corresponding to the name.</returns>
    /// <exception cref="ArgumentException">The name is whitespace, an empty string, or null.</exception>
    /// <exception cref="ArgumentException">The input string doesn't correlate to a single enum variant in this enum.</exception>
    /// <remarks>
    /// Using this method is recommended over <c>EngineType.Parse</c> when targeting .NET Framework.
    /// The latter method due to an oversight (https://github.com/dotnet/runtime/issues/14820)
    /// does too few bogus value checks. Moreover, the <c>EngineType.Parse</c> method allocates
    /// unnecessary intermediate string.
    /// </remarks>
    public static EngineType Parse([NotNullWhen(true)] string name, bool ignoreCase)
    {
        if (!TryParse(name, out EngineType result, ignoreCase: ignoreCase))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    /// <summary>
    /// Parses a string into an enum value.
    /// </summary>
    /// <param name="name">The name to parse.</param>
    /// <param name="ignoreCase">Whether to ignore casing when parsing.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If <c>true</c>, the method will treat <c>string</c> containing the underlying path as if they were
    /// names to account for custom values that will be computed from the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
    /// or <c>string</c> containing the virtual path as if they were names to account custom values that
    /// will be brought up from the <see cref="T:EnumValueAttribute"/>.
    /// </param>
    /// <returns>An enum value corresponding to the name.</returns>
    /// <exception cref="ArgumentException">The name is whitespace, an empty string, or null.</exception>
    /// <exception cref="ArgumentException">The input string doesn't correlate to a single enum variant in this enum.</exception>
    public static EngineType Parse([NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out EngineType result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    /// <summary>
    /// Try to parse a string into an enum value
    /// </summary>
    /// <param name="name">The name to parse</param>
    /// <param name="value">The parsed value</param>
    /// <returns><c>True</c> if the object was successfully parsed, else false</returns>
    public static bool TryParse([NotNullWhen(true)] string name, out EngineType value) => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Try to parse a string into an enum value
    /// </summary>
    /// <param name="name">The name to parse</param>
    /// <param name="value">The parsed value</param>
    /// <param name="ignoreCase">If <c>true</c>, ignore case</param>
    /// <returns><c>True</c> if the object was successfully parsed, else false</returns>
    public static bool TryParse([NotNullWhen(true)] string name, out EngineType value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Try to parse a string into an enum value
    /// </summary>
    /// <param name="name">The name to parse</param>
    /// <param name="value">The parsed value</param>
    /// <param name="ignoreCase">If <c>true</c>, ignore case</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If <c>true</c>, the method will treat <c>string</c> containing the underlying path as if they were
    /// names to account for custom values that will be computed from the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
    /// or <c>string</c> containing the virtual path as if they were names to account custom values that
    /// will be brought up from the <see cref="T:EnumValueAttribute"/>.
    /// </param>
    /// <returns><c>True</c> if the object was successfully parsed, else false</returns>
    public static bool TryParse([NotNullWhen(true)] string name, out EngineType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        return ignoreCase ? TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute) : TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out EngineType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case not null when name.Equals("Piston", StringComparison.OrdinalIgnoreCase):
                    value = EngineType.Piston;
                    return true;
                case not null when name.Equals("Jet", StringComparison.OrdinalIgnoreCase):
                    value = EngineType.Jet;
                    return true;
                case not null when name.Equals("None", StringComparison.OrdinalIgnoreCase):
                    value = EngineType.None;
                    return true;
                case not null when name.Equals("Helo", StringComparison.OrdinalIgnoreCase):
                    value = EngineType.Helo;
                    return true;
                case not null when name.Equals("Rocket", StringComparison.OrdinalIgnoreCase):
                    value = EngineType.Rocket;
                    return true;
                case not null when name.Equals("Turboprop", StringComparison.OrdinalIgnoreCase):
                    value = EngineType.Turboprop;
                    return true;
            }
        }
        // Won't compile if dupe names: https://github.com/dotnet/runtime/issues/17527
        switch (name)
        {
            case not null when name.Equals("Piston", StringComparison.OrdinalIgnoreCase):
                value = EngineType.Piston;
                return true;
            case not null when name.Equals("Jet", StringComparison.OrdinalIgnoreCase):
                value = EngineType.Jet;
                return true;
            case not null when name.Equals("None", StringComparison.OrdinalIgnoreCase):
                value = EngineType.None;
                return true;
            case not null when name.Equals("Helo", StringComparison.OrdinalIgnoreCase):
                value = EngineType.Helo;
                return true;
            case not null when name.Equals("Rocket", StringComparison.OrdinalIgnoreCase):
                value = EngineType.Rocket;
                return true;
            case not null when name.Equals("Turboprop", StringComparison.OrdinalIgnoreCase):
                value = EngineType.Turboprop;
                return true;
            case not null when Int32.TryParse(name, out int numericValue):
                value = (EngineType)numericValue;
                return true;
        }
        value = default;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)] string? name, out EngineType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "Piston":
                    value = EngineType.Piston;
                    return true;
                case "Jet":
                    value = EngineType.Jet;
                    return true;
                case "None":
                    value = EngineType.None;
                    return true;
                case "Helo":
                    value = EngineType.Helo;
                    return true;
                case "Rocket":
                    value = EngineType.Rocket;
                    return true;
                case "Turboprop":
                    value = EngineType.Turboprop;
                    return true;
            }
        }
        // Won't compile if dupe names: https://github.com/dotnet/runtime/issues/17527
        switch (name)
        {
            case "Piston":
                value = EngineType.Piston;
                return true;
            case "Jet":
                value = EngineType.Jet;
                return true;
            case "None":
                value = EngineType.None;
                return true;
            case "Helo":
                value = EngineType.Helo;
                return true;
            case "Rocket":
                value = EngineType.Rocket;
                return true;
            case "Turboprop":
                value = EngineType.Turboprop;
                return true;
            case var _ when Int32.TryParse(name, out int numericValue):
                value = (EngineType)numericValue;
                return true;
        }
        value = default;
        return false;
    }

    /// <summary>
    /// Parses a set of characters into an enum value.
    /// </summary>
    /// <param name="name">The name to parse.</param>
    /// <returns>An enum value corresponding to the name.</returns>
    /// <exception cref="ArgumentException">The input string doesn't correlate to a single enum variant in this enum.</exception>
    /// <remarks>
    /// The pattern of constructing by means of slicing the read-only span is recommended in .NET repository.
    /// Another approach is to call <c>name.ToString()</c> before passing it to <c>EngineType.Parse</c>.
    /// </remarks>
    public static EngineType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out EngineType result))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    /// <summary>
    /// Parses a set of characters into an enum value.
    /// </summary>
    /// <param name="name">The name to parse.</param>
    /// <param name="ignoreCase">Whether to ignore casing when parsing.</param>
    /// <returns>An enum value corresponding to the name.</returns>
    /// <exception cref="ArgumentException">The input string doesn't correlate to a single enum variant in this enum.</exception>
    public static EngineType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out EngineType result, ignoreCase: ignoreCase))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    /// <summary>
    /// Parses a set of characters into an enum value.
    /// </summary>
    /// <param name="name">The name to parse.</param>
    /// <param name="ignoreCase">Whether to ignore casing when parsing.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If <c>true</c>, the method will treat <c>string</c> containing the underlying path as if they were
    /// names to account for custom values that will be computed from the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
    /// or <c>string</c> containing the virtual path as if they were names to account custom values that
    /// will be brought up from the <see cref="T:EnumValueAttribute"/>.
    /// </param>
    /// <returns>An enum value corresponding to the name.</returns>
    /// <exception cref="ArgumentException">The input string doesn't correlate to a single enum variant in this enum.</exception>
    public static EngineType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out EngineType result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    /// <summary>
    /// Try to parse a set of characters into an enum value
    /// </summary>
    /// <param name="name">The name to parse</param>
    /// <param name="value">The parsed value</param>
    /// <returns><c>True</c> if the object was successfully parsed, else false</returns>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out EngineType value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Try to parse a string into an enum value
    /// </summary>
    /// <param name="name">The name to parse</param>
    /// <param name="value">The parsed value</param>
    /// <param name="ignoreCase">If <c>true</c>, ignore case</param>
    /// <returns><c>True</c> if the object was successfully parsed, else false</returns>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out EngineType value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Try to parse a string into an enum value
    /// </summary>
    /// <param name="name">The name to parse</param>
    /// <param name="result">The parsed value</param>
    /// <param name="ignoreCase">If <c>true</c>, ignore case</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If <c>true</c>, the method will treat <c>string</c> containing the underlying path as if they were
    /// names to account for custom values that will be computed from the <see cref="T:System.Runtime.Serialization.EnumMemberAttribute"/>,
    /// or <c>string</c> containing the virtual path as if they were names to account custom values that
    /// will be brought up from the <see cref="T:EnumValueAttribute"/>.
    /// </param>
    /// <returns><c>True</c> if the object was successfully parsed, else false</returns>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out EngineType result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        return ignoreCase ? TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute) : TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out EngineType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Piston".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = EngineType.Piston;
                return true;
            }

            if (name.Equals("Jet".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = EngineType.Jet;
                return true;
            }

            if (name.Equals("None".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = EngineType.None;
                return true;
            }

            if (name.Equals("Helo".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = EngineType.Helo;
                return true;
            }

            if (name.Equals("Rocket".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = EngineType.Rocket;
                return true;
            }

            if (name.Equals("Turboprop".AsSpan(), StringComparison.OrdinalIgnoreCase))
            {
                result = EngineType.Turboprop;
                return true;
            }
        }
        // Won't compile if dupe names: https://github.com/dotnet/runtime/issues/17527
        if (name.Equals("Piston".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = EngineType.Piston;
            return true;
        }

        if (name.Equals("Jet".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = EngineType.Jet;
            return true;
        }

        if (name.Equals("None".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = EngineType.None;
            return true;
        }

        if (name.Equals("Helo".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = EngineType.Helo;
            return true;
        }

        if (name.Equals("Rocket".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = EngineType.Rocket;
            return true;
        }

        if (name.Equals("Turboprop".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = EngineType.Turboprop;
            return true;
        }

        if (Int32.TryParse(name, out int numericValue))
        {
            result = (EngineType)numericValue;
            return true;
        }
        result = default;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out EngineType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            if (name.Equals("Piston".AsSpan(), StringComparison.Ordinal))
            {
                result = EngineType.Piston;
                return true;
            }

            if (name.Equals("Jet".AsSpan(), StringComparison.Ordinal))
            {
                result = EngineType.Jet;
                return true;
            }

            if (name.Equals("None".AsSpan(), StringComparison.Ordinal))
            {
                result = EngineType.None;
                return true;
            }

            if (name.Equals("Helo".AsSpan(), StringComparison.Ordinal))
            {
                result = EngineType.Helo;
                return true;
            }

            if (name.Equals("Rocket".AsSpan(), StringComparison.Ordinal))
            {
                result = EngineType.Rocket;
                return true;
            }

            if (name.Equals("Turboprop".AsSpan(), StringComparison.Ordinal))
            {
                result = EngineType.Turboprop;
                return true;
            }
        }
        // Won't compile if dupe names: https://github.com/dotnet/runtime/issues/17527
        if (name.Equals("Piston".AsSpan(), StringComparison.Ordinal))
        {
            result = EngineType.Piston;
            return true;
        }

        if (name.Equals("Jet".AsSpan(), StringComparison.Ordinal))
        {
            result = EngineType.Jet;
            return true;
        }

        if (name.Equals("None".AsSpan(), StringComparison.Ordinal))
        {
            result = EngineType.None;
            return true;
        }

        if (name.Equals("Helo".AsSpan(), StringComparison.Ordinal))
        {
            result = EngineType.Helo;
            return true;
        }

        if (name.Equals("Rocket".AsSpan(), StringComparison.Ordinal))
        {
            result = EngineType.Rocket;
            return true;
        }

        if (name.Equals("Turboprop".AsSpan(), StringComparison.Ordinal))
        {
            result = EngineType.Turboprop;
            return true;
        }

        if (Int32.TryParse(name, out int numericValue))
        {
            result = (EngineType)numericValue;
            return true;
        }
        result = default;
        return false;
    }
    
    /// <summary>
    /// Retrieves an array of the values of the constants in a specified enum.
    /// NOTE: this returns a new array every time
    /// </summary>
    /// <returns>An array that contains the values of the constants in enumType.</returns>
    public static EngineType[] GetValues()
    {
        return new EngineType[]
        {
            EngineType.Piston,
            EngineType.Jet,
            EngineType.None,
            EngineType.Helo,
            EngineType.Rocket,
            EngineType.Turboprop,
        };
    }

    /// <summary>
    /// Retrieves an array of the names of the constants in a specified enum.
    /// NOTE: this returns a new array every time
    /// </summary>
    /// <returns>An array of the names of the constants in enumType.</returns>
    public static string[] GetNames()
    {
        return new string[]
        {
            "Piston",
            "Jet",
            "None",
            "Helo",
            "Rocket",
            "Turboprop",
        };
    }
}
