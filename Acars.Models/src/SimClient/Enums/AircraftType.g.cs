namespace Acars.Models.SimClient.Enums;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

[System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class AircraftTypeExtensions
{
    /// <summary>
    /// The number of values in the enum
    /// </summary>
    public const int Length = 4;

    /// <summary>
    /// Retrieves the string representation of the enum value.
    /// It is recommended to use <c>nameof(AircraftType.Airliner)</c> instead of <c>Enum.GetName()</c>
    /// as it does not require boxing and will give a performance improvement.
    /// </summary>
    /// <returns>The string name</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ToStringFast(this global::Acars.Models.SimClient.Enums.AircraftType value)
        => value switch
        {
            global::Acars.Models.SimClient.Enums.AircraftType.Airliner => "Airliner",
            global::Acars.Models.SimClient.Enums.AircraftType.Cargo => "Cargo",
            global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation => "General Aviation",
            global::Acars.Models.SimClient.Enums.AircraftType.Helicopter => "Helicopter",
            _ => value.ToString(),
        };


    /// <summary>
    /// Indicates whether a constant exists in <see cref="AircraftTypeExtensions"/> with a specified value.
    /// </summary>
    /// <param name="value">The value or a name of a constant in <see cref="AircraftTypeExtensions"/>.</param>
    /// <returns><c>true</c> if a constant in <see cref="AircraftTypeExtensions"/> has a value equal to <paramref name="value"/>; otherwise, <c>false</c>.</returns>
    /// <remarks>You can use the method to determine whether any constant in <see cref="AircraftTypeExtensions"/> exists with value <paramref name="value"/>.</remarks>
    /// <example>The following example shows how to use the <see cref="IsDefined(global::Acars.Models.SimClient.Enums.AircraftType)"/> method to determine whether an arbitrary value exists in the enum.
    /// <code>
    /// var value = (global::Acars.Models.SimClient.Enums.AircraftType)42;
    /// var isDefined = AircraftTypeExtensions.IsDefined(value);
    /// Console.WriteLine(isDefined); // False
    /// // Now let's define it
    /// value = (global::Acars.Models.SimClient.Enums.AircraftType)1;
    /// isDefined = AircraftTypeExtensions.IsDefined(value);
    /// Console.WriteLine(isDefined); // True
    /// </code>
    /// If you pass in the <b>name</b> of a defined value, you will get <c>false</c> as a result, rather than <c>true</c>
    /// <code>
    /// var value = (global::Acars.Models.SimClient.Enums.AircraftType)1;
    /// var valueIsDefined = AircraftTypeExtensions.IsDefined(value);
    /// Console.WriteLine(valueIsDefined); // True
    ///
    /// var name = nameof(global::Acars.Models.SimClient.Enums.AircraftType.Airliner);
    /// var nameIsDefined = AircraftTypeExtensions.IsDefined(name);
    /// Console.WriteLine(nameIsDefined); // False
    ///
    /// </code>
    /// </example>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Some enums may choose not to use this parameter. It's retained for consistency.")]
    public static bool IsDefined(AircraftType value)
        => value switch
        {
            global::Acars.Models.SimClient.Enums.AircraftType.Airliner
            or global::Acars.Models.SimClient.Enums.AircraftType.Cargo
            or global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation
            or global::Acars.Models.SimClient.Enums.AircraftType.Helicopter => true,
            _ => false,
        };

    /// <summary>
    /// Indicates whether a constant exists in <see cref="AircraftTypeExtensions"/> with a specified name.
    /// </summary>
    /// <param name="name">The value or a name of a constant in <see cref="AircraftTypeExtensions"/>.</param>
    /// <returns><c>true</c> if a constant in <see cref="AircraftTypeExtensions"/> has a name equal to <paramref name="name"/>; otherwise, <c>false</c>.</returns>
    /// <remarks>You can use the method to determine whether any constant in <see cref="AircraftTypeExtensions"/> exists with name <paramref name="name"/>.</remarks>
    /// <example>The following example shows how to use the <see cref="IsDefined(string)"/> method to determine whether few arbitrary names exist in the enum.
    /// <code>
    /// var name = "Alpha";
    /// var isDefined = AircraftTypeExtensions.IsDefined(name);
    /// Console.WriteLine(isDefined); // False
    /// // Now let's define it
    /// name = nameof(global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation);
    /// isDefined = AircraftTypeExtensions.IsDefined(name);
    /// Console.WriteLine(isDefined); // True
    /// name = "Helicopter";
    /// isDefined = AircraftTypeExtensions.IsDefined(name); 
    /// Console.WriteLine(isDefined); // True
    /// </code>
    /// </example>
    public static bool IsDefined(string name) => IsDefined(name, false);
    /// <summary>
    /// Indicates whether a constant exists in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>  with a specified name, 
    /// optionally matching on any constants with a matching metadata attribute value.
    /// </summary>
    /// <param name="name">The value or a name of a constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// Whether to allow a match against a metadata attribute. If <c>true</c>, the <paramref name="name"/>
    /// may match the value of a constant if it has a metadata attribute of type
    /// <c>[DisplayAttribute]</c>, <c>[DescriptionAttribute]</c>, or <c>[EnumMemberAttribute]</c>.
    /// </param>
    /// <returns>
    /// <c>true</c> if a constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> has a name equal to
    /// <paramref name="name"/>, or optionally matches on any constants with a matching metadata attribute value;
    /// otherwise, <c>false</c>.
    /// </returns>
    /// <remarks>You can use the method to determine whether any constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> exists with name <paramref name="name"/>.</remarks>
    /// <example>The following example shows how to use the <see cref="IsDefined(string, bool)"/> method to determine whether few arbitrary names exist in the enum.
    /// <code>
    /// var name = "Alpha";
    /// var isDefined = AircraftTypeExtensions.IsDefined(name);
    /// Console.WriteLine(isDefined); // False
    /// name = nameof(global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation);
    /// isDefined = AircraftTypeExtensions.IsDefined(name);
    /// Console.WriteLine(isDefined); // True
    /// name = "Helicopter";
    /// isDefined = AircraftTypeExtensions.IsDefined(name);
    /// Console.WriteLine(isDefined); // True
    /// </code>
    /// </example>

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Some enums may choose not to use this parameter. It's retained for consistency.")]
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        var marchesMetadata = false;
        if (allowMatchingMetadataAttribute)
        {
            // Displays are common, so we'll allow them by default
            marchesMetadata = name switch
            {
                "Airliner" => true,
                "Cargo" => true,
                "General Aviation" => true,
                "Helicopter" => true,
                _ => false,
            };
        }
        if (marchesMetadata)
        {
            return true;
        }

        return name switch
        {
            "Airliner" => true,
            "Cargo" => true,
            "GeneralAviation" => true,
            "Helicopter" => true,
            _ => false,
        };
    }

    /// <summary>
    /// Indicates whether a constant exists in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> with a specified name.
    /// </summary>
    /// <param name="name">The value or a name of a constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</param>
    /// <returns><c>true</c> if a constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> has a name equal to <paramref name="name"/>; otherwise, <c>false</c>.</returns>
    /// <remarks>You can use the method to determine whether any constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> exists with name <paramref name="name"/>.</remarks>
    /// <example>The following example shows how to use the <see cref="IsDefined(in ReadOnlySpan&lt;char&gt;)"/> method to determine whether few arbitrary names exist in the enum.
    /// <code>
    /// var _validName = "GeneralAviation";
    /// var _invalidName = "the blob";
    /// bool isDefined1 = IsDefined(_validName.AsSpan());
    /// Console.WriteLine(isDefined1); // True
    /// bool isDefined2 = IsDefined(_invalidName.AsSpan());
    /// Console.WriteLine(isDefined2); // False
    /// </code>
    /// </example>
    public static bool IsDefined(in ReadOnlySpan<char> name) => IsDefined(name, false);

    /// <summary>
    /// Indicates whether a constant exists in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> with a specified name.
    /// </summary>
    /// <param name="name">The value or a name of a constant in <see cref="AircraftTypeExtensions"/>.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// Whether to allow a match against a metadata attribute. If <c>true</c>, the <paramref name="name"/>
    /// may match the value of a constant if it has a metadata attribute of type
    /// <c>[DisplayAttribute]</c>, <c>[DescriptionAttribute]</c>, or <c>[EnumMemberAttribute]</c>.
    /// </param>
    /// <returns>
    /// <c>true</c> if a constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> has a name equal to
    /// <paramref name="name"/>, or optionally matches on any constants with a matching metadata attribute value;
    /// otherwise, <c>false</c>.
    /// </returns>
    /// <remarks>You can use the method to determine whether any constant in <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> exists with name <paramref name="name"/>.</remarks>
    /// <example>The following example shows how to use the <see cref="IsDefined(in ReadOnlySpan&lt;char&gt;, bool)"/> method to determine whether few arbitrary names exist in the enum.
    /// <code>
    /// var _validName = "GeneralAviation";
    /// var _invalidName = "the blob";
    /// bool isDefined1 = IsDefined(_validName.AsSpan(), false);
    /// Console.WriteLine(isDefined1); // True
    /// bool isDefined2 = IsDefined(_invalidName.AsSpan(), false);
    /// Console.WriteLine(isDefined2); // False
    /// </code>
    /// </example>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Some enums may choose not to use this parameter. It's retained for consistency.")]
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var marchesMetadata = false;
        if (allowMatchingMetadataAttribute)
        {
            // Displays are common, so we'll allow them by default
            marchesMetadata = name switch
            {
                var _ when name.Equals("Airliner".AsSpan(), StringComparison.Ordinal) => true,
                var _ when name.Equals("Cargo".AsSpan(), StringComparison.Ordinal) => true,
                var _ when name.Equals("General Aviation".AsSpan(), StringComparison.Ordinal) => true,
                var _ when name.Equals("Helicopter".AsSpan(), StringComparison.Ordinal) => true,
                _ => false,
            };
        }
        if (marchesMetadata)
        {
            return true;
        }

        return name switch
        {
            var _ when name.Equals("Airliner".AsSpan(), StringComparison.Ordinal) => true,
            var _ when name.Equals("Cargo".AsSpan(), StringComparison.Ordinal) => true,
            var _ when name.Equals("GeneralAviation".AsSpan(), StringComparison.Ordinal) => true,
            var _ when name.Equals("Helicopter".AsSpan(), StringComparison.Ordinal) => true,
            _ => false,
        };
    }


    /// <summary>
    /// Retrieve a <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> from a <see cref="string"/>
    /// </summary>
    /// <param name="name">The value to match.</param>
    /// <exception cref="ArgumentException"><c>name</c> is either <c>null</c>, an empty string or just whitespace, or does not match a specified <c>global::Acars.Models.SimClient.Enums.AircraftType</c> name.</exception>
    /// <returns>The matching<see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</returns>
    public static global::Acars.Models.SimClient.Enums.AircraftType Parse([NotNullWhen(true)] string? name)
        => TryParse(name, out var __value) ? __value : ThrowValueNotFound(name);

    /// <summary>
    /// Retrieve a <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> from a <see cref="string"/>
    /// where the casing of the value is ignored
    /// </summary>
    /// <param name="name">The value to match. Casing is ignored.</param>
    /// <exception cref="ArgumentException"><c>name</c> is either <c>null</c>, an empty string or just whitespace, or does not match a specified <c>global::Acars.Models.SimClient.Enums.AircraftType</c> name.</exception>
    /// <returns>The matching<see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</returns>
    public static global::Acars.Models.SimClient.Enums.AircraftType Parse([NotNullWhen(true)] string? name, bool ignoreCase)
        => TryParse(name, out var __value, ignoreCase) ? __value : ThrowValueNotFound(name);

    /// <summary>
    /// Retrieve a <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> from a <see cref="string"/>
    /// where the casing of the value is ignored, and support to match on any constants that have a string
    /// metadata attribute with a matching value.
    /// </summary>
    /// <param name="name">The value to match. Casing is ignored.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// Whether to allow a match against a metadata attribute. If <c>true</c>, the <paramref name="name"/>
    /// may match the value of a constant if it has a metadata attribute of type
    /// <c>[DisplayAttribute]</c>, <c>[DescriptionAttribute]</c>, or <c>[EnumMemberAttribute]</c>.
    /// </param>
    /// <exception cref="ArgumentException"><c>name</c> is either <c>null</c>, an empty string or just whitespace, or does not match a specified <c>global::Acars.Models.SimClient.Enums.AircraftType</c> name.</exception>
    /// <returns>The matching<see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</returns>
    public static global::Acars.Models.SimClient.Enums.AircraftType Parse([NotNullWhen(true)] string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => TryParse(name, out var __value, ignoreCase, allowMatchingMetadataAttribute) ? __value : ThrowValueNotFound(name);

    [DoesNotReturn]
    private static global::Acars.Models.SimClient.Enums.AircraftType ThrowValueNotFound(string? name)
    {
        throw new ArgumentException("Requested value '" + name + "' was not found.");
    }

    /// <summary>
    /// Try to convert a <see cref="string"/> to a corresponding <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>
    /// </summary>
    /// <param name="name">The string name to convert</param>
    /// <param name="value">The retrieved value, if the conversion was successful</param>
    /// <returns><c>true</c> if the name could be converted successfully, otherwise <c>false</c>.</returns>
    /// <example><code>
    /// if(targetEnum.TryParse("Hello"), out var result)
    /// {
    ///   Console.WriteLine($"My new enum is: {result}");
    /// }
    /// else 
    /// {
    ///    Console.WriteLine($"not a valid enum value");
    /// }
    /// </code></example>
    public static bool TryParse([NotNullWhen(true)] string? name, out AircraftType value)
        => TryParse(name, out value, false);

    /// <summary>
    /// Try to convert a <see cref="string"/> to a corresponding <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>
    /// where the casing of the name is ignored
    /// </summary>
    /// <param name="name">The string name to convert. Casing is ignored.</param>
    /// <param name="value">The retrieved value, if the conversion was successful</param>
    /// <returns><c>true</c> if the name could be converted successfully, otherwise <c>false</c>.</returns>
    /// <example><code>
    /// if(targetEnum.TryParse("Hello", ignoreCase: false, out var result))
    /// {
    ///   Console.WriteLine($"My new enum is: {result}");
    /// }
    /// else 
    /// {
    ///    Console.WriteLine($"not a valid enum value");
    /// }
    /// </code></example>
    public static bool TryParse([NotNullWhen(true)] string? name, out AircraftType value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, false);

    /// <summary>
    /// Try to convert a <see cref="string"/> to a corresponding <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>
    /// where the casing of the name is ignored, and support to match on any constants that have a string
    /// metadata attribute with a matching value.
    /// </summary>
    /// <param name="name">The string name to convert. Casing is ignored.</param>
    /// <param name="ignoreCase">TRUE to ignore case, else FALSE.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// Whether to allow a match against a metadata attribute. If <c>true</c>, the <paramref name="name"/>
    /// may match the value of a constant if it has a metadata attribute of type
    /// <c>[DisplayAttribute]</c>, <c>[DescriptionAttribute]</c>, or <c>[EnumMemberAttribute]</c>.
    /// </param>
    /// <param name="value">The retrieved value, if the conversion was successful</param>
    /// <returns><c>true</c> if the name could be converted successfully, otherwise <c>false</c>.</returns>
    /// <example><code>
    /// if(targetEnum.TryParse("Hello", ignoreCase: false, out var result))
    /// {
    ///   Console.WriteLine($"My new enum is: {result}");
    /// }
    /// else 
    /// {
    ///    Console.WriteLine($"not a valid enum value");
    /// }
    /// </code></example>
    public static bool TryParse([NotNullWhen(true)] string? name, out AircraftType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }
        return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out AircraftType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case string s when s.Equals("Airliner", StringComparison.OrdinalIgnoreCase):
                    value = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                    return true;
                case string s when s.Equals("Cargo", StringComparison.OrdinalIgnoreCase):
                    value = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                    return true;
                case string s when s.Equals("General Aviation", StringComparison.OrdinalIgnoreCase):
                    value = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                    return true;
                case string s when s.Equals("Helicopter", StringComparison.OrdinalIgnoreCase):
                    value = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                    return true;
                default:
                    break;
            }
        }
        switch (name)
        {
            case string s when s.Equals("Airliner", StringComparison.OrdinalIgnoreCase):
                value = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                return true;
            case string s when s.Equals("Cargo", StringComparison.OrdinalIgnoreCase):
                value = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                return true;
            case string s when s.Equals("GeneralAviation", StringComparison.OrdinalIgnoreCase):
                value = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                return true;
            case string s when s.Equals("Helicopter", StringComparison.OrdinalIgnoreCase):
                value = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                return true;
            default:
                if (int.TryParse(name, out var asInt))
                {
                    value = (global::Acars.Models.SimClient.Enums.AircraftType)asInt;
                    return true;
                }
                break;
        }
        value = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)] string? name, out AircraftType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "Airliner":
                    value = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                    return true;
                case "Cargo":
                    value = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                    return true;
                case "General Aviation":
                    value = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                    return true;
                case "Helicopter":
                    value = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                    return true;
            }
        }
        switch (name)
        {
            case "Airliner":
                value = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                return true;
            case "Cargo":
                value = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                return true;
            case "GeneralAviation":
                value = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                return true;
            case "Helicopter":
                value = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                return true;
            default:
                if (int.TryParse(name, out var asInt))
                {
                    value = (global::Acars.Models.SimClient.Enums.AircraftType)asInt;
                    return true;
                }
                break;
        }
        value = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
        return false;
    }

    /// <summary>
    /// Retrieve a <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> from a <see cref="string"/>
    /// </summary>
    /// <param name="name">The value to match.</param>
    /// <exception cref="ArgumentException"><c>name</c> does not match a specified <c>global::Acars.Models.SimClient.Enums.AircraftType</c> name.</exception>
    /// <returns>The matching<see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</returns>
    public static global::Acars.Models.SimClient.Enums.AircraftType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
        => TryParse(name, out var __value) ? __value : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieve a <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> from a <see cref="string"/>
    /// where the casing of the value is ignored
    /// </summary>
    /// <param name="name">The value to match. Casing is ignored.</param>
    /// <exception cref="ArgumentException"><c>name</c> does not match a specified <c>global::Acars.Models.SimClient.Enums.AircraftType</c> name.</exception>
    /// <returns>The matching<see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</returns>
    public static global::Acars.Models.SimClient.Enums.AircraftType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
        =>  TryParse(name, out var __value, ignoreCase) ? __value : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Retrieve a <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> from a <see cref="ReadOnlySpan&lt;Char&gt;"/>
    /// where the casing of the value is ignored, and support to match on any constants that have a string
    /// metadata attribute with a matching value.
    /// </summary>
    /// <param name="name">The value to match. Casing is ignored.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// Whether to allow a match against a metadata attribute. If <c>true</c>, the <paramref name="name"/>
    /// may match the value of a constant if it has a metadata attribute of type
    /// <c>[DisplayAttribute]</c>, <c>[DescriptionAttribute]</c>, or <c>[EnumMemberAttribute]</c>.
    /// </param>
    /// <exception cref="ArgumentException"><c>name</c> does not match a specified <c>global::Acars.Models.SimClient.Enums.AircraftType</c> name.</exception>
    /// <returns>The matching<see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>.</returns>
    public static global::Acars.Models.SimClient.Enums.AircraftType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => TryParse(name, out var __value, ignoreCase, allowMatchingMetadataAttribute) ? __value : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Try to convert a <see cref="string"/> to a corresponding <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>
    /// </summary>
    /// <param name="name">The string name to convert</param>
    /// <param name="value">The retrieved value, if the conversion was successful</param>
    /// <returns><c>true</c> if the name could be converted successfully, otherwise <c>false</c>.</returns>
    /// <example><code>
    /// if(targetEnum.TryParse("Hello"), out var result)
    /// {
    ///   Console.WriteLine($"My new enum is: {result}");
    /// }
    /// else 
    /// {
    ///    Console.WriteLine($"not a valid enum value");
    /// }
    /// </code></example>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.Models.SimClient.Enums.AircraftType value)
        => TryParse(name, out value, false);

    /// <summary>
    /// Try to convert a <see cref="string"/> to a corresponding <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>
    /// where the casing of the name is ignored
    /// </summary>
    /// <param name="name">The string name to convert. Casing is ignored.</param>
    /// <param name="value">The retrieved value, if the conversion was successful</param>
    /// <returns><c>true</c> if the name could be converted successfully, otherwise <c>false</c>.</returns>
    /// <example><code>
    /// if(targetEnum.TryParse("Hello", ignoreCase: false, out var result))
    /// {
    ///   Console.WriteLine($"My new enum is: {result}");
    /// }
    /// else 
    /// {
    ///    Console.WriteLine($"not a valid enum value");
    /// }
    /// </code></example>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.Models.SimClient.Enums.AircraftType value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, false);

    /// <summary>
    /// Try to convert a <see cref="ReadOnlySpan&lt;Char&gt;"/> to a corresponding <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/>
    /// where the casing of the name is ignored, and support to match on any constants that have a string
    /// metadata attribute with a matching value.
    /// </summary>
    /// <param name="name">The string name to convert. Casing is ignored.</param>
    /// <param name="ignoreCase">TRUE to ignore case, else FALSE.</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// Whether to allow a match against a metadata attribute. If <c>true</c>, the <paramref name="name"/>
    /// may match the value of a constant if it has a metadata attribute of type
    /// <c>[DisplayAttribute]</c>, <c>[DescriptionAttribute]</c>, or <c>[EnumMemberAttribute]</c>.
    /// </param>
    /// <param name="result">The retrieved value, if the conversion was successful</param>
    /// <returns><c>true</c> if the name could be converted successfully, otherwise <c>false</c>.</returns>
    /// <example><code>
    /// if(targetEnum.TryParse("Hello", ignoreCase: false, out var result))
    /// {
    ///   Console.WriteLine($"My new enum is: {result}");
    /// }
    /// else 
    /// {
    ///    Console.WriteLine($"not a valid enum value");
    /// }
    /// </code></example>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.Models.SimClient.Enums.AircraftType result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
              return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
        }
        return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.Models.SimClient.Enums.AircraftType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when name.Equals("Airliner".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                    return true;
                case var _ when name.Equals("Cargo".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                    return true;
                case var _ when name.Equals("General Aviation".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                    return true;
                case var _ when name.Equals("Helicopter".AsSpan(), StringComparison.OrdinalIgnoreCase):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                    return true;
                default:
                    break;
            }
        }
        switch (name)
        {
            case var _ when name.Equals("Airliner".AsSpan(), StringComparison.OrdinalIgnoreCase):
                result = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                return true;
            case var _ when name.Equals("Cargo".AsSpan(), StringComparison.OrdinalIgnoreCase):
                result = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                return true;
            case var _ when name.Equals("GeneralAviation".AsSpan(), StringComparison.OrdinalIgnoreCase):
                result = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                return true;
            case var _ when name.Equals("Helicopter".AsSpan(), StringComparison.OrdinalIgnoreCase):
                result = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                return true;
            default:
                if (int.TryParse(name, out var asInt))
                {
                    result = (global::Acars.Models.SimClient.Enums.AircraftType)asInt;
                    return true;
                }
                break;
        }
        result = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
        return false;
    }

    private static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.Models.SimClient.Enums.AircraftType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when name.Equals("Airliner".AsSpan(), StringComparison.Ordinal):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                    return true;
                case var _ when name.Equals("Cargo".AsSpan(), StringComparison.Ordinal):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                    return true;
                case var _ when name.Equals("General Aviation".AsSpan(), StringComparison.Ordinal):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                    return true;
                case var _ when name.Equals("Helicopter".AsSpan(), StringComparison.Ordinal):
                    result = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                    return true;
                default:
                    break;
            }
        }
        switch (name)
        {
            case var _ when name.Equals("Airliner".AsSpan(), StringComparison.Ordinal):
                result = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
                return true;
            case var _ when name.Equals("Cargo".AsSpan(), StringComparison.Ordinal):
                result = global::Acars.Models.SimClient.Enums.AircraftType.Cargo;
                return true;
            case var _ when name.Equals("GeneralAviation".AsSpan(), StringComparison.Ordinal):
                result = global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation;
                return true;
            case var _ when name.Equals("Helicopter".AsSpan(), StringComparison.Ordinal):
                result = global::Acars.Models.SimClient.Enums.AircraftType.Helicopter;
                return true;
            default:
                if (int.TryParse(name, out var asInt))
                {
                    result = (global::Acars.Models.SimClient.Enums.AircraftType)asInt;
                    return true;
                }
                break;
        }
        result = global::Acars.Models.SimClient.Enums.AircraftType.Airliner;
        return false;
    }

    /// <summary>
    /// Retrieve an array of the values of the <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> enum.
    /// </summary>
    public static global::Acars.Models.SimClient.Enums.AircraftType[] GetValues() => new global::Acars.Models.SimClient.Enums.AircraftType[]
    {
        global::Acars.Models.SimClient.Enums.AircraftType.Airliner,
        global::Acars.Models.SimClient.Enums.AircraftType.Cargo,
        global::Acars.Models.SimClient.Enums.AircraftType.GeneralAviation,
        global::Acars.Models.SimClient.Enums.AircraftType.Helicopter,
    };

    /// <summary>
    /// Retrieve an array of the names of the <see cref="global::Acars.Models.SimClient.Enums.AircraftType"/> enum.
    /// </summary>
    public static string[] GetNames() => new string[]
    {
        "Airliner",
        "Cargo",
        "GeneralAviation",
        "Helicopter",
    };
}
