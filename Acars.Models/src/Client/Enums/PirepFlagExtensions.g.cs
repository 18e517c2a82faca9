using System;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Models.Client.Enums;

[System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class PirepFlagExtensions
{
    /// <summary>
    /// The number of defined values in this enum
    /// </summary>
    public const int Length = 2;
    
    /// <summary>
    /// Converts an enum value to its string representation
    /// </summary>
    public static string ToStringFast(this PirepFlag value)
    {
        return value switch
        {
            PirepFlag.None => "None",
            PirepFlag.WentAbove10k => "WentAbove10k",
            _ => value.ToString()
        };
    }
        
    /// <inheritdoc cref="System.Enum.IsDefined(Type,object)" />
    public static bool IsDefined(PirepFlag value) => value switch
    {
        PirepFlag.None => true,
        PirepFlag.WentAbove10k => true,
        _ => false
    };
    
    /// <inheritdoc cref="System.Enum.IsDefined(Type,object)" />
    public static bool IsDefined(string name) => IsDefined(name, false);
    
    /// <inheritdoc cref="System.Enum.IsDefined(Type,object)" />
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute) => name switch
    {
        "None" => true,
        "WentAbove10k" => true,
        _ => false
    };
    
    /// <inheritdoc cref="System.Enum.IsDefined(Type,object)" />
    public static bool IsDefined(in ReadOnlySpan<char> name) => IsDefined(name, false);
    
    /// <inheritdoc cref="System.Enum.IsDefined(Type,object)" />
    public static bool IsDefined(in ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute) 
    {
        ReadOnlySpan<char> nameAsSpan = name;
        if (nameAsSpan.Equals("None".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        if (nameAsSpan.Equals("WentAbove10k".AsSpan(), StringComparison.Ordinal))
        {
            return true;
        }
        
        return false;
    }
    
    /// <inheritdoc cref="Enum.Parse(Type,string)" />
    public static PirepFlag Parse([NotNullWhen(true)] string? name)
    {
        if (!TryParse(name, out var result, false, false))
        {
            return ThrowValueNotFound(name);
        }
        return result;
    }
    
    /// <inheritdoc cref="Enum.Parse(Type,string,bool)" />
    public static PirepFlag Parse([NotNullWhen(true)] string? name, bool ignoreCase)
    {
        if (!TryParse(name, out var result, ignoreCase, false))
        {
            return ThrowValueNotFound(name);
        }
        return result;
    }
    
    /// <inheritdoc cref="Enum.Parse(Type,string,bool)" />
    public static PirepFlag Parse([NotNullWhen(true)] string? name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var result, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }
        return result;
    }
    
    [DoesNotReturn]
    private static PirepFlag ThrowValueNotFound(string? name)
    {
        throw new ArgumentException($"Requested value '{name}' was not found.");
    }
    
    /// <inheritdoc cref="Enum.TryParse(string,out TEnum)" />
    public static bool TryParse([NotNullWhen(true)] string? name, out PirepFlag value)
    {
        return TryParse(name, out value, false, false);
    }
    
    /// <inheritdoc cref="Enum.TryParse(string,bool,out TEnum)" />
    public static bool TryParse([NotNullWhen(true)] string? name, out PirepFlag value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase, false);
    }
    
    /// <inheritdoc cref="Enum.TryParse(string,bool,out TEnum)" />
    public static bool TryParse([NotNullWhen(true)] string? name, out PirepFlag value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (ignoreCase)
        {
            return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
        }
        
        return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out PirepFlag value, bool allowMatchingMetadataAttribute)
    {
        if (name is not null)
        {
            switch (name)
            {
                case var _ when name.Equals("None", StringComparison.OrdinalIgnoreCase):
                {
                    value = PirepFlag.None;
                    return true;
                }
                case var _ when name.Equals("WentAbove10k", StringComparison.OrdinalIgnoreCase):
                {
                    value = PirepFlag.WentAbove10k;
                    return true;
                }
                case var _ when int.TryParse(name, out var asInt):
                {
                    value = (PirepFlag)asInt;
                    return true;
                }
            }
        }

        value = default;
        return false;
    }
    
    private static bool TryParseWithCase([NotNullWhen(true)] string? name, out PirepFlag value, bool allowMatchingMetadataAttribute)
    {
        switch (name)
        {
            case "None":
            {
                value = PirepFlag.None;
                return true;
            }
            case "WentAbove10k":
            {
                value = PirepFlag.WentAbove10k;
                return true;
            }
            case var _ when int.TryParse(name, out var asInt):
            {
                value = (PirepFlag)asInt;
                return true;
            }
        }
        
        value = default;
        return false;
    }
    
    /// <inheritdoc cref="Enum.Parse(Type,string)" />
    public static PirepFlag Parse([NotNullWhen(true)] in ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out var result, false, false))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return result;
    }
    
    /// <inheritdoc cref="Enum.Parse(Type,string,bool)" />
    public static PirepFlag Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out var result, ignoreCase, false))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return result;
    }
    
    /// <inheritdoc cref="Enum.Parse(Type,string,bool)" />
    public static PirepFlag Parse([NotNullWhen(true)] in ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var result, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return result;
    }
    
    /// <inheritdoc cref="Enum.TryParse(string,out TEnum)" />
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepFlag value)
    {
        return TryParse(name, out value, false, false);
    }
    
    /// <inheritdoc cref="Enum.TryParse(string,bool,out TEnum)" />
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepFlag value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase, false);
    }
    
    /// <inheritdoc cref="Enum.TryParse(string,bool,out TEnum)" />
    public static bool TryParse([NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepFlag result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (ignoreCase)
        {
            return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
        }
        
        return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepFlag result, bool allowMatchingMetadataAttribute)
    {
        if (name.Equals("None".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = PirepFlag.None;
            return true;
        }
        if (name.Equals("WentAbove10k".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = PirepFlag.WentAbove10k;
            return true;
        }
        if (int.TryParse(name, out var asInt))
        {
            result = (PirepFlag)asInt;
            return true;
        }
        
        result = default;
        return false;
    }
    
    private static bool TryParseWithCase([NotNullWhen(true)] in ReadOnlySpan<char> name, out PirepFlag result, bool allowMatchingMetadataAttribute)
    {
        if (name.Equals("None".AsSpan(), StringComparison.Ordinal))
        {
            result = PirepFlag.None;
            return true;
        }
        if (name.Equals("WentAbove10k".AsSpan(), StringComparison.Ordinal))
        {
            result = PirepFlag.WentAbove10k;
            return true;
        }
        if (int.TryParse(name, out var asInt))
        {
            result = (PirepFlag)asInt;
            return true;
        }
        
        result = default;
        return false;
    }
    
    /// <summary>
    /// Retrieves an array of the values of the constants in a specified enum.<br/>
    /// This method does not box the values in the enum.
    /// </summary>
    public static PirepFlag[] GetValues()
    {
        return new PirepFlag[]
        {
            PirepFlag.None,
            PirepFlag.WentAbove10k,
        };
    }
    
    /// <summary>
    /// Retrieves an array of the names of the constants in a specified enum.<br/>
    /// This method does not box the values in the enum.
    /// </summary>
    public static string[] GetNames()
    {
        return new string[]
        {
            "None",
            "WentAbove10k",
        };
    }
}
