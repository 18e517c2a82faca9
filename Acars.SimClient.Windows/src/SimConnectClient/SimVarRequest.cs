/*
 * Holds one simulator variable: its raw address, the name and units parsed from it, its feature,
 * and a value that notifies listeners when it changes.
 */
using Acars.Models.SimClient.Enums;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.SimClient.Windows.SimConnectClient;

public partial class SimVarRequest : ObservableObject
{
    public SimClientDefinition Definition;
    public SimClientRequest Request;
    private readonly string _address;
    
    public AircraftFeature Feature { get; set; }

    /// <summary>
    /// The toolkit generates a public Value property from this field that raises change
    /// notifications.
    /// </summary>
    [ObservableProperty]
    private double _value = 0;

    public string Name { get; set; } = "";
    public string Units { get; set; } = "";
    
    public string Address
    {
        get => _address;
        // Lowercases the address, removes every "a:", and needs exactly one comma; "A:PLANE
        // ALTITUDE, feet" yields Name "plane altitude" and Units "feet".
        init
        {
            _address = value;
            var parts = value.ToLowerInvariant()
                .Replace("a:", "")
                .Split(',')
                .Select(s => s.Trim()).ToArray();

            if (parts.Length != 2)
            {
                throw new ArgumentException($"Invalid simvar for {value}");
            }

            Name = parts[0];
            Units = parts[1];
        }
    }
}
