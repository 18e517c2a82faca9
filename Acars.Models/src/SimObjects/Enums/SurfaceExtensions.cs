using System;

namespace Acars.Models.SimObjects.Enums;

[System.CodeDom.Compiler.GeneratedCode("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class SurfaceExtensions
{
    public static string ToStringFast(this Surface value)
        => (value) switch
        {
            Surface.Concrete => nameof(Surface.Concrete),
            Surface.Grass => nameof(Surface.Grass),
            Surface.Water => nameof(Surface.Water),
            Surface.Unknown3 => nameof(Surface.Unknown3),
            Surface.Asphalt => nameof(Surface.Asphalt),
            Surface.Unknown5 => nameof(Surface.Unknown5),
            Surface.Unknown6 => nameof(Surface.Unknown6),
            Surface.Clay => nameof(Surface.Clay),
            Surface.Snow => nameof(Surface.Snow),
            Surface.Ice => nameof(Surface.Ice),
            Surface.Unknown10 => nameof(Surface.Unknown10),
            Surface.Unknown11 => nameof(Surface.Unknown11),
            Surface.Dirt => nameof(Surface.Dirt),
            Surface.Coral => nameof(Surface.Coral),
            Surface.Gravel => nameof(Surface.Gravel),
            Surface.Oil_treated => "Oil",
            Surface.Mats => nameof(Surface.Mats),
            Surface.Bituminous => nameof(Surface.Bituminous),
            Surface.Brick => nameof(Surface.Brick),
            Surface.Macadam => nameof(Surface.Macadam),
            Surface.Planks => nameof(Surface.Planks),
            Surface.Sand => nameof(Surface.Sand),
            Surface.Shale => nameof(Surface.Shale),
            Surface.Tarmac => nameof(Surface.Tarmac),
            Surface.Unknown => nameof(Surface.Unknown),
            _ => value.ToString(),
        };

    public const int Length = 25;

    public static bool IsDefined(Surface value)
        => (value) switch
        {
            Surface.Concrete => true,
            Surface.Grass => true,
            Surface.Water => true,
            Surface.Unknown3 => true,
            Surface.Asphalt => true,
            Surface.Unknown5 => true,
            Surface.Unknown6 => true,
            Surface.Clay => true,
            Surface.Snow => true,
            Surface.Ice => true,
            Surface.Unknown10 => true,
            Surface.Unknown11 => true,
            Surface.Dirt => true,
            Surface.Coral => true,
            Surface.Gravel => true,
            Surface.Oil_treated => true,
            Surface.Mats => true,
            Surface.Bituminous => true,
            Surface.Brick => true,
            Surface.Macadam => true,
            Surface.Planks => true,
            Surface.Sand => true,
            Surface.Shale => true,
            Surface.Tarmac => true,
            Surface.Unknown => true,
            _ => false,
        };

    public static bool IsDefined(string name) => IsDefined(name, false);

    public static bool IsDefined(string name, bool allowMatchingMetadataAttribute)
    {
        var isDefined = false;
        if (allowMatchingMetadataAttribute)
        {
            isDefined = name == "Concrete" ||
               name == "Grass" ||
               name == "Water" ||
               name == "Asphalt" ||
               name == "Clay" ||
               name == "Snow" ||
               name == "Ice" ||
               name == "Dirt" ||
               name == "Coral" ||
               name == "Gravel" ||
               name == "Oil" ||
               name == "Mats" ||
               name == "Bituminous" ||
               name == "Brick" ||
               name == "Macadam" ||
               name == "Planks" ||
               name == "Sand" ||
               name == "Shale" ||
               name == "Tarmac" ||
               name == "Unknown";
        }

        if (isDefined)
        {
            return true;
        }

        return name switch
        {
            "Concrete" => true,
            "Grass" => true,
            "Water" => true,
            "Unknown3" => true,
            "Asphalt" => true,
            "Unknown5" => true,
            "Unknown6" => true,
            "Clay" => true,
            "Snow" => true,
            "Ice" => true,
            "Unknown10" => true,
            "Unknown11" => true,
            "Dirt" => true,
            "Coral" => true,
            "Gravel" => true,
            "Oil_treated" => true,
            "Mats" => true,
            "Bituminous" => true,
            "Brick" => true,
            "Macadam" => true,
            "Planks" => true,
            "Sand" => true,
            "Shale" => true,
            "Tarmac" => true,
            "Unknown" => true,
            _ => false,
        };
    }
    
    public static bool IsDefined(in global::System.ReadOnlySpan<char> name) => IsDefined(in name, false);

    public static bool IsDefined(in global::System.ReadOnlySpan<char> name, bool allowMatchingMetadataAttribute)
    {
        var isDefined = false;
        if (allowMatchingMetadataAttribute)
        {
            isDefined = name switch
            {
                _ when name.Equals("Concrete".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Grass".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Water".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Asphalt".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Clay".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Snow".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Ice".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Dirt".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Coral".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Gravel".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Oil".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Mats".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Bituminous".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Brick".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Macadam".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Planks".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Sand".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Shale".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Tarmac".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ when name.Equals("Unknown".AsSpan(), global::System.StringComparison.Ordinal) => true,
                _ => false,
            };
        }

        if (isDefined)
        {
            return true;
        }

        return name switch
        {
            _ when name.Equals("Concrete".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Grass".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Water".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Unknown3".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Asphalt".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Unknown5".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Unknown6".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Clay".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Snow".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Ice".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Unknown10".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Unknown11".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Dirt".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Coral".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Gravel".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Oil_treated".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Mats".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Bituminous".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Brick".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Macadam".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Planks".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Sand".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Shale".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Tarmac".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ when name.Equals("Unknown".AsSpan(), global::System.StringComparison.Ordinal) => true,
            _ => false,
        };
    }
    public static Surface Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name)
    {
        if (!TryParse(name, out var result, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }
    
    public static Surface Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase)
    {
        if (!TryParse(name, out var result, ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }
    
    public static Surface Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(name, out var result, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name);
        }

        return result;
    }

    [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
    static Surface ThrowValueNotFound(string name)
        => throw new global::System.ArgumentException($"Requested value '{name}' was not found.");

    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Surface value)
        => TryParse(name, out value, false, allowMatchingMetadataAttribute: false);

    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Surface value, bool ignoreCase)
        => TryParse(name, out value, ignoreCase, false);
        
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Surface value, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(name, out value, allowMatchingMetadataAttribute);
        }
        
        return TryParseIgnoreCase(name, out value, allowMatchingMetadataAttribute);
    }
    
    private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Surface value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case null:
                    break;
                case var _ when name.Equals("Concrete", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Concrete;
                    return true;
                case var _ when name.Equals("Grass", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Grass;
                    return true;
                case var _ when name.Equals("Water", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Water;
                    return true;
                case var _ when name.Equals("Asphalt", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Asphalt;
                    return true;
                case var _ when name.Equals("Clay", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Clay;
                    return true;
                case var _ when name.Equals("Snow", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Snow;
                    return true;
                case var _ when name.Equals("Ice", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Ice;
                    return true;
                case var _ when name.Equals("Dirt", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Dirt;
                    return true;
                case var _ when name.Equals("Coral", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Coral;
                    return true;
                case var _ when name.Equals("Gravel", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Gravel;
                    return true;
                case var _ when name.Equals("Oil", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Oil_treated;
                    return true;
                case var _ when name.Equals("Mats", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Mats;
                    return true;
                case var _ when name.Equals("Bituminous", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Bituminous;
                    return true;
                case var _ when name.Equals("Brick", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Brick;
                    return true;
                case var _ when name.Equals("Macadam", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Macadam;
                    return true;
                case var _ when name.Equals("Planks", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Planks;
                    return true;
                case var _ when name.Equals("Sand", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Sand;
                    return true;
                case var _ when name.Equals("Shale", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Shale;
                    return true;
                case var _ when name.Equals("Tarmac", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Tarmac;
                    return true;
                case var _ when name.Equals("Unknown", global::System.StringComparison.OrdinalIgnoreCase):
                    value = Surface.Unknown;
                    return true;
            }
        }

        switch (name)
        {
            case null:
                value = Surface.Concrete;
                return false;
            case var _ when name.Equals("Concrete", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Concrete;
                return true;
            case var _ when name.Equals("Grass", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Grass;
                return true;
            case var _ when name.Equals("Water", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Water;
                return true;
            case var _ when name.Equals("Unknown3", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Unknown3;
                return true;
            case var _ when name.Equals("Asphalt", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Asphalt;
                return true;
            case var _ when name.Equals("Unknown5", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Unknown5;
                return true;
            case var _ when name.Equals("Unknown6", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Unknown6;
                return true;
            case var _ when name.Equals("Clay", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Clay;
                return true;
            case var _ when name.Equals("Snow", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Snow;
                return true;
            case var _ when name.Equals("Ice", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Ice;
                return true;
            case var _ when name.Equals("Unknown10", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Unknown10;
                return true;
            case var _ when name.Equals("Unknown11", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Unknown11;
                return true;
            case var _ when name.Equals("Dirt", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Dirt;
                return true;
            case var _ when name.Equals("Coral", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Coral;
                return true;
            case var _ when name.Equals("Gravel", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Gravel;
                return true;
            case var _ when name.Equals("Oil_treated", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Oil_treated;
                return true;
            case var _ when name.Equals("Mats", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Mats;
                return true;
            case var _ when name.Equals("Bituminous", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Bituminous;
                return true;
            case var _ when name.Equals("Brick", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Brick;
                return true;
            case var _ when name.Equals("Macadam", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Macadam;
                return true;
            case var _ when name.Equals("Planks", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Planks;
                return true;
            case var _ when name.Equals("Sand", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Sand;
                return true;
            case var _ when name.Equals("Shale", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Shale;
                return true;
            case var _ when name.Equals("Tarmac", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Tarmac;
                return true;
            case var _ when name.Equals("Unknown", global::System.StringComparison.OrdinalIgnoreCase):
                value = Surface.Unknown;
                return true;
            case var _ when int.TryParse(name, out var number):
                value = (Surface)number;
                return true;
            default:
                value = Surface.Concrete;
                return false;
        }
    }
    
    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string name, out Surface value, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case "Concrete":
                    value = Surface.Concrete;
                    return true;
                case "Grass":
                    value = Surface.Grass;
                    return true;
                case "Water":
                    value = Surface.Water;
                    return true;
                case "Asphalt":
                    value = Surface.Asphalt;
                    return true;
                case "Clay":
                    value = Surface.Clay;
                    return true;
                case "Snow":
                    value = Surface.Snow;
                    return true;
                case "Ice":
                    value = Surface.Ice;
                    return true;
                case "Dirt":
                    value = Surface.Dirt;
                    return true;
                case "Coral":
                    value = Surface.Coral;
                    return true;
                case "Gravel":
                    value = Surface.Gravel;
                    return true;
                case "Oil":
                    value = Surface.Oil_treated;
                    return true;
                case "Mats":
                    value = Surface.Mats;
                    return true;
                case "Bituminous":
                    value = Surface.Bituminous;
                    return true;
                case "Brick":
                    value = Surface.Brick;
                    return true;
                case "Macadam":
                    value = Surface.Macadam;
                    return true;
                case "Planks":
                    value = Surface.Planks;
                    return true;
                case "Sand":
                    value = Surface.Sand;
                    return true;
                case "Shale":
                    value = Surface.Shale;
                    return true;
                case "Tarmac":
                    value = Surface.Tarmac;
                    return true;
                case "Unknown":
                    value = Surface.Unknown;
                    return true;
            }
        }
        
        switch (name)
        {
            case "Concrete":
                value = Surface.Concrete;
                return true;
            case "Grass":
                value = Surface.Grass;
                return true;
            case "Water":
                value = Surface.Water;
                return true;
            case "Unknown3":
                value = Surface.Unknown3;
                return true;
            case "Asphalt":
                value = Surface.Asphalt;
                return true;
            case "Unknown5":
                value = Surface.Unknown5;
                return true;
            case "Unknown6":
                value = Surface.Unknown6;
                return true;
            case "Clay":
                value = Surface.Clay;
                return true;
            case "Snow":
                value = Surface.Snow;
                return true;
            case "Ice":
                value = Surface.Ice;
                return true;
            case "Unknown10":
                value = Surface.Unknown10;
                return true;
            case "Unknown11":
                value = Surface.Unknown11;
                return true;
            case "Dirt":
                value = Surface.Dirt;
                return true;
            case "Coral":
                value = Surface.Coral;
                return true;
            case "Gravel":
                value = Surface.Gravel;
                return true;
            case "Oil_treated":
                value = Surface.Oil_treated;
                return true;
            case "Mats":
                value = Surface.Mats;
                return true;
            case "Bituminous":
                value = Surface.Bituminous;
                return true;
            case "Brick":
                value = Surface.Brick;
                return true;
            case "Macadam":
                value = Surface.Macadam;
                return true;
            case "Planks":
                value = Surface.Planks;
                return true;
            case "Sand":
                value = Surface.Sand;
                return true;
            case "Shale":
                value = Surface.Shale;
                return true;
            case "Tarmac":
                value = Surface.Tarmac;
                return true;
            case "Unknown":
                value = Surface.Unknown;
                return true;
            case var _ when int.TryParse(name, out var number):
                value = (Surface)number;
                return true;
            default:
                value = Surface.Concrete;
                return false;
        }
    }

    public static Surface Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name)
    {
        if (!TryParse(in name, out var result, ignoreCase: false, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    public static Surface Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, bool ignoreCase)
    {
        if (!TryParse(in name, out var result, ignoreCase, allowMatchingMetadataAttribute: false))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    public static Surface Parse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!TryParse(in name, out var result, ignoreCase, allowMatchingMetadataAttribute))
        {
            return ThrowValueNotFound(name.ToString());
        }

        return result;
    }

    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out Surface value)
        => TryParse(in name, out value, false, allowMatchingMetadataAttribute: false);

    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out Surface value, bool ignoreCase)
        => TryParse(in name, out value, ignoreCase, false);
        
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out Surface result, bool ignoreCase, bool allowMatchingMetadataAttribute)
    {
        if (!ignoreCase)
        {
            return TryParseWithCase(in name, out result, allowMatchingMetadataAttribute);
        }

        return TryParseIgnoreCase(in name, out result, allowMatchingMetadataAttribute);
    }

    private static bool TryParseIgnoreCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out Surface result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when name.Equals("Concrete".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Concrete;
                    return true;
                case var _ when name.Equals("Grass".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Grass;
                    return true;
                case var _ when name.Equals("Water".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Water;
                    return true;
                case var _ when name.Equals("Asphalt".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Asphalt;
                    return true;
                case var _ when name.Equals("Clay".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Clay;
                    return true;
                case var _ when name.Equals("Snow".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Snow;
                    return true;
                case var _ when name.Equals("Ice".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Ice;
                    return true;
                case var _ when name.Equals("Dirt".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Dirt;
                    return true;
                case var _ when name.Equals("Coral".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Coral;
                    return true;
                case var _ when name.Equals("Gravel".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Gravel;
                    return true;
                case var _ when name.Equals("Oil".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Oil_treated;
                    return true;
                case var _ when name.Equals("Mats".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Mats;
                    return true;
                case var _ when name.Equals("Bituminous".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Bituminous;
                    return true;
                case var _ when name.Equals("Brick".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Brick;
                    return true;
                case var _ when name.Equals("Macadam".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Macadam;
                    return true;
                case var _ when name.Equals("Planks".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Planks;
                    return true;
                case var _ when name.Equals("Sand".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Sand;
                    return true;
                case var _ when name.Equals("Shale".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Shale;
                    return true;
                case var _ when name.Equals("Tarmac".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Tarmac;
                    return true;
                case var _ when name.Equals("Unknown".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                    result = Surface.Unknown;
                    return true;
            }
        }

        switch (name)
        {
            case var _ when name.Equals("Concrete".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Concrete;
                return true;
            case var _ when name.Equals("Grass".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Grass;
                return true;
            case var _ when name.Equals("Water".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Water;
                return true;
            case var _ when name.Equals("Unknown3".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Unknown3;
                return true;
            case var _ when name.Equals("Asphalt".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Asphalt;
                return true;
            case var _ when name.Equals("Unknown5".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Unknown5;
                return true;
            case var _ when name.Equals("Unknown6".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Unknown6;
                return true;
            case var _ when name.Equals("Clay".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Clay;
                return true;
            case var _ when name.Equals("Snow".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Snow;
                return true;
            case var _ when name.Equals("Ice".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Ice;
                return true;
            case var _ when name.Equals("Unknown10".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Unknown10;
                return true;
            case var _ when name.Equals("Unknown11".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Unknown11;
                return true;
            case var _ when name.Equals("Dirt".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Dirt;
                return true;
            case var _ when name.Equals("Coral".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Coral;
                return true;
            case var _ when name.Equals("Gravel".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Gravel;
                return true;
            case var _ when name.Equals("Oil_treated".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Oil_treated;
                return true;
            case var _ when name.Equals("Mats".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Mats;
                return true;
            case var _ when name.Equals("Bituminous".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Bituminous;
                return true;
            case var _ when name.Equals("Brick".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Brick;
                return true;
            case var _ when name.Equals("Macadam".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Macadam;
                return true;
            case var _ when name.Equals("Planks".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Planks;
                return true;
            case var _ when name.Equals("Sand".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Sand;
                return true;
            case var _ when name.Equals("Shale".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Shale;
                return true;
            case var _ when name.Equals("Tarmac".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Tarmac;
                return true;
            case var _ when name.Equals("Unknown".AsSpan(), global::System.StringComparison.OrdinalIgnoreCase):
                result = Surface.Unknown;
                return true;
            case var _ when int.TryParse(name, out var number):
                result = (Surface)number;
                return true;
            default:
                result = Surface.Concrete;
                return false;
        }
    }
    
    private static bool TryParseWithCase([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] in global::System.ReadOnlySpan<char> name, out Surface result, bool allowMatchingMetadataAttribute)
    {
        if (allowMatchingMetadataAttribute)
        {
            switch (name)
            {
                case var _ when name.Equals("Concrete".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Concrete;
                    return true;
                case var _ when name.Equals("Grass".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Grass;
                    return true;
                case var _ when name.Equals("Water".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Water;
                    return true;
                case var _ when name.Equals("Asphalt".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Asphalt;
                    return true;
                case var _ when name.Equals("Clay".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Clay;
                    return true;
                case var _ when name.Equals("Snow".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Snow;
                    return true;
                case var _ when name.Equals("Ice".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Ice;
                    return true;
                case var _ when name.Equals("Dirt".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Dirt;
                    return true;
                case var _ when name.Equals("Coral".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Coral;
                    return true;
                case var _ when name.Equals("Gravel".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Gravel;
                    return true;
                case var _ when name.Equals("Oil".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Oil_treated;
                    return true;
                case var _ when name.Equals("Mats".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Mats;
                    return true;
                case var _ when name.Equals("Bituminous".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Bituminous;
                    return true;
                case var _ when name.Equals("Brick".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Brick;
                    return true;
                case var _ when name.Equals("Macadam".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Macadam;
                    return true;
                case var _ when name.Equals("Planks".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Planks;
                    return true;
                case var _ when name.Equals("Sand".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Sand;
                    return true;
                case var _ when name.Equals("Shale".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Shale;
                    return true;
                case var _ when name.Equals("Tarmac".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Tarmac;
                    return true;
                case var _ when name.Equals("Unknown".AsSpan(), global::System.StringComparison.Ordinal):
                    result = Surface.Unknown;
                    return true;
            }
        }

        switch (name)
        {
            case var _ when name.Equals("Concrete".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Concrete;
                return true;
            case var _ when name.Equals("Grass".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Grass;
                return true;
            case var _ when name.Equals("Water".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Water;
                return true;
            case var _ when name.Equals("Unknown3".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Unknown3;
                return true;
            case var _ when name.Equals("Asphalt".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Asphalt;
                return true;
            case var _ when name.Equals("Unknown5".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Unknown5;
                return true;
            case var _ when name.Equals("Unknown6".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Unknown6;
                return true;
            case var _ when name.Equals("Clay".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Clay;
                return true;
            case var _ when name.Equals("Snow".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Snow;
                return true;
            case var _ when name.Equals("Ice".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Ice;
                return true;
            case var _ when name.Equals("Unknown10".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Unknown10;
                return true;
            case var _ when name.Equals("Unknown11".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Unknown11;
                return true;
            case var _ when name.Equals("Dirt".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Dirt;
                return true;
            case var _ when name.Equals("Coral".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Coral;
                return true;
            case var _ when name.Equals("Gravel".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Gravel;
                return true;
            case var _ when name.Equals("Oil_treated".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Oil_treated;
                return true;
            case var _ when name.Equals("Mats".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Mats;
                return true;
            case var _ when name.Equals("Bituminous".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Bituminous;
                return true;
            case var _ when name.Equals("Brick".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Brick;
                return true;
            case var _ when name.Equals("Macadam".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Macadam;
                return true;
            case var _ when name.Equals("Planks".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Planks;
                return true;
            case var _ when name.Equals("Sand".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Sand;
                return true;
            case var _ when name.Equals("Shale".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Shale;
                return true;
            case var _ when name.Equals("Tarmac".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Tarmac;
                return true;
            case var _ when name.Equals("Unknown".AsSpan(), global::System.StringComparison.Ordinal):
                result = Surface.Unknown;
                return true;
            case var _ when int.TryParse(name, out var number):
                result = (Surface)number;
                return true;
            default:
                result = Surface.Concrete;
                return false;
        }
    }

    public static Surface[] GetValues() => new Surface[]
    {
        Surface.Concrete,
        Surface.Grass,
        Surface.Water,
        Surface.Unknown3,
        Surface.Asphalt,
        Surface.Unknown5,
        Surface.Unknown6,
        Surface.Clay,
        Surface.Snow,
        Surface.Ice,
        Surface.Unknown10,
        Surface.Unknown11,
        Surface.Dirt,
        Surface.Coral,
        Surface.Gravel,
        Surface.Oil_treated,
        Surface.Mats,
        Surface.Bituminous,
        Surface.Brick,
        Surface.Macadam,
        Surface.Planks,
        Surface.Sand,
        Surface.Shale,
        Surface.Tarmac,
        Surface.Unknown,
    };

    public static string[] GetNames() => new string[]
    {
        "Concrete",
        "Grass",
        "Water",
        "Unknown3",
        "Asphalt",
        "Unknown5",
        "Unknown6",
        "Clay",
        "Snow",
        "Ice",
        "Unknown10",
        "Unknown11",
        "Dirt",
        "Coral",
        "Gravel",
        "Oil_treated",
        "Mats",
        "Bituminous",
        "Brick",
        "Macadam",
        "Planks",
        "Sand",
        "Shale",
        "Tarmac",
        "Unknown",
    };
}
