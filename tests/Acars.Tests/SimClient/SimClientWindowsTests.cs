/*
 * Drives internal parts of the Windows SimConnect client through reflection, feeding them data
 * shaped the way SimConnect delivers it. It covers an airport command handling one facility
 * record, a telemetry struct marshalled from a raw byte block, and the client's event handler
 * completing a registered startup command. Non-public types and members are looked up by name, so
 * renaming any of them breaks these tests only at run time.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.Windows.SimConnectClient;
using Acars.SimClient.Windows.SimConnectClient.Attributes;
using Acars.SimClient.Windows.SimConnectClient.Extensions;
using Acars.SimClient.Windows.SimConnectClient.Types;
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.Tests.SimClient;

/// <summary>The Windows sim clients' own readers, fed as SimConnect feeds them.</summary>
public sealed class SimClientWindowsTests
{
    /// <summary>
    /// The command is built for KDEN, given one record and completed. Its Task must report the
    /// record's Altitude of 1655 as metres, to three decimal places.
    /// </summary>
    [Fact]
    public async Task Msfs_airport_command_takes_the_facility_altitude_in_metres()
    {
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        var type = typeof(AirportRequestStruct).Assembly.GetType("Acars.SimClient.Windows.SimConnectClient.Commands.AirportCommand")!;
        var command = Activator.CreateInstance(type, flags, null, ["KDEN"], null)!;
        type.GetMethod("HandleAirportData", flags)!.Invoke(command,
            [new AirportRequestStruct { ICAO = "KDEN", Name = "Denver", Latitude = 39.86, Longitude = -104.67, Altitude = 1655 }]);
        type.GetMethod("Complete", flags)!.Invoke(command, null);

        var airport = await (Task<Airport>)type.GetProperty("Task", flags)!.GetValue(command)!;
        Assert.Equal(1655, airport.Altitude.Meters, 3);
    }

    /// <summary>
    /// The block size adds 8 bytes for each FLOAT64 SimVar and 4 for any other type. Writing 0.5
    /// into the last 8 bytes reaches SpoilerPosition only if the struct lays out its fields in
    /// those same sizes.
    /// </summary>
    [Fact]
    public void Msfs_telemetry_reads_the_spoiler_position_in_the_size_it_is_registered()
    {
        // One telemetry block laid out as the registered definition sizes each SimVar; the spoiler handle is last.
        var size = typeof(TelemetryRequest).GetFields().Select(f => f.GetCustomAttribute<SimVarAttribute>()!.DataType.Resolve().DataType)
            .Sum(t => t == SIMCONNECT_DATATYPE.FLOAT64 ? 8 : 4);
        var block = new byte[size];
        BitConverter.TryWriteBytes(block.AsSpan(size - 8), 0.5);

        // Pinning keeps the array from moving while PtrToStructure reads at its address, and the
        // finally block frees the handle even when the assertion fails.
        var pinned = GCHandle.Alloc(block, GCHandleType.Pinned);
        try { Assert.Equal(0.5, Marshal.PtrToStructure<TelemetryRequest>(pinned.AddrOfPinnedObject()).SpoilerPosition); }
        finally { pinned.Free(); }
    }

    /// <summary>
    /// Registers a startup command in the client's _pendingCommands under SimClientRequest.Startup.
    /// It then calls the event handler with an AircraftLoaded filename event, and the command's
    /// AircraftTask must complete with that file name.
    /// </summary>
    [Fact]
    public async Task Msfs_aircraft_loaded_event_gives_a_pending_startup_the_loaded_file()
    {
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        var client = new SimConnectClient(SimType.FlightSimulator2020, CancellationToken.None);
        var type = typeof(SimConnectClient).Assembly.GetType("Acars.SimClient.Windows.SimConnectClient.Commands.StartupCommand")!;
        var command = Activator.CreateInstance(type, flags, null, [SimType.FlightSimulator2020], null)!;
        var pending = typeof(SimConnectClient).GetField("_pendingCommands", flags)!.GetValue(client)!;
        pending.GetType().GetMethod("Register", flags)!.Invoke(pending, [SimClientRequest.Startup, command]);

        // The null first argument takes the place of the SimConnect sender, and the filename event
        // is the second.
        typeof(SimConnectClient).GetMethod("SimConnect_OnRecvEvent", flags)!.Invoke(client, [null, new SIMCONNECT_RECV_EVENT_FILENAME
            { uEventID = (uint)SimClientEvent.AircraftLoaded, szFileName = @"SimObjects\Airplanes\A320\A320.air" }]);

        Assert.Equal(@"SimObjects\Airplanes\A320\A320.air", await (Task<string?>)type.GetProperty("AircraftTask", flags)!.GetValue(command)!);
    }
}
