/*
 * A `DRef` holds one simulator dataref: its address, a generated id, the expected data type, and
 * the last value received, with `HasValue` set by every `SetValue` overload. Typed accessors read
 * that value through `TelemetryRawValue`. `DRefGroup` keeps process-wide static registries of
 * datarefs by group name, keyed by address, along with a per-group byte array that is dropped when
 * the group is cleared.
 */
using System.Collections.Concurrent;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Messages;
using MessagePipe;
using BRILEVIO;
using ZLinq;

namespace Acars.SimClient.Clients.XPlane;

public class DRef
{
    public DRef(string address, DataType? valueType = null)
    {
        // A fresh Ulid is made for each instance, so two `DRef`s for the same address still have
        // different ids.
        Id = Ulid.NewUlid().ToString();
        Address = address;
        ValueType = valueType!;
    }

    public string Id { get; }
    public string Address { get; }

    public bool HasValue { get; set; }
    public TelemetryRawValue Value { get; set; }
    public ValueType ValueType { get; set; }

    public static DRef CreateInt(string address)
    {
        return new DRef(address, DataType.Int);
    }

    public static DRef CreateDouble(string address)
    {
        return new DRef(address, DataType.Double);
    }

    /// <summary>
    /// Bool datarefs use the Int data type. `AsBool` reads the stored value.
    /// </summary>
    public static DRef CreateBool(string address)
    {
        return new DRef(address, DataType.Int);
    }

    public static DRef CreateString(string address)
    {
        return new DRef(address, DataType.String);
    }

    public static DRef CreateFloatArray(string address)
    {
        return new DRef(address, DataType.FloatArray);
    }

    public static DRef CreateIntArray(string address)
    {
        return new DRef(address, DataType.IntArray);
    }


    public int AsInt => Value.AsInt;
    public double AsDouble => Value.AsDouble;
    public bool AsBool => Value.AsBool;
    /// <summary>
    /// Surrounding whitespace is removed, so " abc " becomes "abc".
    /// </summary>
    public string AsString => Value.AsString.Trim();
    public double[] AsDoubleArray => Value.AsDoubleArray;
    /// <summary>
    /// Each double is cast to int and truncated toward zero, so {1.9, -2.5} becomes {1, -2}.
    /// </summary>
    public int[] AsIntArray => Value.AsDoubleArray.AsValueEnumerable().Select(x=>(int)x).ToArray();

    /// <summary>
    /// `HasValue` starts false and only these setters set it, so a `DRef` that never received data
    /// reports false.
    /// </summary>
    public void SetValue(int value)
    {
        Value = value;
        HasValue = true;
    }

    public void SetValue(double value)
    {
        Value = value;
        HasValue = true;
    }

    public void SetValue(bool value)
    {
        Value = value;
        HasValue = true;
    }

    public void SetValue(string value)
    {
        Value = value;
        HasValue = true;
    }

    public void SetValue(double[] value)
    {
        Value = value;
        HasValue = true;
    }
}

public class DRefGroup
{
    /// <summary>
    /// Static, so every client in the process shares these groups.
    /// </summary>
    public static readonly ConcurrentDictionary<string, Dictionary<string, DRef>> Groups = new();
    public static readonly ConcurrentDictionary<string, byte[]> GroupBytes = new();

    public static void AddToGroup(string groupName, DRef dataref)
    {
        // The inner dictionary is keyed by address. `TryAdd` ignores a second `DRef` with the same
        // address and keeps the first one.
        var group = Groups.GetOrAdd(groupName, new Dictionary<string, DRef>());
        group.TryAdd(dataref.Address, dataref);
    }

    public static IList<string> GetAddresses(string groupName)
    {
        // An unknown group gives a new empty list. A known group gives a copy of its current
        // addresses.
        if(! Groups.TryGetValue(groupName, out var group))
            return new List<string>();

        return group.Keys.ToList();
    }

    /// <summary>
    /// The group's entry stays in `Groups` but is emptied, while its cached bytes are removed
    /// entirely.
    /// </summary>
    public static void ClearAllInGroup(string groupName)
    {
        if (Groups.TryGetValue(groupName, out var group))
        {
            group.Clear();
        }

        if (GroupBytes.ContainsKey(groupName))
        {
            GroupBytes.TryRemove(groupName, out _);
        }
    }
}
