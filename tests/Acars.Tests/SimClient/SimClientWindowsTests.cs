using System.Reflection;
using Acars.Models.SimObjects;
using Acars.SimClient.Windows.SimConnectClient.Types;

namespace Acars.Tests.SimClient;

/// <summary>The Windows sim clients' own readers, fed as SimConnect feeds them.</summary>
public sealed class SimClientWindowsTests
{
    [Fact]
    public async Task Msfs_airport_command_takes_the_facility_altitude_in_metres()
    {
        // AirportCommand is not public, so it is built and driven by reflection. Renaming the type
        // or its members breaks this test only at run time.
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        var type = typeof(AirportRequestStruct).Assembly.GetType("Acars.SimClient.Windows.SimConnectClient.Commands.AirportCommand")!;
        var command = Activator.CreateInstance(type, flags, null, ["KDEN"], null)!;
        type.GetMethod("HandleAirportData", flags)!.Invoke(command,
            [new AirportRequestStruct { ICAO = "KDEN", Name = "Denver", Latitude = 39.86, Longitude = -104.67, Altitude = 1655 }]);
        // The Task is awaited only after Complete, so it resolves with the data handled just
        // before.
        type.GetMethod("Complete", flags)!.Invoke(command, null);

        var airport = await (Task<Airport>)type.GetProperty("Task", flags)!.GetValue(command)!;
        Assert.Equal(1655, airport.Altitude.Meters, 3);
    }
}
