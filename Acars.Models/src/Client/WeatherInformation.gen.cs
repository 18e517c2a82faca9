namespace Acars.Models.Client;

[System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class PrecipitationTypeExtensions
{
    /// <summary>
    /// The number of members in the enum
    /// </summary>
    public const int Length = 6;

    /// <summary>
    /// Returns the string representation of the PrecipitationType value.
    /// </summary>
    /// <remarks>
    /// Faster than using the Enum.ToString().
    /// Named values return their metadata name.
    /// If the value is not a named value, returns its String representation.
    /// </remarks>
    public static string ToStringFast(this Acars.Models.Client.PrecipitationType value)
    {
        return value switch
        {
            Acars.Models.Client.PrecipitationType.None => "",
            Acars.Models.Client.PrecipitationType.Rain => "RN",
            Acars.Models.Client.PrecipitationType.Snow => "SN",
            Acars.Models.Client.PrecipitationType.Ice => "IC",
            Acars.Models.Client.PrecipitationType.Drizzle => "DZ",
            Acars.Models.Client.PrecipitationType.Hail => "GR",
            _ => value.ToString(),
        };
    }

    /// <summary>
    /// Returns a value indicating whether all bits of <paramref name="flag"/> are set in <paramref name="value"/>.
    /// </summary>
    public static bool HasFlagFast(this Acars.Models.Client.PrecipitationType value, Acars.Models.Client.PrecipitationType flag)
        => flag == Acars.Models.Client.PrecipitationType.None || (value & flag) == flag;

    /// <summary>
    /// Returns a value indicating whether the value has a defined named value of <paramref name="value"/>
    /// </summary>
    public static bool IsDefined(Acars.Models.Client.PrecipitationType value)
    {
        return value switch
        {
            Acars.Models.Client.PrecipitationType.None => true,
            Acars.Models.Client.PrecipitationType.Rain => true,
            Acars.Models.Client.PrecipitationType.Snow => true,
            Acars.Models.Client.PrecipitationType.Ice => true,
            Acars.Models.Client.PrecipitationType.Drizzle => true,
            Acars.Models.Client.PrecipitationType.Hail => true,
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
        var isDefined = false;
        if (allowMatchingMetadataAttribute)
        {
            isDefined = name switch
            {
                "" => true, // None
                "RN" => true, // Rain
                "SN" => true, // Snow
                "IC" => true, // Ice
                "DZ" => true, // Drizzle
                "GR" => true, // Hail
                _ => false,
            };
        }

        if (isDefined)
        {
            return true;
        }

        return name switch
        {
            "None" => true,
            "Rain" => true,
            "Snow" => true,
            "Ice" => true,
            "Drizzle" => true,
            "Hail" => true,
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
        var isDefined = false;
        if (allowMatchingMetadataAttribute)
        {
            isDefined = name switch
            {
                var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan(""), System.StringComparison.Ordinal) => true, // None
                var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("RN"), System.StringComparison.Ordinal) => true, // Rain
                var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("SN"), System.StringComparison.Ordinal) => true, // Snow
                var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("IC"), System.StringComparison.Ordinal) => true, // Ice
                var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("DZ"), System.StringComparison.Ordinal) => true, // Drizzle
                var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("GR"), System.StringComparison.Ordinal) => true, // Hail
                _ => false,
            };
        }

        if (isDefined)
        {
            return true;
        }

        return name switch
        {
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("None"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Rain"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Snow"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Ice"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Drizzle"), System.StringComparison.Ordinal) => true,
            var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Hail"), System.StringComparison.Ordinal) => true,
            _ => false,
        };
    }

    /// <summary>
    /// Retrieves an array of the values.
    /// </summary>
    public static Acars.Models.Client.PrecipitationType[] GetValues()
    {
        return new Acars.Models.Client.PrecipitationType[6]
        {
            Acars.Models.Client.PrecipitationType.None,
            Acars.Models.Client.PrecipitationType.Rain,
            Acars.Models.Client.PrecipitationType.Snow,
            Acars.Models.Client.PrecipitationType.Ice,
            Acars.Models.Client.PrecipitationType.Drizzle,
            Acars.Models.Client.PrecipitationType.Hail,
        };
    }

    /// <summary>
    /// Retrieves an array of the names of the values.
    /// </summary>
    public static string[] GetNames()
    {
        return new string[6]
        {
            nameof(Acars.Models.Client.PrecipitationType.None),
            nameof(Acars.Models.Client.PrecipitationType.Rain),
            nameof(Acars.Models.Client.PrecipitationType.Snow),
            nameof(Acars.Models.Client.PrecipitationType.Ice),
            nameof(Acars.Models.Client.PrecipitationType.Drizzle),
            nameof(Acars.Models.Client.PrecipitationType.Hail),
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
    public static Acars.Models.Client.PrecipitationType Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
    {
        if (!TryParse(name, out Acars.Models.Client.PrecipitationType value, ignoreCase: false, allowMatchingMetadataAttribute: false))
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
    public static Acars.Models.Client.PrecipitationType Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
    {
        if (!TryParse(name, out Acars.Models.Client.PrecipitationType value, ignoreCase, allowMatchingMetadataAttribute: false))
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
    public static Acars.Models.Client.PrecipitationType Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out Acars.Models.Client.PrecipitationType value, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }

        return value;
    }

    [System.Diagnostics.CodeAnalysis.DoesNotReturn]
    private static Acars.Models.Client.PrecipitationType ThrowValueNotFound(string name)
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
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.PrecipitationType value)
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
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.PrecipitationType value, bool ignoreCase)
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
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.PrecipitationType value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.PrecipitationType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute && name is not null)
        {
            switch (name)
            {
                case var _ when name.Equals("", System.StringComparison.OrdinalIgnoreCase): // None
                    value = Acars.Models.Client.PrecipitationType.None;
                    return true;
                case var _ when name.Equals("RN", System.StringComparison.OrdinalIgnoreCase): // Rain
                    value = Acars.Models.Client.PrecipitationType.Rain;
                    return true;
                case var _ when name.Equals("SN", System.StringComparison.OrdinalIgnoreCase): // Snow
                    value = Acars.Models.Client.PrecipitationType.Snow;
                    return true;
                case var _ when name.Equals("IC", System.StringComparison.OrdinalIgnoreCase): // Ice
                    value = Acars.Models.Client.PrecipitationType.Ice;
                    return true;
                case var _ when name.Equals("DZ", System.StringComparison.OrdinalIgnoreCase): // Drizzle
                    value = Acars.Models.Client.PrecipitationType.Drizzle;
                    return true;
                case var _ when name.Equals("GR", System.StringComparison.OrdinalIgnoreCase): // Hail
                    value = Acars.Models.Client.PrecipitationType.Hail;
                    return true;
            }
        }

        switch (name)
        {
            case null:
                value = Acars.Models.Client.PrecipitationType.None;
                return false;
            case var _ when name.Equals("None", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.PrecipitationType.None;
                return true;
            case var _ when name.Equals("Rain", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.PrecipitationType.Rain;
                return true;
            case var _ when name.Equals("Snow", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.PrecipitationType.Snow;
                return true;
            case var _ when name.Equals("Ice", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.PrecipitationType.Ice;
                return true;
            case var _ when name.Equals("Drizzle", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.PrecipitationType.Drizzle;
                return true;
            case var _ when name.Equals("Hail", System.StringComparison.OrdinalIgnoreCase):
                value = Acars.Models.Client.PrecipitationType.Hail;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    value = (Acars.Models.Client.PrecipitationType)asInt;
                    return true;
                }

                value = Acars.Models.Client.PrecipitationType.None;
                return false;
        }
    }

    private static bool TryParseWithCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Acars.Models.Client.PrecipitationType value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "": // None
                    value = Acars.Models.Client.PrecipitationType.None;
                    return true;
                case "RN": // Rain
                    value = Acars.Models.Client.PrecipitationType.Rain;
                    return true;
                case "SN": // Snow
                    value = Acars.Models.Client.PrecipitationType.Snow;
                    return true;
                case "IC": // Ice
                    value = Acars.Models.Client.PrecipitationType.Ice;
                    return true;
                case "DZ": // Drizzle
                    value = Acars.Models.Client.PrecipitationType.Drizzle;
                    return true;
                case "GR": // Hail
                    value = Acars.Models.Client.PrecipitationType.Hail;
                    return true;
            }
        }

        switch (name)
        {
            case "None":
                value = Acars.Models.Client.PrecipitationType.None;
                return true;
            case "Rain":
                value = Acars.Models.Client.PrecipitationType.Rain;
                return true;
            case "Snow":
                value = Acars.Models.Client.PrecipitationType.Snow;
                return true;
            case "Ice":
                value = Acars.Models.Client.PrecipitationType.Ice;
                return true;
            case "Drizzle":
                value = Acars.Models.Client.PrecipitationType.Drizzle;
                return true;
            case "Hail":
                value = Acars.Models.Client.PrecipitationType.Hail;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    value = (Acars.Models.Client.PrecipitationType)asInt;
                    return true;
                }

                value = Acars.Models.Client.PrecipitationType.None;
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
    public static Acars.Models.Client.PrecipitationType Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name)
    {
        if (!TryParse(name, out Acars.Models.Client.PrecipitationType value, ignoreCase: false, allowMatchingMetadataAttribute: false))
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
    public static Acars.Models.Client.PrecipitationType Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(name, out Acars.Models.Client.PrecipitationType value, ignoreCase, allowMatchingMetadataAttribute: false))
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
    public static Acars.Models.Client.PrecipitationType Parse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out Acars.Models.Client.PrecipitationType value, ignoreCase, allowMatchingMetadataAttribute))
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
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.PrecipitationType value)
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
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.PrecipitationType value, bool ignoreCase)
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
    public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.PrecipitationType result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out result, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.PrecipitationType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan(""), System.StringComparison.OrdinalIgnoreCase): // None
                    result = Acars.Models.Client.PrecipitationType.None;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("RN"), System.StringComparison.OrdinalIgnoreCase): // Rain
                    result = Acars.Models.Client.PrecipitationType.Rain;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("SN"), System.StringComparison.OrdinalIgnoreCase): // Snow
                    result = Acars.Models.Client.PrecipitationType.Snow;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("IC"), System.StringComparison.OrdinalIgnoreCase): // Ice
                    result = Acars.Models.Client.PrecipitationType.Ice;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("DZ"), System.StringComparison.OrdinalIgnoreCase): // Drizzle
                    result = Acars.Models.Client.PrecipitationType.Drizzle;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("GR"), System.StringComparison.OrdinalIgnoreCase): // Hail
                    result = Acars.Models.Client.PrecipitationType.Hail;
                    return true;
            }
        }

        switch (name)
        {
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("None"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.PrecipitationType.None;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Rain"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.PrecipitationType.Rain;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Snow"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.PrecipitationType.Snow;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Ice"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.PrecipitationType.Ice;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Drizzle"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.PrecipitationType.Drizzle;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Hail"), System.StringComparison.OrdinalIgnoreCase):
                result = Acars.Models.Client.PrecipitationType.Hail;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    result = (Acars.Models.Client.PrecipitationType)asInt;
                    return true;
                }

                result = Acars.Models.Client.PrecipitationType.None;
                return false;
        }
    }

    private static bool TryParseWithCase([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in System.ReadOnlySpan<char> name, out Acars.Models.Client.PrecipitationType result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan(""), System.StringComparison.Ordinal): // None
                    result = Acars.Models.Client.PrecipitationType.None;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("RN"), System.StringComparison.Ordinal): // Rain
                    result = Acars.Models.Client.PrecipitationType.Rain;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("SN"), System.StringComparison.Ordinal): // Snow
                    result = Acars.Models.Client.PrecipitationType.Snow;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("IC"), System.StringComparison.Ordinal): // Ice
                    result = Acars.Models.Client.PrecipitationType.Ice;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("DZ"), System.StringComparison.Ordinal): // Drizzle
                    result = Acars.Models.Client.PrecipitationType.Drizzle;
                    return true;
                case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("GR"), System.StringComparison.Ordinal): // Hail
                    result = Acars.Models.Client.PrecipitationType.Hail;
                    return true;
            }
        }

        switch (name)
        {
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("None"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.PrecipitationType.None;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Rain"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.PrecipitationType.Rain;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Snow"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.PrecipitationType.Snow;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Ice"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.PrecipitationType.Ice;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Drizzle"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.PrecipitationType.Drizzle;
                return true;
            case var _ when System.MemoryExtensions.Equals(name, System.MemoryExtensions.AsSpan("Hail"), System.StringComparison.Ordinal):
                result = Acars.Models.Client.PrecipitationType.Hail;
                return true;
            default:
                // could not parse, attempt to parse as integer
                if (int.TryParse(name, out var asInt))
                {
                    result = (Acars.Models.Client.PrecipitationType)asInt;
                    return true;
                }

                result = Acars.Models.Client.PrecipitationType.None;
                return false;
        }
    }
}
