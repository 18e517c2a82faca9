/*
 * Maps each SimDataType value to the unit and SimConnect data type set by its
 * SimDataTypeMetaAttribute. The table is built once, so Resolve is only a lookup.
 */
using System.Collections.Frozen;
using System.Reflection;
using Acars.SimClient.Windows.SimConnectClient.Types;
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Extensions;

public static class SimDataTypeExtensions
{
    private static readonly FrozenDictionary<SimDataType, (string Unit, SIMCONNECT_DATATYPE DataType)> Cache =
        Enum.GetValues<SimDataType>().ToFrozenDictionary(id => id, id =>
        {
            // Every SimDataType member must carry the attribute, or building the table throws.
            var meta = typeof(SimDataType)
                .GetField(id.ToString())!
                .GetCustomAttribute<SimDataTypeMetaAttribute>()!;

            return (meta.Unit, meta.DataType);
        });

    public static (string Unit, SIMCONNECT_DATATYPE DataType) Resolve(this SimDataType id)
    {
        return Cache[id];
    }
}
