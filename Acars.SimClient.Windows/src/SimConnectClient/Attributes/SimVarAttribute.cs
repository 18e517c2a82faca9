/*
 * Tags a field with a simulator variable name, an optional instance index and a data type; a field
 * may carry at most one.
 */
using System;
using Acars.SimClient.Windows.SimConnectClient.Types;

namespace Acars.SimClient.Windows.SimConnectClient.Attributes;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public class SimVarAttribute(string name, SimDataType dataType) : Attribute
{
    public SimVarAttribute(string name, int instance, SimDataType dataType) : this(name, dataType)
    {
        Instance = instance;
    }

    public string Name { get; } = name;
    /// <summary>
    /// Stays 0 when the two-argument constructor is used.
    /// </summary>
    public int Instance { get; }
    public SimDataType DataType { get; } = dataType;
}
