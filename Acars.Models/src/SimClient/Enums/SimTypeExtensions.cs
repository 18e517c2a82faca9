using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Acars.Models.SimClient.Enums;

/// <summary>
/// Extension methods for SimType.
/// </summary>
[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class SimTypeExtensions
{
    /// <summary>
    /// The number of unique values for SimType.
    /// </summary>
    public const int Length = 8;

    /// <summary>
    /// Returns the string representation of the SimType value.
    /// </summary>
    /// <remarks>
    /// If the value does not have a defined name, the integral value will be returned.
    /// </remarks>
    /// <param name="value">The enum value.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ToStringFast(this SimType value) =>
        value switch
        {
            SimType.None => nameof(SimType.None),
            SimType.Prepar3D => "Prepar3d",
            SimType.Xplane => "X-Plane",
            SimType.FlightSimulator => "Microsoft Flight Simulator 2020",
            SimType.Fsx => "FSX",
            SimType.Fs9 => "FS9",
            SimType.FlightSimulator2020 => "Microsoft Flight Simulator 2020",
            SimType.FlightSimulator2024 => "Microsoft Flight Simulator 2024",
            _ => value.ToString(),
        };

    /// <summary>
    /// Returns a value indicating whether the value is one of the defined SimType values.
    /// </summary>
    /// <param name="value">The value to check.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(SimType value) =>
        value switch
        {
            SimType.None => true,
            SimType.Prepar3D => true,
            SimType.Xplane => true,
            SimType.FlightSimulator => true,
            SimType.Fsx => true,
            SimType.Fs9 => true,
            SimType.FlightSimulator2020 => true,
            SimType.FlightSimulator2024 => true,
            _ => false,
        };

    /// <summary>
    /// Returns a value indicating whether the value is one of the defined SimType values.
    /// </summary>
    /// <param name="name">The name to check.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(string name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Returns a value indicating whether the value is one of the defined SimType values.
    /// </summary>
    /// <param name="name">The name to check.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        var hasMatch = false;
        if(allowMatchingMetadataAttribute)
        {
            hasMatch = name switch
            {
                "None" => true,
                "Prepar3d" => true,
                "X-Plane" => true,
                "Microsoft Flight Simulator 2020" => true,
                "FSX" => true,
                "FS9" => true,
                "Microsoft Flight Simulator 2024" => true,
                _ => false
            };
        }
        if(hasMatch)
        {
            return true;
        }
        return name switch
        {
            "None" => true,
            "Prepar3D" => true,
            "Xplane" => true,
            "FlightSimulator" => true,
            "Fsx" => true,
            "Fs9" => true,
            "FlightSimulator2020" => true,
            "FlightSimulator2024" => true,
            _ => false
        };
    }

    /// <summary>
    /// Returns a value indicating whether the value is one of the defined SimType values.
    /// </summary>
    /// <param name="name">The name to check.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(in ReadOnlySpan<char> name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);
    
    /// <summary>
    /// Returns a value indicating whether the value is one of the defined SimType values.
    /// </summary>
    /// <param name="name">The name to check.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var hasMatch = false;
        if(allowMatchingMetadataAttribute)
        {
            hasMatch = name switch
            {
                "None" => true,
                "Prepar3d" => true,
                "X-Plane" => true,
                "Microsoft Flight Simulator 2020" => true,
                "FSX" => true,
                "FS9" => true,
                "Microsoft Flight Simulator 2024" => true,
                _ => false
            };
        }
        if(hasMatch)
        {
            return true;
        }
        return name switch
        {
            "None" => true,
            "Prepar3D" => true,
            "Xplane" => true,
            "FlightSimulator" => true,
            "Fsx" => true,
            "Fs9" => true,
            "FlightSimulator2020" => true,
            "FlightSimulator2024" => true,
            _ => false
        };
    }

    /// <summary>
    /// Converts the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType Parse([NotNullWhen(true)] string name)
    {
        if (!TryParse(name, out SimType parsed))
        {
            return ThrowValueNotFound(name);
        }

        return parsed;
    }

    /// <summary>
    /// Converts the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType Parse([NotNullWhen(true)] string name, bool ignoreCase)
    {
        if (!TryParse(name, out SimType parsed, ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return parsed;
    }

    /// <summary>
    /// Converts the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType Parse([NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out SimType parsed, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }

        return parsed;
    }
    #if NETCOREAPP3_0_OR_GREATER
    [DoesNotReturn]
    #endif
    private static SimType ThrowValueNotFound(string name)
    {
        throw new ArgumentException("Requested value '" + name + "' was not found.");
    }

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([NotNullWhen(true)] string name, out SimType value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([NotNullWhen(true)] string name, out SimType value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([NotNullWhen(true)] string name, out SimType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }
        else
        {
            return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
        }
    }

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value, ignoring case.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseIgnoreCase([NotNullWhen(true)] string name, out SimType value, bool allowMatchingMetadataAttribute)
    {
        if(allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case { } when name.Equals("None", StringComparison.OrdinalIgnoreCase): value = SimType.None; return true;
                case { } when name.Equals("Prepar3d", StringComparison.OrdinalIgnoreCase): value = SimType.Prepar3D; return true;
                case { } when name.Equals("X-Plane", StringComparison.OrdinalIgnoreCase): value = SimType.Xplane; return true;
                case { } when name.Equals("Microsoft Flight Simulator 2020", StringComparison.OrdinalIgnoreCase): value = SimType.FlightSimulator; return true;
                case { } when name.Equals("FSX", StringComparison.OrdinalIgnoreCase): value = SimType.Fsx; return true;
                case { } when name.Equals("FS9", StringComparison.OrdinalIgnoreCase): value = SimType.Fs9; return true;
                case { } when name.Equals("Microsoft Flight Simulator 2024", StringComparison.OrdinalIgnoreCase): value = SimType.FlightSimulator2024; return true;
            }
        }
        switch (name)
        {
            case { } when name.Equals("None", StringComparison.OrdinalIgnoreCase): value = SimType.None; return true;
            case { } when name.Equals("Prepar3D", StringComparison.OrdinalIgnoreCase): value = SimType.Prepar3D; return true;
            case { } when name.Equals("Xplane", StringComparison.OrdinalIgnoreCase): value = SimType.Xplane; return true;
            case { } when name.Equals("FlightSimulator", StringComparison.OrdinalIgnoreCase): value = SimType.FlightSimulator; return true;
            case { } when name.Equals("Fsx", StringComparison.OrdinalIgnoreCase): value = SimType.Fsx; return true;
            case { } when name.Equals("Fs9", StringComparison.OrdinalIgnoreCase): value = SimType.Fs9; return true;
            case { } when name.Equals("FlightSimulator2020", StringComparison.OrdinalIgnoreCase): value = SimType.FlightSimulator2020; return true;
            case { } when name.Equals("FlightSimulator2024", StringComparison.OrdinalIgnoreCase): value = SimType.FlightSimulator2024; return true;
            default:
                if (int.TryParse(name, out var number))
                {
                    value = (SimType)number;
                    return true;
                }
                break;
        }

        value = default;
        return false;
    }

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value, matching case.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseWithCase([NotNullWhen(true)] string name, out SimType value, bool allowMatchingMetadataAttribute)
    {
        if(allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "None": value = SimType.None; return true;
                case "Prepar3d": value = SimType.Prepar3D; return true;
                case "X-Plane": value = SimType.Xplane; return true;
                case "Microsoft Flight Simulator 2020": value = SimType.FlightSimulator; return true;
                case "FSX": value = SimType.Fsx; return true;
                case "FS9": value = SimType.Fs9; return true;
                case "Microsoft Flight Simulator 2024": value = SimType.FlightSimulator2024; return true;
            }
        }
        switch (name)
        {
            case "None": value = SimType.None; return true;
            case "Prepar3D": value = SimType.Prepar3D; return true;
            case "Xplane": value = SimType.Xplane; return true;
            case "FlightSimulator": value = SimType.FlightSimulator; return true;
            case "Fsx": value = SimType.Fsx; return true;
            case "Fs9": value = SimType.Fs9; return true;
            case "FlightSimulator2020": value = SimType.FlightSimulator2020; return true;
            case "FlightSimulator2024": value = SimType.FlightSimulator2024; return true;
            default:
                if (int.TryParse(name, out var number))
                {
                    value = (SimType)number;
                    return true;
                }
                break;
        }

        value = default;
        return false;
    }
    /// <summary>
    /// Converts the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out SimType parsed))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return parsed;
    }

    /// <summary>
    /// Converts the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out SimType parsed, ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return parsed;
    }

    /// <summary>
    /// Converts the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out SimType parsed, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return parsed;
    }

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out SimType value)
        => TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="value">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out SimType value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="ignoreCase">Whether to ignore casing.</param>
    /// <param name="result">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out SimType result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
        }
        else
        {
            return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
        }
    }

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value, ignoring case.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="result">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out SimType result, bool allowMatchingMetadataAttribute)
    {
        if(allowMatchingMetadataAttribute)
        {
            if (name.Equals("None", StringComparison.OrdinalIgnoreCase)) { result = SimType.None; return true; }
            if (name.Equals("Prepar3d", StringComparison.OrdinalIgnoreCase)) { result = SimType.Prepar3D; return true; }
            if (name.Equals("X-Plane", StringComparison.OrdinalIgnoreCase)) { result = SimType.Xplane; return true; }
            if (name.Equals("Microsoft Flight Simulator 2020", StringComparison.OrdinalIgnoreCase)) { result = SimType.FlightSimulator; return true; }
            if (name.Equals("FSX", StringComparison.OrdinalIgnoreCase)) { result = SimType.Fsx; return true; }
            if (name.Equals("FS9", StringComparison.OrdinalIgnoreCase)) { result = SimType.Fs9; return true; }
            if (name.Equals("Microsoft Flight Simulator 2024", StringComparison.OrdinalIgnoreCase)) { result = SimType.FlightSimulator2024; return true; }
        }
        if (name.Equals("None", StringComparison.OrdinalIgnoreCase)) { result = SimType.None; return true; }
        if (name.Equals("Prepar3D", StringComparison.OrdinalIgnoreCase)) { result = SimType.Prepar3D; return true; }
        if (name.Equals("Xplane", StringComparison.OrdinalIgnoreCase)) { result = SimType.Xplane; return true; }
        if (name.Equals("FlightSimulator", StringComparison.OrdinalIgnoreCase)) { result = SimType.FlightSimulator; return true; }
        if (name.Equals("Fsx", StringComparison.OrdinalIgnoreCase)) { result = SimType.Fsx; return true; }
        if (name.Equals("Fs9", StringComparison.OrdinalIgnoreCase)) { result = SimType.Fs9; return true; }
        if (name.Equals("FlightSimulator2020", StringComparison.OrdinalIgnoreCase)) { result = SimType.FlightSimulator2020; return true; }
        if (name.Equals("FlightSimulator2024", StringComparison.OrdinalIgnoreCase)) { result = SimType.FlightSimulator2024; return true; }
        if (int.TryParse(name, out var number))
        {
            result = (SimType)number;
            return true;
        }

        result = default;
        return false;
    }

    /// <summary>
    /// Tries to convert the name or numeric value of a SimType to the equivalent value, matching case.
    /// </summary>
    /// <param name="name">A string containing the name or value to convert.</param>
    /// <param name="result">When this method returns, contains an object of type SimType whose value is represented by <paramref name="name"/> if the parse operation succeeds.</param>
    /// <param name="allowMatchingMetadataAttribute">If <c>true</c> includes looking for values that match the [EnumMember] or [Display] attribute values.</param>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out SimType result, bool allowMatchingMetadataAttribute)
    {
        if(allowMatchingMetadataAttribute)
        {
            if (name.Equals("None", StringComparison.Ordinal)) { result = SimType.None; return true; }
            if (name.Equals("Prepar3d", StringComparison.Ordinal)) { result = SimType.Prepar3D; return true; }
            if (name.Equals("X-Plane", StringComparison.Ordinal)) { result = SimType.Xplane; return true; }
            if (name.Equals("Microsoft Flight Simulator 2020", StringComparison.Ordinal)) { result = SimType.FlightSimulator; return true; }
            if (name.Equals("FSX", StringComparison.Ordinal)) { result = SimType.Fsx; return true; }
            if (name.Equals("FS9", StringComparison.Ordinal)) { result = SimType.Fs9; return true; }
            if (name.Equals("Microsoft Flight Simulator 2024", StringComparison.Ordinal)) { result = SimType.FlightSimulator2024; return true; }
        }
        if (name.Equals("None", StringComparison.Ordinal)) { result = SimType.None; return true; }
        if (name.Equals("Prepar3D", StringComparison.Ordinal)) { result = SimType.Prepar3D; return true; }
        if (name.Equals("Xplane", StringComparison.Ordinal)) { result = SimType.Xplane; return true; }
        if (name.Equals("FlightSimulator", StringComparison.Ordinal)) { result = SimType.FlightSimulator; return true; }
        if (name.Equals("Fsx", StringComparison.Ordinal)) { result = SimType.Fsx; return true; }
        if (name.Equals("Fs9", StringComparison.Ordinal)) { result = SimType.Fs9; return true; }
        if (name.Equals("FlightSimulator2020", StringComparison.Ordinal)) { result = SimType.FlightSimulator2020; return true; }
        if (name.Equals("FlightSimulator2024", StringComparison.Ordinal)) { result = SimType.FlightSimulator2024; return true; }
        if (int.TryParse(name, out var number))
        {
            result = (SimType)number;
            return true;
        }

        result = default;
        return false;
    }
    /// <summary>
    /// Retrieves an array of the values of the constants in a specified enumeration.
    /// </summary>
    /// <remarks>
    /// This method makes a defensive copy of any internally cached values.
    /// </remarks>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SimType[] GetValues()
        => new[]
        {
            SimType.None,
            SimType.Prepar3D,
            SimType.Xplane,
            SimType.FlightSimulator,
            SimType.Fsx,
            SimType.Fs9,
            SimType.FlightSimulator2020,
            SimType.FlightSimulator2024,
        };
        
    /// <summary>
    /// Retrieves an array of the names of the constants in a specified enumeration.
    /// </summary>
    /// <remarks>
    /// This method makes a defensive copy of any internally cached values.
    /// </remarks>
    [CompilerGenerated]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string[] GetNames()
        => new[]
        {
            "None",
            "Prepar3D",
            "Xplane",
            "FlightSimulator",
            "Fsx",
            "Fs9",
            "FlightSimulator2020",
            "FlightSimulator2024",
        };
}
