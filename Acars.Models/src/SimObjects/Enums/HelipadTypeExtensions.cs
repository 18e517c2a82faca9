namespace Acars.Models.SimObjects.Enums;

[System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class HelipadTypeExtensions
{
    public const int Length = 5;
    public static string ToStringFast(this global::Acars.Models.SimObjects.Enums.HelipadType value)
    {
        return value switch
        {
            global::Acars.Models.SimObjects.Enums.HelipadType.None => "None",
            global::Acars.Models.SimObjects.Enums.HelipadType.H => "H",
            global::Acars.Models.SimObjects.Enums.HelipadType.Square => "Square",
            global::Acars.Models.SimObjects.Enums.HelipadType.Circle => "Circle",
            global::Acars.Models.SimObjects.Enums.HelipadType.Medical => "Medical",
            _ => value.ToString(),
        };
    }
    
    public static bool IsDefined(global::Acars.Models.SimObjects.Enums.HelipadType value)
    {
        return value switch
        {
            global::Acars.Models.SimObjects.Enums.HelipadType.None => true,
            global::Acars.Models.SimObjects.Enums.HelipadType.H => true,
            global::Acars.Models.SimObjects.Enums.HelipadType.Square => true,
            global::Acars.Models.SimObjects.Enums.HelipadType.Circle => true,
            global::Acars.Models.SimObjects.Enums.HelipadType.Medical => true,
            _ => false,
        };
    }
    
    public static bool IsDefined(string name)
    {
        return IsDefined(name, false);
    }
    
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        return name switch
        {
            "None" => true,
            "H" => true,
            "Square" => true,
            "Circle" => true,
            "Medical" => true,
            _ => false,
        };
    }
    
    public static bool IsDefined(in global::System.ReadOnlySpan<char> name)
    {
        return IsDefined(in name, false);
    }
    
    public static bool IsDefined(in global::System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var __enumGenTempLocal_2 = name;
        if (__enumGenTempLocal_2.Equals("None".AsSpan(), global::System.StringComparison.Ordinal))
        {
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("H".AsSpan(), global::System.StringComparison.Ordinal))
        {
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Square".AsSpan(), global::System.StringComparison.Ordinal))
        {
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Circle".AsSpan(), global::System.StringComparison.Ordinal))
        {
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Medical".AsSpan(), global::System.StringComparison.Ordinal))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
    {
        if (!TryParse(name, out var __enumGenTempValueLocal, false, false))
        {
            return ThrowValueNotFound(name);
        }
        return __enumGenTempValueLocal;
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
    {
        if (!TryParse(name, out var __enumGenTempValueLocal, ignoreCase, false))
        {
            return ThrowValueNotFound(name);
        }
        return __enumGenTempValueLocal;
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var __enumGenTempValueLocal, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }
        return __enumGenTempValueLocal;
    }
    
    [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
    private static global::Acars.Models.SimObjects.Enums.HelipadType ThrowValueNotFound(string name)
    {
        throw new global::System.ArgumentException("Requested value '" + name + "' was not found.");
    }
    
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out global::Acars.Models.SimObjects.Enums.HelipadType value)
    {
        return TryParse(name, out value, false, false);
    }
    
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out global::Acars.Models.SimObjects.Enums.HelipadType value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase, false);
    }
    
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out global::Acars.Models.SimObjects.Enums.HelipadType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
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

    /// <param name="allowMatchingMetadataAttribute">no-op for string-based Enum.Parse</param>
    private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out global::Acars.Models.SimObjects.Enums.HelipadType value, bool allowMatchingMetadataAttribute)
    {
        var __enumGenTempLocal_2 = name;
        if (__enumGenTempLocal_2 != null)
        {
            if (__enumGenTempLocal_2.Equals("None", global::System.StringComparison.OrdinalIgnoreCase))
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.None;
                return true;
            }
            else if (__enumGenTempLocal_2.Equals("H", global::System.StringComparison.OrdinalIgnoreCase))
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.H;
                return true;
            }
            else if (__enumGenTempLocal_2.Equals("Square", global::System.StringComparison.OrdinalIgnoreCase))
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.Square;
                return true;
            }
            else if (__enumGenTempLocal_2.Equals("Circle", global::System.StringComparison.OrdinalIgnoreCase))
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.Circle;
                return true;
            }
            else if (__enumGenTempLocal_2.Equals("Medical", global::System.StringComparison.OrdinalIgnoreCase))
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.Medical;
                return true;
            }
            else if (int.TryParse(name, out var parsedInt))
            {
                value = (global::Acars.Models.SimObjects.Enums.HelipadType)parsedInt;
                return true;
            }
        }
        value = global::Acars.Models.SimObjects.Enums.HelipadType.None;
        return false;
    }

    /// <param name="allowMatchingMetadataAttribute">no-op for string-based Enum.Parse</param>
    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out global::Acars.Models.SimObjects.Enums.HelipadType value, bool allowMatchingMetadataAttribute)
    {
        switch (name)
        {
            case "None":
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.None;
                return true;
            }
            case "H":
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.H;
                return true;
            }
            case "Square":
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.Square;
                return true;
            }
            case "Circle":
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.Circle;
                return true;
            }
            case "Medical":
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.Medical;
                return true;
            }
            case not null:
            {
                if (int.TryParse(name, out var parsedInt))
                {
                    value = (global::Acars.Models.SimObjects.Enums.HelipadType)parsedInt;
                    return true;
                }
                value = global::Acars.Models.SimObjects.Enums.HelipadType.None;
                return false;
            }
            default:
            {
                value = global::Acars.Models.SimObjects.Enums.HelipadType.None;
                return false;
            }
        }
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out var __enumGenTempValueLocal, false, false))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return __enumGenTempValueLocal;
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out var __enumGenTempValueLocal, ignoreCase, false))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return __enumGenTempValueLocal;
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var __enumGenTempValueLocal, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }
        return __enumGenTempValueLocal;
    }
    
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out global::Acars.Models.SimObjects.Enums.HelipadType value)
    {
        return TryParse(name, out value, false, false);
    }
    
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out global::Acars.Models.SimObjects.Enums.HelipadType value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase, false);
    }
    
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out global::Acars.Models.SimObjects.Enums.HelipadType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(in name, out value, allowMatchingMetadataAttribute);
        }
        else
        {
            return TryParseIgnoreCase(in name, out value, allowMatchingMetadataAttribute);
        }
    }

    /// <param name="allowMatchingMetadataAttribute">no-op for string-based Enum.Parse</param>
    private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out global::Acars.Models.SimObjects.Enums.HelipadType result, bool allowMatchingMetadataAttribute)
    {
        var __enumGenTempLocal_2 = name;
        if (__enumGenTempLocal_2.Equals("None".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.None;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("H".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.H;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Square".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.Square;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Circle".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.Circle;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Medical".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.Medical;
            return true;
        }
        else if (int.TryParse(name, out var parsedInt))
        {
            result = (global::Acars.Models.SimObjects.Enums.HelipadType)parsedInt;
            return true;
        }
        result = global::Acars.Models.SimObjects.Enums.HelipadType.None;
        return false;
    }

    /// <param name="allowMatchingMetadataAttribute">no-op for string-based Enum.Parse</param>
    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out global::Acars.Models.SimObjects.Enums.HelipadType result, bool allowMatchingMetadataAttribute)
    {
        var __enumGenTempLocal_2 = name;
        if (__enumGenTempLocal_2.Equals("None".AsSpan(), global::System.StringComparison.Ordinal))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.None;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("H".AsSpan(), global::System.StringComparison.Ordinal))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.H;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Square".AsSpan(), global::System.StringComparison.Ordinal))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.Square;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Circle".AsSpan(), global::System.StringComparison.Ordinal))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.Circle;
            return true;
        }
        else if (__enumGenTempLocal_2.Equals("Medical".AsSpan(), global::System.StringComparison.Ordinal))
        {
            result = global::Acars.Models.SimObjects.Enums.HelipadType.Medical;
            return true;
        }
        else if (int.TryParse(name, out var parsedInt))
        {
            result = (global::Acars.Models.SimObjects.Enums.HelipadType)parsedInt;
            return true;
        }
        result = global::Acars.Models.SimObjects.Enums.HelipadType.None;
        return false;
    }
    
    public static global::Acars.Models.SimObjects.Enums.HelipadType[] GetValues()
    {
        return new global::Acars.Models.SimObjects.Enums.HelipadType[]
        {
            global::Acars.Models.SimObjects.Enums.HelipadType.None,
            global::Acars.Models.SimObjects.Enums.HelipadType.H,
            global::Acars.Models.SimObjects.Enums.HelipadType.Square,
            global::Acars.Models.SimObjects.Enums.HelipadType.Circle,
            global::Acars.Models.SimObjects.Enums.HelipadType.Medical
        };
    }
    
    public static string[] GetNames()
    {
        return new string[]
        {
            "None",
            "H",
            "Square",
            "Circle",
            "Medical"
        };
    }
}
