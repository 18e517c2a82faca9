// Hand-written in place of the NetEscapades.EnumGenerators output for CloudDescription (the generator is not served).
namespace Acars.Models.Client;

[System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class CloudDescriptionExtensions
{
    public const int Length = 5;

    /// <summary>The [Description]/[EnumMember] text where a member has one, else its name.</summary>
    public static string ToStringFast(this CloudDescription value)
        => value switch
        {
            CloudDescription.Clear => "",
            CloudDescription.Few => "FEW",
            CloudDescription.Scattered => "SCT",
            CloudDescription.Broken => "BKN",
            CloudDescription.Overcast => "OVC",
            _ => value.ToString(),
        };

    public static bool IsDefined(CloudDescription value) => System.Array.IndexOf(_values, value) >= 0;

    public static bool TryParse(string? name, out CloudDescription value, bool ignoreCase = false, bool allowMatchingMetadataAttribute = false)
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
            value = (CloudDescription)number;
            return true;
        }

        value = default;
        return false;
    }

    private static readonly CloudDescription[] _values =
    [
        CloudDescription.Clear,
        CloudDescription.Few,
        CloudDescription.Scattered,
        CloudDescription.Broken,
        CloudDescription.Overcast,
    ];

    private static readonly string[] _names =
    [
        nameof(CloudDescription.Clear),
        nameof(CloudDescription.Few),
        nameof(CloudDescription.Scattered),
        nameof(CloudDescription.Broken),
        nameof(CloudDescription.Overcast),
    ];

    public static CloudDescription[] GetValues() => (CloudDescription[])_values.Clone();

    public static string[] GetNames() => (string[])_names.Clone();
}
