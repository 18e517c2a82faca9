using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
namespace Acars.SimClient {
/// <summary>
/// Extension methods for <see cref="global::Acars.SimClient.SimEvent"/>.
/// </summary>
 [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]public static class SimEventExtensions
{
    /// <summary>
    /// The number of results represented in the enum
    /// </summary>
    public const int Length = 1;

    /// <summary>
    /// Returns the string representation of the <see cref="global::Acars.SimClient.SimEvent"/> value.
    /// If the value it not a named value, the result of <c>value.ToString()</c> is returned.
    /// </summary>
    /// <param name="value">value to convert to a string</param>
    /// <remarks>The returned string is not equivalent to <c>value.ToString()</c>
    /// Differences are:
    /// - Value is not defined -> this method returns the same value as <c>value.ToString()</c>.
    /// - The enum has the `[Flags]` attribute -> this method does not return a comma-separated
    ///   string for values which are not explicitly named, while <c>value.ToString()</c> does.
    /// </remarks>
    /// <returns>The string representation for the enum value</returns>
    public static string ToStringFast(this global::Acars.SimClient.SimEvent value)
    {
        return value switch{
            global::Acars.SimClient.SimEvent.Pause => "Pause",
            _ => value.ToString(),
        };
    }

    /// <summary>
    /// Determines whether the <see cref="global::Acars.SimClient.SimEvent"/> has a defined value.
    /// </summary>
    /// <param name="value">value to check</param>
    /// <returns>
    /// True if the value has a defined name; otherwise false.
    /// </returns>
    public static bool IsDefined(global::Acars.SimClient.SimEvent value)
    {
        return value switch{
            
            global::Acars.SimClient.SimEvent.Pause => true,

            _ => false
        };
    }

    /// <summary>
    /// Determines whether the <see cref="global::Acars.SimClient.SimEvent"/> has a defined name.
    /// </summary>
    /// <param name="name">name to check</param>
    /// <returns>
    /// True if the value has a defined value; otherwise false.
    /// </returns>
    public static bool IsDefined(string name)
    {
        return IsDefined(name, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Determines whether the <see cref="global::Acars.SimClient.SimEvent"/> has a defined name.
    /// </summary>
    /// <param name="name">name to check</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If true, members that are annotated with an attribute that matches
    /// [System.Runtime.Serialization.EnumMemberAttribute] and have a matching 
    /// member name will also be considered defined.
    /// </param>
    /// <returns>
    /// True if the name has a defined value; otherwise false.
    /// </returns>
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            return name switch{
                "Pause" => true,

                _ => IsDefined(name, allowMatchingMetadataAttribute: false)
            };
        }

        return name switch{
            "Pause" => true,

            _ => false
        };
    }

    /// <summary>
    /// Determines whether the <see cref="global::Acars.SimClient.SimEvent"/> has a defined name.
    /// </summary>
    /// <param name="name">name to check</param>
    /// <returns>
    /// True if the name has a defined value; otherwise false.
    /// </returns>
    public static bool IsDefined(in ReadOnlySpan<char> name)
    {
        return IsDefined(name, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Determines whether the <see cref="global::Acars.SimClient.SimEvent"/> has a defined name.
    /// </summary>
    /// <param name="name">name to check</param>
    /// <param name="allowMatchingMetadataAttribute">
    /// If true, members that are annotated with an attribute that matches
    /// [System.Runtime.Serialization.EnumMemberAttribute] and have a matching 
    /// member name will also be considered defined.
    /// </param>
    /// <returns>
    /// True if the name has a defined value; otherwise false.
    /// </returns>
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            return name switch{
                
                _ when name.Equals("Pause".AsSpan(), StringComparison.Ordinal) => true,
                
                _ => IsDefined(name, allowMatchingMetadataAttribute: false)
            };
        }

        return name switch{
            
            _ when name.Equals("Pause".AsSpan(), StringComparison.Ordinal) => true,

            _ => false
        };
    }

    /// <summary>
    /// Converts the string representation of a constant to a <see cref="global::Acars.SimClient.SimEvent"/> object.
    /// A parameter specifies whether the operation is case-sensitive.
    /// An exception is thrown if <paramref name="name"/> is either an empty string ("") or only contains whitespace.
    /// An exception is thrown if <paramref name="name"/> is either a value that does not 
    /// represent a member of the named constant, or represents a numeric value but is not explicitly defined as a valid underlying value.
    /// </summary>
    public static global::Acars.SimClient.SimEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name)
    {
        if (!TryParse(name, out var result, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    /// <summary>
    /// Converts the string representation of a constant to a <see cref="global::Acars.SimClient.SimEvent"/> object.
    /// A parameter specifies whether the operation is case-sensitive.
    /// An exception is thrown if <paramref name="name"/> is either an empty string ("") or only contains whitespace.
    /// An exception is thrown if <paramref name="name"/> is either a value that does not 
    /// represent a member of the named constant, or represents a numeric value but is not explicitly defined as a valid underlying value.
    /// </summary>
    public static global::Acars.SimClient.SimEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, bool ignoreCase)
    {
        if (!TryParse(name, out var result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    /// <summary>
    /// Converts the string representation of a constant to a <see cref="global::Acars.SimClient.SimEvent"/> object.
    /// A parameter specifies whether the operation is case-sensitive. A parameter specifies whether to accept matches from underlying values.
    /// An exception is thrown if <paramref name="name"/> is either an empty string ("") or only contains whitespace.
    /// An exception is thrown if <paramref name="name"/> is either a value that does not 
    /// represent a member of the named constant, or represents a numeric value but is not explicitly defined as a valid underlying value.
    /// </summary>
    public static global::Acars.SimClient.SimEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    [DoesNotReturn]
    private static global::Acars.SimClient.SimEvent ThrowValueNotFound(string? result)
        => throw new ArgumentException($"Requested value '{result}' was not found.");

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent
    /// enumerated object. Returns a value that indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, out global::Acars.SimClient.SimEvent value)
    {
        return TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent
    /// enumerated object. A parameter specifies whether the operation is case-sensitive.
    /// Returns a value that indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, out global::Acars.SimClient.SimEvent value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent
    /// enumerated object. A parameter specifies whether the operation is case-sensitive. A parameter specifies whether to accept matches from underlying values.
    /// Returns a value that indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, out global::Acars.SimClient.SimEvent value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
    }
    
    private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, out global::Acars.SimClient.SimEvent value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                
                case {} when name.Equals("Pause", StringComparison.OrdinalIgnoreCase): value = global::Acars.SimClient.SimEvent.Pause; return true;
            }
        }

        switch (name)
        {
            
            case {} when name.Equals("Pause", StringComparison.OrdinalIgnoreCase): value = global::Acars.SimClient.SimEvent.Pause; return true;

            case {} when int.TryParse(name, out var __tmp_int):
                value = (global::Acars.SimClient.SimEvent) __tmp_int;
                return true;
        }

        value = default(global::Acars.SimClient.SimEvent);
        return false;
    } 
    
    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)]string? name, out global::Acars.SimClient.SimEvent value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                
                case "Pause": value = global::Acars.SimClient.SimEvent.Pause; return true;
            }
        }

        switch (name)
        {
            
            case "Pause": value = global::Acars.SimClient.SimEvent.Pause; return true;

            case {} when int.TryParse(name, out var __tmp_int):
                value = (global::Acars.SimClient.SimEvent) __tmp_int;
                return true;
        }

        value = default(global::Acars.SimClient.SimEvent);
        return false;
    } 

#if NETCOREAPP3_0_OR_GREATER
    /// <summary>
    /// Converts a span containing the name of one or more enumerated constants to an equivalent
    /// enumerated object Returns a value that indicates whether the conversion succeeded.
    /// An exception is thrown if <paramref name="name"/> is either an empty string ("") or only contains whitespace.
    /// An exception is thrown if <paramref name="name"/> is either a value that does not 
    /// represent a member of the named constant, or represents a numeric value but is not explicitly defined as a valid underlying value.
    /// </summary>
    public static global::Acars.SimClient.SimEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out var result, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    /// <summary>
    /// Converts a span containing the name of one or more enumerated constants to an equivalent
    /// enumerated object Returns a value that indicates whether the conversion succeeded.
    /// An exception is thrown if <paramref name="name"/> is either an empty string ("") or only contains whitespace.
    /// An exception is thrown if <paramref name="name"/> is either a value that does not 
    /// represent a member of the named constant, or represents a numeric value but is not explicitly defined as a valid underlying value.
    /// </summary>
    public static global::Acars.SimClient.SimEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out var result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    /// <summary>
    /// Converts a span containing the name of one or more enumerated constants to an equivalent
    /// enumerated object Returns a value that indicates whether the conversion succeeded.
    /// An exception is thrown if <paramref name="name"/> is either an empty string ("") or only contains whitespace.
    /// An exception is thrown if <paramref name="name"/> is either a value that does not 
    /// represent a member of the named constant, or represents a numeric value but is not explicitly defined as a valid underlying value.
    /// </summary>
    public static global::Acars.SimClient.SimEvent Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent
    /// enumerated object. Returns a value that indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.SimClient.SimEvent value)
    {
        return TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent
    /// enumerated object. A parameter specifies whether the operation is case-sensitive.
    /// Returns a value that indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.SimClient.SimEvent value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent
    /// enumerated object. A parameter specifies whether the operation is case-sensitive. A parameter specifies whether to accept matches from underlying values.
    /// Returns a value that indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.SimClient.SimEvent result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.SimClient.SimEvent result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                
                case { } when name.Equals("Pause".AsSpan(), StringComparison.OrdinalIgnoreCase): result = global::Acars.SimClient.SimEvent.Pause; return true;
            }
        }

        switch (name)
        {
            
            case { } when name.Equals("Pause".AsSpan(), StringComparison.OrdinalIgnoreCase): result = global::Acars.SimClient.SimEvent.Pause; return true;

            case {} when int.TryParse(name.ToString(), out var __tmp_int):
                result = (global::Acars.SimClient.SimEvent)__tmp_int;
                return true;
        }

        result = default(global::Acars.SimClient.SimEvent);
        return false;
    }

    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in ReadOnlySpan<char> name, out global::Acars.SimClient.SimEvent result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                
                case { } when name.Equals("Pause".AsSpan(), StringComparison.Ordinal): result = global::Acars.SimClient.SimEvent.Pause; return true;
            }
        }

        switch (name)
        {
            
            case { } when name.Equals("Pause".AsSpan(), StringComparison.Ordinal): result = global::Acars.SimClient.SimEvent.Pause; return true;

            case {} when int.TryParse(name.ToString(), out var __tmp_int):
                result = (global::Acars.SimClient.SimEvent)__tmp_int;
                return true;
        }

        result = default(global::Acars.SimClient.SimEvent);
        return false;
    }
#endif

    /// <summary>
    /// Retrieves an array of the values of the constants in a specified <see cref="global::Acars.SimClient.SimEvent"/>.
    /// </summary>
    public static global::Acars.SimClient.SimEvent[] GetValues()
    {
        return new global::Acars.SimClient.SimEvent[]
        {
            global::Acars.SimClient.SimEvent.Pause,
        };
    }

    /// <summary>
    /// Retrieves an array of the names of the constants in a specified <see cref="global::Acars.SimClient.SimEvent"/>.
    /// </summary>
    public static string[] GetNames()
    {
        return new string[]
        {
            "Pause",
        };
    }
}
}
