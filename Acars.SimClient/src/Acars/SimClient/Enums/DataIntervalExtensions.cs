using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace Acars.SimClient.Enums;
/// <summary>
/// Provides extension methods for the <see cref="Acars.SimClient.Enums.DataInterval"/> enum.
/// </summary>
[GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class DataIntervalExtensions
{
    /// <summary>
    /// The number of items in the <see cref="Acars.SimClient.Enums.DataInterval"/> enum.
    /// </summary>
    public const int Length = 4;

    /// <summary>
    /// Returns the string representation of the <see cref="Acars.SimClient.Enums.DataInterval"/> value.
    /// </summary>
    public static string ToStringFast(this DataInterval value)
        => value switch
        {
            DataInterval.Reduced => nameof(DataInterval.Reduced),
            DataInterval.Normal => nameof(DataInterval.Normal),
            DataInterval.Increased => nameof(DataInterval.Increased),
            DataInterval.Extreme => nameof(DataInterval.Extreme),
            _ => value.ToString(),
        };

    /// <summary>
    /// Indicates whether the value exists in the enum.
    /// </summary>
    public static bool IsDefined(DataInterval value)
        => value switch
        {
            DataInterval.Reduced => true,
            DataInterval.Normal => true,
            DataInterval.Increased => true,
            DataInterval.Extreme => true,
            _ => false,
        };

    /// <summary>
    /// Indicates whether the value exists in the enum.
    /// </summary>
    public static bool IsDefined(string name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Indicates whether the value exists in the enum.
    /// </summary>
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
        => name switch
        {
            nameof(DataInterval.Reduced) => true,
            nameof(DataInterval.Normal) => true,
            nameof(DataInterval.Increased) => true,
            nameof(DataInterval.Extreme) => true,
            _ => false,
        };

    /// <summary>
    /// Indicates whether the value exists in the enum.
    /// </summary>
    public static bool IsDefined(in ReadOnlySpan<char> name)
        => IsDefined(in name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Indicates whether the value exists in the enum.
    /// </summary>
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var nameSpan = name;
        
        if (nameSpan.Equals(nameof(DataInterval.Reduced).AsSpan(), StringComparison.Ordinal)) {
            return true;
        }
        
        if (nameSpan.Equals(nameof(DataInterval.Normal).AsSpan(), StringComparison.Ordinal)) {
            return true;
        }
        
        if (nameSpan.Equals(nameof(DataInterval.Increased).AsSpan(), StringComparison.Ordinal)) {
            return true;
        }
        
        if (nameSpan.Equals(nameof(DataInterval.Extreme).AsSpan(), StringComparison.Ordinal)) {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Tries to find the value of a member from a string of its name.
    /// </summary>
    /// <exception cref="System.ArgumentException">
    /// The value is not found.
    /// </exception>
    public static DataInterval Parse([NotNullWhen(true)] string? name)
        => TryParse(name, out DataInterval result, ignoreCase: false)
            ? result
            : ThrowValueNotFound(name);

    /// <summary>
    /// Tries to find the value of a member from a string of its name.
    /// </summary>
    /// <exception cref="System.ArgumentException">
    /// The value is not found.
    /// </exception>
    public static DataInterval Parse([NotNullWhen(true)] string? name, bool ignoreCase)
        => TryParse(name, out DataInterval result, ignoreCase: ignoreCase)
            ? result
            : ThrowValueNotFound(name);

    /// <summary>
    /// Tries to find the value of a member from a string of its name.
    /// </summary>
    /// <exception cref="System.ArgumentException">
    /// The value is not found.
    /// </exception>
    public static DataInterval Parse([NotNullWhen(true)] string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => TryParse(name, out DataInterval result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute)
            ? result
            : ThrowValueNotFound(name);

    [DoesNotReturn]
    private static DataInterval ThrowValueNotFound(string? name)
        => throw new ArgumentException($"Requested value '{name}' was not found.");

    /// <summary>
    /// Tries to find the value of a member of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum from a string of its name.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? name, out DataInterval value)
        => TryParse(name, out value, ignoreCase: false);

    /// <summary>
    /// Tries to find the value of a member of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum from a string of its name.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? name, out DataInterval value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Tries to find the value of a member of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum from a string of its name.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? name, out DataInterval value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        return ignoreCase
            ? TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute)
            : TryParseWithCase(name, out value, allowMatchingMetadataAttribute);

        static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out DataInterval value, bool allowMatchingMetadataAttribute)
        {
            if (name is null)
            {
                value = default;
                return false;
            }

            switch (name)
            {
                case var _ when name.Equals(nameof(DataInterval.Reduced), StringComparison.OrdinalIgnoreCase):
                    value = DataInterval.Reduced;
                    return true;
                case var _ when name.Equals(nameof(DataInterval.Normal), StringComparison.OrdinalIgnoreCase):
                    value = DataInterval.Normal;
                    return true;
                case var _ when name.Equals(nameof(DataInterval.Increased), StringComparison.OrdinalIgnoreCase):
                    value = DataInterval.Increased;
                    return true;
                case var _ when name.Equals(nameof(DataInterval.Extreme), StringComparison.OrdinalIgnoreCase):
                    value = DataInterval.Extreme;
                    return true;
                case var _ when int.TryParse(name, out var num):
                    value = (DataInterval)num;
                    return true;
            }
                
            value = default;
            return false;
        }

        static bool TryParseWithCase([NotNullWhen(true)] string? name, out DataInterval value, bool allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case nameof(DataInterval.Reduced):
                    value = DataInterval.Reduced;
                    return true;
                case nameof(DataInterval.Normal):
                    value = DataInterval.Normal;
                    return true;
                case nameof(DataInterval.Increased):
                    value = DataInterval.Increased;
                    return true;
                case nameof(DataInterval.Extreme):
                    value = DataInterval.Extreme;
                    return true;
                case var _ when int.TryParse(name, out var num):
                    value = (DataInterval)num;
                    return true;
            }
                
            value = default;
            return false;
        }
    }

    /// <summary>
    /// Tries to find the value of a member from a string of its name.
    /// </summary>
    /// <exception cref="System.ArgumentException">
    /// The value is not found.
    /// </exception>
    public static DataInterval Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
        => TryParse(in name, out DataInterval result, ignoreCase: false)
            ? result
            : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Tries to find the value of a member from a string of its name.
    /// </summary>
    /// <exception cref="System.ArgumentException">
    /// The value is not found.
    /// </exception>
    public static DataInterval Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
        => TryParse(in name, out DataInterval result, ignoreCase: ignoreCase)
            ? result
            : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Tries to find the value of a member from a string of its name.
    /// </summary>
    /// <exception cref="System.ArgumentException">
    /// The value is not found.
    /// </exception>
    public static DataInterval Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
        => TryParse(in name, out DataInterval result, ignoreCase: ignoreCase, allowMatchingMetadataAttribute: allowMatchingMetadataAttribute)
            ? result
            : ThrowValueNotFound(name.ToString());

    /// <summary>
    /// Tries to find the value of a member of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum from a string of its name.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out DataInterval value)
        => TryParse(in name, out value, ignoreCase: false);

    /// <summary>
    /// Tries to find the value of a member of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum from a string of its name.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out DataInterval value, bool ignoreCase)
        => TryParse(in name, out value, ignoreCase, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Tries to find the value of a member of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum from a string of its name.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out DataInterval result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        return ignoreCase
            ? TryParseIgnoreCase(in name, out result, allowMatchingMetadataAttribute)
            : TryParseWithCase(in name, out result, allowMatchingMetadataAttribute);

        static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out DataInterval result, bool allowMatchingMetadataAttribute)
        {
            if (name.Equals(nameof(DataInterval.Reduced).AsSpan(), StringComparison.OrdinalIgnoreCase)) {
                result = DataInterval.Reduced;
                return true;
            }
            
            if (name.Equals(nameof(DataInterval.Normal).AsSpan(), StringComparison.OrdinalIgnoreCase)) {
                result = DataInterval.Normal;
                return true;
            }
            
            if (name.Equals(nameof(DataInterval.Increased).AsSpan(), StringComparison.OrdinalIgnoreCase)) {
                result = DataInterval.Increased;
                return true;
            }
            
            if (name.Equals(nameof(DataInterval.Extreme).AsSpan(), StringComparison.OrdinalIgnoreCase)) {
                result = DataInterval.Extreme;
                return true;
            }
            
            if (int.TryParse(name.ToString(), out var num)) {
                result = (DataInterval)num;
                return true;
            }
            
            result = default;
            return false;
        }

        static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out DataInterval result, bool allowMatchingMetadataAttribute)
        {
            if (name.Equals(nameof(DataInterval.Reduced).AsSpan(), StringComparison.Ordinal)) {
                result = DataInterval.Reduced;
                return true;
            }
            
            if (name.Equals(nameof(DataInterval.Normal).AsSpan(), StringComparison.Ordinal)) {
                result = DataInterval.Normal;
                return true;
            }
            
            if (name.Equals(nameof(DataInterval.Increased).AsSpan(), StringComparison.Ordinal)) {
                result = DataInterval.Increased;
                return true;
            }
            
            if (name.Equals(nameof(DataInterval.Extreme).AsSpan(), StringComparison.Ordinal)) {
                result = DataInterval.Extreme;
                return true;
            }
            
            if (int.TryParse(name.ToString(), out var num)) {
                result = (DataInterval)num;
                return true;
            }
            
            result = default;
            return false;
        }
    }


    /// <summary>
    /// Retrieves an array of the values of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum.
    /// </summary>
    /// <remarks>
    /// This method returns a new array on each call - consider caching the result
    /// </remarks>
    public static DataInterval[] GetValues()
        => new DataInterval[]
        {
            DataInterval.Reduced,
            DataInterval.Normal,
            DataInterval.Increased,
            DataInterval.Extreme,
        };

    /// <summary>
    /// Retrieves an array of the names of the <see cref="Acars.SimClient.Enums.DataInterval"/> enum.
    /// </summary>
    /// <remarks>
    /// This method returns a new array on each call - consider caching the result
    /// </remarks>
    public static string[] GetNames()
        => new string[]
        {
            "Reduced",
            "Normal",
            "Increased",
            "Extreme",
        };
}
