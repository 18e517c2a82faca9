namespace Acars.Models.Client;

[System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class SurfaceConditionExtensions
{
    /// <summary>
    /// The number of members in the enum
    /// </summary>
    public const int Length = 4;

    /// <summary>
    /// Returns the string representation of the SurfaceCondition value.
    /// </summary>
    /// <remarks>
    /// Faster than using the Enum.ToString().
    /// If the value is not a named value, returns its String representation.
    /// </remarks>
    public static string ToStringFast(this Acars.Models.Client.SurfaceCondition value)
    {
        return value switch
        {
            Acars.Models.Client.SurfaceCondition.Dry => nameof(Acars.Models.Client.SurfaceCondition.Dry),
            Acars.Models.Client.SurfaceCondition.Wet => nameof(Acars.Models.Client.SurfaceCondition.Wet),
            Acars.Models.Client.SurfaceCondition.Snow => nameof(Acars.Models.Client.SurfaceCondition.Snow),
            Acars.Models.Client.SurfaceCondition.Icy => nameof(Acars.Models.Client.SurfaceCondition.Icy),
            _ => value.ToString(),
        };
    }

    /// <summary>
    /// Returns a value indicating whether the value has a defined named value of <paramref name="value"/>
    /// </summary>
    public static bool IsDefined(Acars.Models.Client.SurfaceCondition value)
    {
        return value switch
        {
            Acars.Models.Client.SurfaceCondition.Dry => true,
            Acars.Models.Client.SurfaceCondition.Wet => true,
            Acars.Models.Client.SurfaceCondition.Snow => true,
            Acars.Models.Client.SurfaceCondition.Icy => true,
            _ => false,
        };
    }

    /// <summary>
    /// Returns a value indicating whether the value has a defined named value of <paramref name="name"/>.
    /// </summary>
    public static bool IsDefined(string name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Returns a value indicating whether the value has a defined named value of <paramref name="name"/>.
    /// </summary>
    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        return name switch
        {
            "Dry" => true,
            "Wet" => true,
            "Snow" => true,
            "Icy" => true,
            _ => false,
        };
    }

    /// <summary>
    /// Returns a value indicating whether the value has a defined named value of <paramref name="name"/>.
    /// </summary>
    public static bool IsDefined(in System.ReadOnlySpan<char> name)
        => IsDefined(name, allowMatchingMetadataAttribute: false);

    /// <summary>
    /// Returns a value indicating whether the value has a defined named value of <paramref name="name"/>.
    /// </summary>
    public static bool IsDefined(in System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        return name switch
        {
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Dry"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Wet"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Snow"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Icy"), System.StringComparison.Ordinal) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Retrieves an array of the values.
    /// </summary>
    public static Acars.Models.Client.SurfaceCondition[] GetValues()
    {
        return new Acars.Models.Client.SurfaceCondition[4]
        {
            Acars.Models.Client.SurfaceCondition.Dry,
            Acars.Models.Client.SurfaceCondition.Wet,
            Acars.Models.Client.SurfaceCondition.Snow,
            Acars.Models.Client.SurfaceCondition.Icy,
        };
    }

    /// <summary>
    /// Retrieves an array of the names of the values.
    /// </summary>
    public static string[] GetNames()
    {
        return new string[4]
        {
            nameof(Acars.Models.Client.SurfaceCondition.Dry),
            nameof(Acars.Models.Client.SurfaceCondition.Wet),
            nameof(Acars.Models.Client.SurfaceCondition.Snow),
            nameof(Acars.Models.Client.SurfaceCondition.Icy),
        };
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// If the enum does not contain the requested value, it will throw an ArgumentException.
    /// </remarks>
    public static Acars.Models.Client.SurfaceCondition Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
    {
        if (!TryParse(name, out Acars.Models.Client.SurfaceCondition value, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return value;
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// If the enum does not contain the requested value, it will throw an ArgumentException.
    /// </remarks>
    public static Acars.Models.Client.SurfaceCondition Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
    {
        if (!TryParse(name, out Acars.Models.Client.SurfaceCondition value, ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return value;
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// If the enum does not contain the requested value, it will throw an ArgumentException.
    /// </remarks>
    public static Acars.Models.Client.SurfaceCondition Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out Acars.Models.Client.SurfaceCondition value, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }

        return value;
    }

    [System.Diagnostics.CodeAnalysis.DoesNotReturn]
    private static Acars.Models.Client.SurfaceCondition ThrowValueNotFound(string name)
    {
        throw new System.ArgumentException($"Requested value '{name}' was not found.");
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// Returns false if the enum does not contain the requested value.
    /// </remarks>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.SurfaceCondition value)
    {
        return TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// Returns false if the enum does not contain the requested value.
    /// </remarks>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.SurfaceCondition value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// Returns false if the enum does not contain the requested value.
    /// </remarks>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.SurfaceCondition value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.SurfaceCondition value, bool allowMatchingMetadataAttribute)
    {
        switch (name)
        {
            case null:
                value = Acars.Models.Client.SurfaceCondition.Dry;
                return false;
            case var _ when name.Equals("Dry", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.SurfaceCondition.Dry;
                return true;
            case var _ when name.Equals("Wet", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.SurfaceCondition.Wet;
                return true;
            case var _ when name.Equals("Snow", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.SurfaceCondition.Snow;
                return true;
            case var _ when name.Equals("Icy", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.SurfaceCondition.Icy;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    value = (Acars.Models.Client.SurfaceCondition)asInt;
                    return true;
                }

                value = Acars.Models.Client.SurfaceCondition.Dry;
                return false;
        }
    }

    private static bool TryParseWithCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.SurfaceCondition value, bool allowMatchingMetadataAttribute)
    {
        switch (name)
        {
            case "Dry":
                value = Acars.Models.Client.SurfaceCondition.Dry;
                return true;
            case "Wet":
                value = Acars.Models.Client.SurfaceCondition.Wet;
                return true;
            case "Snow":
                value = Acars.Models.Client.SurfaceCondition.Snow;
                return true;
            case "Icy":
                value = Acars.Models.Client.SurfaceCondition.Icy;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    value = (Acars.Models.Client.SurfaceCondition)asInt;
                    return true;
                }

                value = Acars.Models.Client.SurfaceCondition.Dry;
                return false;
        }
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// If the enum does not contain the requested value, it will throw an ArgumentException.
    /// </remarks>
    public static Acars.Models.Client.SurfaceCondition Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out Acars.Models.Client.SurfaceCondition value, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return value;
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// If the enum does not contain the requested value, it will throw an ArgumentException.
    /// </remarks>
    public static Acars.Models.Client.SurfaceCondition Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out Acars.Models.Client.SurfaceCondition value, ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return value;
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// If the enum does not contain the requested value, it will throw an ArgumentException.
    /// </remarks>
    public static Acars.Models.Client.SurfaceCondition Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out Acars.Models.Client.SurfaceCondition value, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return value;
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// Returns false if the enum does not contain the requested value.
    /// </remarks>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.SurfaceCondition value)
    {
        return TryParse(name, out value, ignoreCase: false, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// Returns false if the enum does not contain the requested value.
    /// </remarks>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.SurfaceCondition value, bool ignoreCase)
    {
        return TryParse(name, out value, ignoreCase, allowMatchingMetadataAttribute: false);
    }

    /// <summary>
    /// Parses the string name to get the corresponding enum value.
    /// </summary>
    /// <remarks>
    /// Has a constrained generic T version to improve performance where the enum type is known at compile time.
    /// Only use the generic version when you know the Enum type at compile time.
    /// It is not faster when using a dynamic type. If you do not know the Enum type at compile time, use the Enum.Parse methods.
    /// Returns false if the enum does not contain the requested value.
    /// </remarks>
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.SurfaceCondition result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.SurfaceCondition result, bool allowMatchingMetadataAttribute)
    {
        switch (name)
        {
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Dry"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.SurfaceCondition.Dry;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Wet"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.SurfaceCondition.Wet;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Snow"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.SurfaceCondition.Snow;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Icy"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.SurfaceCondition.Icy;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    result = (Acars.Models.Client.SurfaceCondition)asInt;
                    return true;
                }

                result = Acars.Models.Client.SurfaceCondition.Dry;
                return false;
        }
    }

    private static bool TryParseWithCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.SurfaceCondition result, bool allowMatchingMetadataAttribute)
    {
        switch (name)
        {
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Dry"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.SurfaceCondition.Dry;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Wet"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.SurfaceCondition.Wet;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Snow"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.SurfaceCondition.Snow;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Icy"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.SurfaceCondition.Icy;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    result = (Acars.Models.Client.SurfaceCondition)asInt;
                    return true;
                }

                result = Acars.Models.Client.SurfaceCondition.Dry;
                return false;
        }
    }
}
