// Stand-in for Microsoft.FlightSimulator.SimConnect (the MSFS SDK managed SimConnect wrapper). The simulator is a host
// that cannot run here, so opening a connection fails the way the real library fails when no simulator is running
// (COMException from the constructor). Only the members the client calls exist.
using System.Runtime.InteropServices;

namespace Microsoft.FlightSimulator.SimConnect;

public enum SIMCONNECT_DATATYPE { INVALID, INT32, INT64, FLOAT32, FLOAT64, STRING8, STRING32, STRING64, STRING128, STRING256, STRING260, STRINGV, INITPOSITION, MARKERSTATE, WAYPOINT, LATLONALT, XYZ }

public enum SIMCONNECT_SIMOBJECT_TYPE { USER, ALL, AIRCRAFT, HELICOPTER, BOAT, GROUND }

public enum SIMCONNECT_PERIOD { NEVER, ONCE, VISUAL_FRAME, SIM_FRAME, SECOND }

[Flags]
public enum SIMCONNECT_DATA_REQUEST_FLAG { DEFAULT = 0, CHANGED = 1, TAGGED = 2 }

[Flags]
public enum SIMCONNECT_EVENT_FLAG { DEFAULT = 0, FAST_REPEAT_TIMER = 1, SLOW_REPEAT_TIMER = 2, GROUPID_IS_PRIORITY = 16 }

public enum SIMCONNECT_FACILITY_LIST_TYPE { AIRPORT, WAYPOINT, NDB, VOR, COUNT }

public enum SIMCONNECT_FACILITY_DATA_TYPE { AIRPORT, RUNWAY, START, FREQUENCY, HELIPAD, APPROACH, APPROACH_TRANSITION, APPROACH_LEG, FINAL_APPROACH_LEG, MISSED_APPROACH_LEG, DEPARTURE, ARRIVAL, RUNWAY_TRANSITION, ENROUTE_TRANSITION, TAXI_POINT, TAXI_PARKING, TAXI_PATH, TAXI_NAME, JETWAY, VOR, NDB, WAYPOINT, ROUTE, PAVEMENT, APPROACHLIGHTS, VASI }

public enum SIMCONNECT_EXCEPTION { NONE, ERROR, SIZE_MISMATCH, UNRECOGNIZED_ID, UNOPENED, VERSION_MISMATCH, TOO_MANY_GROUPS, NAME_UNRECOGNIZED, TOO_MANY_EVENT_NAMES, EVENT_ID_DUPLICATE, TOO_MANY_MAPS, TOO_MANY_OBJECTS, TOO_MANY_REQUESTS }

public class SIMCONNECT_RECV { public uint dwSize; public uint dwVersion; public uint dwID; }

public class SIMCONNECT_RECV_OPEN : SIMCONNECT_RECV { public string szApplicationName = ""; }

public class SIMCONNECT_RECV_EXCEPTION : SIMCONNECT_RECV { public uint dwException; public uint dwSendID; public uint dwIndex; }

public class SIMCONNECT_RECV_EVENT : SIMCONNECT_RECV { public uint uGroupID; public uint uEventID; public uint dwData; }

public class SIMCONNECT_RECV_SYSTEM_STATE : SIMCONNECT_RECV { public uint dwRequestID; public uint dwInteger; public float fFloat; public string szString = ""; }

public class SIMCONNECT_RECV_SIMOBJECT_DATA : SIMCONNECT_RECV { public uint dwRequestID; public uint dwObjectID; public uint dwDefineID; public object[] dwData = []; }

public class SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE : SIMCONNECT_RECV_SIMOBJECT_DATA { }

public class SIMCONNECT_RECV_AIRPORT_LIST : SIMCONNECT_RECV { public uint dwRequestID; public object[] rgData = []; }

public class SIMCONNECT_RECV_FACILITY_DATA : SIMCONNECT_RECV { public uint UserRequestId; public object[] Data = []; }

public class SIMCONNECT_RECV_FACILITY_DATA_END : SIMCONNECT_RECV { public uint RequestId; }

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct SIMCONNECT_DATA_FACILITY_AIRPORT
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] public string Ident;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)] public string Region;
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

    public void ReceiveMessage() => throw new COMException("SimConnect is not open", unchecked((int)0x80004005));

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

    public void Dispose() { }
}
