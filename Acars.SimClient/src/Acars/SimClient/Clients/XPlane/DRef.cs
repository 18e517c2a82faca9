/*
 * Wraps a dataref as a typed value and builds the byte message that carries it. Value converts the
 * base class's raw ObjVal to T on first read and caches the result. SetValue stores a new raw
 * value and clears that cache. GetDrefBytes writes a four-byte command, a length-prefixed name,
 * and the value as ASCII text. Group registration is passed on to DRefGroup.
 */
using System.Buffers;
using System.Globalization;
using System.Text;

// ReSharper disable RedundantCaseLabel
namespace Acars.SimClient.Clients.XPlane;

public class DRef<T>(string dref, System.ValueType? valueType = null) : DRef(dref, valueType)
{
    /// <summary>
    /// Set once _valueObject holds the converted value, and cleared by SetValue so that the next
    /// read converts the new raw value.
    /// </summary>
    private bool _objectCached;
    private dynamic? _valueObject;

    public T? Value
    {
        get
        {
            if (_objectCached)
                return _valueObject;

            // A null raw value is not cached, so a later non-null value still gets converted.
            if (ObjVal == null)
                return default;

            // The conversion is chosen by T. Array types are cast directly, so ObjVal must already
            // be that exact array type. Any T not listed gets a float.
            if (typeof(T) == typeof(int))
                _valueObject = Convert.ToInt32(ObjVal);
            else if (typeof(T) == typeof(float))
                _valueObject = (float)Convert.ToDouble(ObjVal);
            else if (typeof(T) == typeof(double))
                _valueObject = Convert.ToDouble(ObjVal);
            else if (typeof(T) == typeof(bool))
                _valueObject = Convert.ToBoolean(ObjVal);
            else if (typeof(T) == typeof(string))
                _valueObject = Convert.ToString(ObjVal);
            else if (typeof(T) == typeof(double[]))
                _valueObject = (double[])ObjVal;
            else if (typeof(T) == typeof(float[]))
                _valueObject = (float[])ObjVal;
            else if (typeof(T) == typeof(int[]))
                _valueObject = (int[])ObjVal;
            else
                _valueObject = (float)Convert.ToDouble(ObjVal);

            _objectCached = true;

            return _valueObject;
        }
    }
    public static DRef<T> AddToGroup(string groupName, string drefStr) => DRefGroup.AddToGroup<T>(groupName, drefStr);

    public override void SetValue(object value)
    {
        base.SetValue(value);
        // The cache is cleared only after the base has stored the value, so the next Value read
        // sees the new data.
        _objectCached = false;
    }
    public ReadOnlySpan<byte> GetDrefBytes(string command)
    {
        using var memory = new MemoryStream();
        // The command must encode to at least four bytes or Write throws, and any bytes after the
        // fourth are dropped.
        memory.Write(Encoding.UTF8.GetBytes(command), 0, 4);
        memory.WriteByte(0);
        memory.WriteByte(1);

        var nameBytes = Encoding.UTF8.GetBytes(Dref);
        // The length prefix is a single byte.
        memory.WriteByte((byte)nameBytes.Length);
        memory.Write(nameBytes, 0, nameBytes.Length);

        // With no value, the header already written is thrown away and an empty span is returned.
        if (Value == null)
            return default;

        // The invariant culture is used, so a float is written with a period as the decimal
        // separator. For arrays it gives the type name, not the elements.
        var str = Convert.ToString(Value, CultureInfo.InvariantCulture);
        memory.WriteByte(1);

        if (str != null)
            memory.Write(Encoding.ASCII.GetBytes(str));

        return memory.ToArray();
    }
}
