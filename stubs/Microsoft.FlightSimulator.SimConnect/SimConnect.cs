// Stand-in for Microsoft.FlightSimulator.SimConnect (the MSFS SDK managed SimConnect wrapper). The simulator is a host
// that cannot run here, so opening a connection fails the way the real library fails when no simulator is running
// (COMException from the constructor). Only the members the client calls exist.
using System.Runtime.InteropServices;

namespace Microsoft.FlightSimulator.SimConnect;

public enum SIMCONNECT_DATATYPE { INT32 = 1, FLOAT32 = 3, FLOAT64 = 4, STRING256 = 9, STRINGV = 11, LATLONALT = 15, XYZ = 16 }

public enum SIMCONNECT_SIMOBJECT_TYPE { USER }

public enum SIMCONNECT_PERIOD { ONCE = 1, SIM_FRAME = 3 }

[Flags]
public enum SIMCONNECT_DATA_REQUEST_FLAG { DEFAULT = 0, CHANGED = 1 }

[Flags]
public enum SIMCONNECT_EVENT_FLAG { DEFAULT = 0 }

public enum SIMCONNECT_FACILITY_LIST_TYPE { AIRPORT }

public enum SIMCONNECT_FACILITY_DATA_TYPE { AIRPORT = 0, RUNWAY = 1, TAXI_PARKING = 15, PAVEMENT = 23 }

public enum SIMCONNECT_EXCEPTION { NONE, ERROR, SIZE_MISMATCH, UNRECOGNIZED_ID, UNOPENED, VERSION_MISMATCH }

public class SIMCONNECT_RECV { public uint dwID; }

public class SIMCONNECT_RECV_OPEN : SIMCONNECT_RECV { public string szApplicationName = ""; }

public class SIMCONNECT_RECV_EXCEPTION : SIMCONNECT_RECV { public uint dwException; }

public class SIMCONNECT_RECV_EVENT : SIMCONNECT_RECV { public uint uEventID; public uint dwData; }

public class SIMCONNECT_RECV_EVENT_FILENAME : SIMCONNECT_RECV_EVENT { public string szFileName = ""; public uint dwFlags; }

public class SIMCONNECT_RECV_SYSTEM_STATE : SIMCONNECT_RECV { public uint dwRequestID; public string szString = ""; }

public class SIMCONNECT_RECV_SIMOBJECT_DATA : SIMCONNECT_RECV { public uint dwRequestID; public object[] dwData = []; }

public class SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE : SIMCONNECT_RECV_SIMOBJECT_DATA { }

public class SIMCONNECT_RECV_AIRPORT_LIST : SIMCONNECT_RECV { public uint dwEntryNumber; public uint dwOutOf; public object[] rgData = []; }

public class SIMCONNECT_RECV_FACILITY_DATA : SIMCONNECT_RECV { public uint UserRequestId; public object[] Data = []; }

public class SIMCONNECT_RECV_FACILITY_DATA_END : SIMCONNECT_RECV { public uint RequestId; }

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct SIMCONNECT_DATA_FACILITY_AIRPORT
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] public string Ident;
    public double Latitude;
    public double Longitude;
    public double Altitude;
}

public class SimConnect : IDisposable
{
    public const uint SIMCONNECT_UNUSED = uint.MaxValue;
    public const uint SIMCONNECT_OBJECT_ID_USER = 0;

    public delegate void RecvOpenEventHandler(SimConnect sender, SIMCONNECT_RECV_OPEN data);
    public delegate void RecvQuitEventHandler(SimConnect sender, SIMCONNECT_RECV data);
    public delegate void RecvExceptionEventHandler(SimConnect sender, SIMCONNECT_RECV_EXCEPTION data);
    public delegate void RecvEventEventHandler(SimConnect sender, SIMCONNECT_RECV_EVENT data);
    public delegate void RecvEventFilenameEventHandler(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME data);
    public delegate void RecvSystemStateEventHandler(SimConnect sender, SIMCONNECT_RECV_SYSTEM_STATE data);
    public delegate void RecvSimobjectDataEventHandler(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA data);
    public delegate void RecvSimobjectDataBytypeEventHandler(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE data);
    public delegate void RecvAirportListEventHandler(SimConnect sender, SIMCONNECT_RECV_AIRPORT_LIST data);
    public delegate void RecvFacilityDataEventHandler(SimConnect sender, SIMCONNECT_RECV_FACILITY_DATA data);
    public delegate void RecvFacilityDataEndEventHandler(SimConnect sender, SIMCONNECT_RECV_FACILITY_DATA_END data);

    public event RecvOpenEventHandler? OnRecvOpen;
    public event RecvQuitEventHandler? OnRecvQuit;
    public event RecvExceptionEventHandler? OnRecvException;
    public event RecvEventEventHandler? OnRecvEvent;
    public event RecvEventFilenameEventHandler? OnRecvEventFilename;
    public event RecvSystemStateEventHandler? OnRecvSystemState;
    public event RecvSimobjectDataEventHandler? OnRecvSimobjectData;
    public event RecvSimobjectDataBytypeEventHandler? OnRecvSimobjectDataBytype;
    public event RecvAirportListEventHandler? OnRecvAirportList;
    public event RecvFacilityDataEventHandler? OnRecvFacilityData;
    public event RecvFacilityDataEndEventHandler? OnRecvFacilityDataEnd;

    /// <summary>No simulator can run here: opening fails as the real library does without a running simulator.</summary>
    public SimConnect(string szName, IntPtr hWnd, uint UserEventWin32, WaitHandle hEventHandle, uint ConfigIndex)
    {
        throw new COMException("Error occurred in SimConnect: no simulator is running", unchecked((int)0x80004005));
    }

    /// <summary>
    /// The real method reads the pending messages from the simulator and raises the matching OnRecv
    /// events; this stub always throws a COMException instead, and nothing in this stub ever raises
    /// any event.
    /// </summary>
    public void ReceiveMessage() => throw new COMException("SimConnect is not open", unchecked((int)0x80004005));

    /// <summary>
    /// This and every registration and request method below have empty bodies: the real library
    /// sends each call to the simulator, which answers later through the OnRecv events, while here
    /// all arguments are ignored and nothing is sent or recorded.
    /// </summary>
    public void SubscribeToSystemEvent(Enum EventID, string SystemEventName) { }

    public void MapClientEventToSimEvent(Enum EventID, string EventName) { }

    public void AddToDataDefinition(Enum DefineID, string DatumName, string? UnitsName, SIMCONNECT_DATATYPE DatumType,
        float fEpsilon, uint DatumID) { }

    public void RegisterDataDefineStruct<T>(Enum dwID) { }

    public void RequestDataOnSimObjectType(Enum RequestID, Enum DefineID, uint dwRadiusMeters,
        SIMCONNECT_SIMOBJECT_TYPE type) { }

    public void RequestDataOnSimObject(Enum RequestID, Enum DefineID, uint ObjectID, SIMCONNECT_PERIOD Period,
        SIMCONNECT_DATA_REQUEST_FLAG Flags, uint origin, uint interval, uint limit) { }

    public void RequestSystemState(Enum RequestID, string szState) { }

    public void TransmitClientEvent(uint ObjectID, Enum EventID, uint dwData, Enum GroupID, SIMCONNECT_EVENT_FLAG Flags) { }

    public void RequestFacilitiesList_EX1(SIMCONNECT_FACILITY_LIST_TYPE type, Enum RequestID) { }

    public void AddToFacilityDefinition(Enum DefineID, string FieldName) { }

    public void RegisterFacilityDataDefineStruct<T>(SIMCONNECT_FACILITY_DATA_TYPE dwType) { }

    public void RequestFacilityData(Enum DefineID, Enum RequestID, string ICAO, string Region) { }

    /// <summary>
    /// Empty here; the real Dispose closes the connection to the simulator.
    /// </summary>
    public void Dispose() { }
}
