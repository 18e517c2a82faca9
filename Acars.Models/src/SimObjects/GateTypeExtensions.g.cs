// Hand-written in place of the NetEscapades.EnumGenerators output for GateType (the generator is not served).
namespace Acars.Models.SimObjects;

[System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class GateTypeExtensions
{
    public const int Length = 17;

    /// <summary>The [Description]/[EnumMember] text where a member has one, else its name.</summary>
    public static string ToStringFast(this GateType value)
        => value switch
        {
            GateType.None => "None",
            GateType.Ramp_GA => "Ramp GA",
            GateType.Ramp_GA_Small => "Ramp GA Small",
            GateType.Ramp_GA_Medium => "Ramp GA Medium",
            GateType.Ramp_GA_Large => "Ramp GA Large",
            GateType.Ramp_Cargo => "Ramp GA Cargo",
            GateType.Ramp_Military_Cargo => "Ramp Military Cargo",
            GateType.Ramp_Military_Combat => "Ramp Military Combat",
            GateType.Gate_Small => "Gate Small",
            GateType.Gate_Medium => "Gate Medium",
            GateType.Gate_Heavy => "Gate Heavy",
            GateType.Dock_GA => "Dock GA",
            GateType.Fuel => "Fuel",
            GateType.Vehicles => "Vehicles",
            GateType.Ramp_GA_Extra => "Ramp GA Extra",
            GateType.Gate_Extra => "Gate Extra",
            GateType.Jetway => "Jetway",
            _ => value.ToString(),
        };

    public static bool IsDefined(GateType value) => System.Array.IndexOf(_values, value) >= 0;

    public static bool TryParse(string? name, out GateType value, bool ignoreCase = false, bool allowMatchingMetadataAttribute = false)
    {
        var comparison = ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal;
        for (var i = 0; i < _values.Length; i++)
        {
            if (string.Equals(name, _names[i], comparison) || (allowMatchingMetadataAttribute && string.Equals(name, _values[i].ToStringFast(), comparison)))
            {
                value = _values[i];
                return true;
            }
        }

        if (int.TryParse(name, out var number))
        {
            value = (GateType)number;
            return true;
        }

        value = default;
        return false;
    }

    private static readonly GateType[] _values =
    [
        GateType.None,
        GateType.Ramp_GA,
        GateType.Ramp_GA_Small,
        GateType.Ramp_GA_Medium,
        GateType.Ramp_GA_Large,
        GateType.Ramp_Cargo,
        GateType.Ramp_Military_Cargo,
        GateType.Ramp_Military_Combat,
        GateType.Gate_Small,
        GateType.Gate_Medium,
        GateType.Gate_Heavy,
        GateType.Dock_GA,
        GateType.Fuel,
        GateType.Vehicles,
        GateType.Ramp_GA_Extra,
        GateType.Gate_Extra,
        GateType.Jetway,
    ];

    private static readonly string[] _names =
    [
        nameof(GateType.None),
        nameof(GateType.Ramp_GA),
        nameof(GateType.Ramp_GA_Small),
        nameof(GateType.Ramp_GA_Medium),
        nameof(GateType.Ramp_GA_Large),
        nameof(GateType.Ramp_Cargo),
        nameof(GateType.Ramp_Military_Cargo),
        nameof(GateType.Ramp_Military_Combat),
        nameof(GateType.Gate_Small),
        nameof(GateType.Gate_Medium),
        nameof(GateType.Gate_Heavy),
        nameof(GateType.Dock_GA),
        nameof(GateType.Fuel),
        nameof(GateType.Vehicles),
        nameof(GateType.Ramp_GA_Extra),
        nameof(GateType.Gate_Extra),
        nameof(GateType.Jetway),
    ];

    public static GateType[] GetValues() => (GateType[])_values.Clone();

    public static string[] GetNames() => (string[])_names.Clone();
}
