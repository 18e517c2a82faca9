/*
 * Builds SimConnect data definitions. AddDefinition adds a single variable, and RegisterType
 * builds a whole definition from a struct. RegisterType adds one entry per field of T that has a
 * SimVarAttribute, in field order, and then binds T to the definition. Because it binds T last,
 * every entry is in place before SimConnect learns the layout.
 */
using System.Linq;
using System.Reflection;
using Acars.SimClient.Windows.SimConnectClient.Attributes;
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Extensions;

public static class SimConnectExtensions
{
    /// <summary>
    /// Uses zero epsilon and no datum ID, and the data type defaults to 64-bit float.
    /// </summary>
    public static void AddDefinition(this SimConnect simConnect, SimClientDefinition def, string name, string unit,
        SIMCONNECT_DATATYPE stype = SIMCONNECT_DATATYPE.FLOAT64) =>
        simConnect.AddToDataDefinition(
            def, name, unit, stype, 0, SimConnect.SIMCONNECT_UNUSED);

    public static void RegisterType<T>(this SimConnect simConnect, Enum definition)
        where T : struct
    {
        // Retrieve Fields and Register Attributes
        foreach (var field in typeof(T)
                     .GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).OrderBy(
                         f => f.MetadataToken).ToArray())
        {
            var attr = field.GetCustomAttribute<SimVarAttribute>();
            if (attr is not null)
            {
                // An instance of 0 means no suffix. For example, name "X" with instance 2 becomes
                // "X:2".
                var            varName  = attr.Instance == 0 ? attr.Name : $"{attr.Name}:{attr.Instance}";
                (var unit, var dataType) = attr.DataType.Resolve();
                // An empty unit is passed as null.
                simConnect.AddToDataDefinition(definition, varName, string.IsNullOrEmpty(unit) ? null : unit, dataType,
                    0, SimConnect.SIMCONNECT_UNUSED);
            }
        }

        simConnect.RegisterDataDefineStruct<T>(definition);
    }
}
