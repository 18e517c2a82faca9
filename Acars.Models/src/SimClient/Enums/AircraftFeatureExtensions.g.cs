// Hand-written in place of the NetEscapades.EnumGenerators output for AircraftFeature (the generator is not served).
namespace Acars.Models.SimClient.Enums;

[System.CodeDom.Compiler.GeneratedCodeAttribute("NetEscapades.EnumGenerators", "1.0.0-beta09")]
public static class AircraftFeatureExtensions
{
    public const int Length = 22;

    /// <summary>The [Description]/[EnumMember] text where a member has one, else its name.</summary>
    public static string ToStringFast(this AircraftFeature value)
        => value switch
        {
            AircraftFeature.None => "None",
            AircraftFeature.BeaconLights => "Beacon Lights",
            AircraftFeature.LandingLights => "Landing Lights",
            AircraftFeature.LogoLights => "Logo Light",
            AircraftFeature.NavigationLights => "Navigation Lights",
            AircraftFeature.StrobeLights => "Strobe Lights",
            AircraftFeature.TaxiLights => "Taxi Lights",
            AircraftFeature.WingLights => "Wing Lights",
            AircraftFeature.Flaps => "Flaps",
            AircraftFeature.APU => "APU",
            AircraftFeature.Doors => "Doors",
            AircraftFeature.Seatbelts => "Seatbelts",
            AircraftFeature.EmergencyLights => "Emergency Lights",
            AircraftFeature.AntiIce => "Anti-Ice",
            AircraftFeature.Battery => "Battery",
            AircraftFeature.Packs => "Packs",
            AircraftFeature.ParkingBrakes => "Parking Brakes",
            AircraftFeature.Engines => "Engines",
            AircraftFeature.Transponder => "Transponder",
            AircraftFeature.LandingGear => "Landing Gear",
            AircraftFeature.Autopilot => "Autopilot",
            AircraftFeature.ExternalPower => "External Power",
            _ => value.ToString(),
        };

    public static bool IsDefined(AircraftFeature value) => System.Array.IndexOf(_values, value) >= 0;

    public static bool TryParse(string? name, out AircraftFeature value, bool ignoreCase = false, bool allowMatchingMetadataAttribute = false)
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
            value = (AircraftFeature)number;
            return true;
        }

        value = default;
        return false;
    }

    private static readonly AircraftFeature[] _values =
    [
        AircraftFeature.None,
        AircraftFeature.BeaconLights,
        AircraftFeature.LandingLights,
        AircraftFeature.LogoLights,
        AircraftFeature.NavigationLights,
        AircraftFeature.StrobeLights,
        AircraftFeature.TaxiLights,
        AircraftFeature.WingLights,
        AircraftFeature.Flaps,
        AircraftFeature.APU,
        AircraftFeature.Doors,
        AircraftFeature.Seatbelts,
        AircraftFeature.EmergencyLights,
        AircraftFeature.AntiIce,
        AircraftFeature.Battery,
        AircraftFeature.Packs,
        AircraftFeature.ParkingBrakes,
        AircraftFeature.Engines,
        AircraftFeature.Transponder,
        AircraftFeature.LandingGear,
        AircraftFeature.Autopilot,
        AircraftFeature.ExternalPower,
    ];

    private static readonly string[] _names =
    [
        nameof(AircraftFeature.None),
        nameof(AircraftFeature.BeaconLights),
        nameof(AircraftFeature.LandingLights),
        nameof(AircraftFeature.LogoLights),
        nameof(AircraftFeature.NavigationLights),
        nameof(AircraftFeature.StrobeLights),
        nameof(AircraftFeature.TaxiLights),
        nameof(AircraftFeature.WingLights),
        nameof(AircraftFeature.Flaps),
        nameof(AircraftFeature.APU),
        nameof(AircraftFeature.Doors),
        nameof(AircraftFeature.Seatbelts),
        nameof(AircraftFeature.EmergencyLights),
        nameof(AircraftFeature.AntiIce),
        nameof(AircraftFeature.Battery),
        nameof(AircraftFeature.Packs),
        nameof(AircraftFeature.ParkingBrakes),
        nameof(AircraftFeature.Engines),
        nameof(AircraftFeature.Transponder),
        nameof(AircraftFeature.LandingGear),
        nameof(AircraftFeature.Autopilot),
        nameof(AircraftFeature.ExternalPower),
    ];

    public static AircraftFeature[] GetValues() => (AircraftFeature[])_values.Clone();

    public static string[] GetNames() => (string[])_names.Clone();
}
