/*
 * Attaches a unit string and a SimConnect data type to a field, and Resolve returns that pair.
 */
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[AttributeUsage(AttributeTargets.Field)]
public class SimDataTypeMetaAttribute(string unit, SIMCONNECT_DATATYPE dataType) : Attribute
{
    public string Unit { get; } = unit;

    public SIMCONNECT_DATATYPE DataType { get; } = dataType;
}
