// Stand-in for the FSUIPCClientDLL package (namespace FSUIPC). FSUIPC lives inside a running simulator, a host that
// cannot run here, so opening the connection fails the way the real library fails when no FSUIPC is running
// (FSUIPCException). Offsets keep their values per group, the airport database and weather answer as empty.
// The WASM LVar services (MSFSVariableServices) never start. Only the members the clients call exist.
using System.Collections;

namespace FSUIPC;

public enum FlightSim { Any, FS2K4, FSX, P3D, P3D64 }

public enum FsControl { PAUSE_ON = 65794 }

public enum LOGLEVEL { INFO = 1 }

public class FSUIPCException(string message) : Exception(message);

public struct FsVersion(FlightSim simulator, string version)
{
    public FlightSim Simulator { get; } = simulator;
    public override string ToString() => $"{Simulator} {version}";
}

public struct FsLatitude(double decimalDegrees)
{
    public double DecimalDegrees { get; } = decimalDegrees;
}

public struct FsLongitude(double decimalDegrees)
{
    public double DecimalDegrees { get; } = decimalDegrees;
}

public class FsLatLonPoint(FsLatitude latitude, FsLongitude longitude)
{
    public FsLatitude Latitude { get; } = latitude;
    public FsLongitude Longitude { get; } = longitude;
}

/// <summary>One FSUIPC offset; its value is filled when its group is processed against the simulator.</summary>
public abstract class Offset
{
    protected Offset(string group, int address, int length)
    {
        Group = group;
        Address = address;
        Length = length;
        FSUIPCConnection.Register(this);
    }

    public string Group { get; }
    public int Address { get; }
    public int Length { get; }
    public bool ValueChanged { get; protected set; }
    protected abstract object? BoxedValue { get; }

    public T GetValue<T>() => BoxedValue is T value ? value : default!;

    public void Disconnect() => FSUIPCConnection.Unregister(this);
}

public class Offset<T> : Offset
{
    private T _value = default!;

    public Offset(string group, int address) : this(group, address, 0) { }

    public Offset(string group, int address, int length) : base(group, address, length) { }

    public T Value
    {
        get => _value;
        set
        {
            // Setting Value here only stores it and sets ValueChanged when it differs from the old
            // value; in FSUIPCClientDLL a set value is written to the simulator on the next
            // Process of its group.
            ValueChanged = !EqualityComparer<T>.Default.Equals(_value, value);
            _value = value;
        }
    }

    protected override object? BoxedValue => _value;
}

public static class FSUIPCConnection
{
    private static readonly List<Offset> Offsets = [];

    public static bool GroupsIsolatedToThread { get; set; }
    public static bool IsOpen { get; private set; }
    public static FsVersion FlightSimVersionConnected { get; private set; }
    public static AirportsDatabase AirportsDatabase { get; } = new();
    public static WeatherServices WeatherServices { get; } = new();

    internal static void Register(Offset offset)
    {
        lock (Offsets) Offsets.Add(offset);
    }

    internal static void Unregister(Offset offset)
    {
        lock (Offsets) Offsets.Remove(offset);
    }

    /// <summary>No simulator with FSUIPC runs here, so the open fails.</summary>
    public static void Open(FlightSim requiredFlightSim) =>
        throw new FSUIPCException("FSUIPC Error #2: FSUIPC_ERR_NOFS. Cannot find FSUIPC or WideFS running on this machine.");

    /// <summary>
    /// IsOpen is never set to true in this stub, so every call throws, and so do SendControlToFS,
    /// SetReferenceLocation and GetWeatherAtAircraft, which call it.
    /// </summary>
    public static void Process(string groupName)
    {
        if (!IsOpen)
            throw new FSUIPCException("FSUIPC Error #9: FSUIPC_ERR_NOTOPEN. The connection to FSUIPC is not open.");
    }

    public static void DeleteGroup(string groupName)
    {
        lock (Offsets) Offsets.RemoveAll(o => o.Group == groupName);
    }

    public static void SendControlToFS(FsControl control, int parameterValue) => Process("");

    public static void Close() => IsOpen = false;
}

public enum AirportComponents { All = 15 }

public enum FSRunwayDesignator { FsRunwayDesignatorNone, FsRunwayDesignatorLeft, FsRunwayDesignatorRight }

public enum FsGateType { FsGenericUnk, FsGenericUnk1, FsGenericUnk2, FsNorthAmerican, FsNorthAmericanCargo, FsEasternAsiaPacific, FsEasternAsiaPacificCargo, FsGeneralAviation, FsGeneralAviation1, FsMilitary, FsGeneralAviation2, FsHelicopter, FsMilitary1, FsMilitaryCargo }

public enum FsHelipadType { FsHelipadTypeNone, FsHelipadTypeH, FsHelipadTypeLetter, FsHelipadTypeNumber, FsHelipadTypeUnknown }

public enum FsSurface { FsConcrete, FsGrass, FsWater, FsGrassBumpy, FsAsphalt, FsShortGrass, FsLongGrass, FsHardTurf, FsSnow, FsIce, FsUrban, FsForest, FsDirt, FsCoral, FsGravel, FsOilTreated, FsSteelMats, FsBituminus, FsBrick, FsMacadam, FsPlanks, FsSand, FsShale, FsTarmac, FsUnknown }

public class FsRunwayID
{
    public byte Number { get; set; }
    public FSRunwayDesignator Designator { get; set; }
}

public class FsRunway
{
    public FsRunwayID ID { get; set; } = new();
    public double LengthFeet { get; set; }
    public double WidthFeet { get; set; }
    public double HeadingMagnetic { get; set; }
    public double ThresholdOffsetFeet { get; set; }
    public FsSurface Surface { get; set; }
    public FsLatLonPoint StartLocation { get; set; } = new(default, default);
    public FsLatLonPoint ThresholdLocation { get; set; } = new(default, default);
    public FsAirport Airport { get; set; } = null!;
}

public class FsGate
{
    public string Name { get; set; } = "";
    public double HeadingTrue { get; set; }
    public double RadiusFeet { get; set; }
    public FsGateType Type { get; set; }
    public FsLatLonPoint Location { get; set; } = new(default, default);
    public FsAirport Airport { get; set; } = null!;
}

public class FsHelipad
{
    public string ICAO { get; set; } = "";
    public string ID { get; set; } = "";
    public double HeadingTrue { get; set; }
    public double WidthFeet { get; set; }
    public double LengthFeet { get; set; }
    public FsSurface Surface { get; set; }
    public FsHelipadType Type { get; set; }
    public FsLatLonPoint Location { get; set; } = new(default, default);
    public FsAirport Airport { get; set; } = null!;
}

public class FsAirport
{
    public string ICAO { get; set; } = "";
    public string Name { get; set; } = "";
    public string Country { get; set; } = "";
    public double AltitudeFeet { get; set; }
    public double MagVar { get; set; }
    public FsLatLonPoint Location { get; set; } = new(default, default);
    public List<FsRunway> Runways { get; } = [];
    public List<FsGate> Gates { get; } = [];
    public List<FsHelipad> Helipads { get; } = [];

    /// <summary>Components come with the airport record here, so there is nothing more to load.</summary>
    public void LoadComponents(AirportComponents components) { }
}

public class FsPlayerLocation
{
    public FsAirport? Airport { get; set; }
}

public class FsAirportCollection : IEnumerable<FsAirport>
{
    private readonly List<FsAirport> _airports = [];

    /// <summary>The reference location is the player's, which is unknown without a simulator.</summary>
    public void SetReferenceLocation() => FSUIPCConnection.Process("");

    public FsPlayerLocation GetPlayerLocation() => new();

    public IEnumerator<FsAirport> GetEnumerator() => _airports.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>The airport database FSUIPC builds from the simulator's scenery; without a simulator it stays empty.</summary>
public class AirportsDatabase
{
    public string DatabaseFolder { get; set; } = "";
    public bool DatabaseUpToDate { get; private set; }
    public bool IsLoaded { get; private set; }
    public FsAirportCollection Airports { get; } = new();

    /// <summary>
    /// Up to date here means only that the folder exists; nothing is compared with scenery.
    /// </summary>
    public void CheckStatus() => DatabaseUpToDate = Directory.Exists(DatabaseFolder);

    public Task RebuildDatabaseAsync()
    {
        // Creates the folder and marks the database current without writing any airport data.
        Directory.CreateDirectory(DatabaseFolder);
        DatabaseUpToDate = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Sets IsLoaded while Airports stays empty.
    /// </summary>
    public void Load() => IsLoaded = true;
}

public class FsWindLayer
{
    public double Direction { get; set; }
    public double SpeedKnots { get; set; }
}

public class FsTemperatureLayer
{
    public double DayCelsius { get; set; }
}

public class FsPressure
{
    public double PressureMillibars { get; set; }
}

public class FsVisibility
{
    public double RangeStatuteMiles { get; set; }
}

public class FsWeather
{
    public List<FsWindLayer> WindLayers { get; } = [];
    public List<FsTemperatureLayer> TemperatureLayers { get; } = [];
    public FsPressure Pressure { get; } = new();
    public FsVisibility Visibility { get; } = new();
}

public class WeatherServices
{
    /// <summary>Weather at the aircraft is read from the simulator; without one there is none.</summary>
    public FsWeather? GetWeatherAtAircraft()
    {
        FSUIPCConnection.Process("");
        return null;
    }
}

public class LogEventArgs(string logEntry) : EventArgs
{
    public string LogEntry { get; } = logEntry;
}

public class FsLVar
{
    public double Value { get; set; }
}

public class FsLVarList
{
    private readonly Dictionary<string, FsLVar> _items = [];

    public int Count => _items.Count;

    /// <summary>
    /// Nothing fills this list in the stub, so Count is 0, Exists gives false and the indexer
    /// throws KeyNotFoundException for any name.
    /// </summary>
    public FsLVar this[string name] => _items[name];

    public bool Exists(string name) => _items.ContainsKey(name);
}

/// <summary>LVar access through the FSUIPC WASM module inside MSFS; it needs a running simulator, so it never starts.</summary>
public static class MSFSVariableServices
{
    public static bool IsRunning { get; private set; }
    public static LOGLEVEL LogLevel { get; set; }
    public static FsLVarList LVars { get; } = new();
    public static FsLVarList LVarsChanged { get; } = new();

    /// <summary>
    /// Never raised in this stub; the real services raise it when LVar values change.
    /// </summary>
    public static event EventHandler? OnValuesChanged;
    public static event EventHandler<LogEventArgs>? OnLogEntryReceived;

    /// <summary>
    /// Handlers must be attached before Init to receive this single log entry.
    /// </summary>
    public static void Init() => OnLogEntryReceived?.Invoke(null, new LogEventArgs("No simulator found: WASM module not connected"));

    public static void Start() => IsRunning = false;

    public static void Stop() => IsRunning = false;
}
