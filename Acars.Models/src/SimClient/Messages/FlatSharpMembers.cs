// The FlatSharp members the generated readers and CloneHelpers call (constructors for reading and copying, and the
// deserialization hook), which the FlatSharp compiler adds to each table and struct.
using System.Diagnostics.CodeAnalysis;
using FlatSharp;
using Clone = FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce;

namespace Acars.Models.SimClient.Messages;

public partial class Runway
{
    /// <summary>
    /// Lets code create an empty Runway and fill it with an object initializer.
    /// </summary>
    public Runway() { }

    /// <summary>
    /// Protected constructor that FlatSharp's reader types call with the deserialization context.
    /// It does no work itself, and each class below repeats the same pattern.
    /// </summary>
    protected Runway(FlatBufferDeserializationContext context) { }

    /// <summary>
    /// SetsRequiredMembers tells the compiler that this copy constructor sets every required
    /// member, so new Runway(source) needs no object initializer.
    /// </summary>
    [SetsRequiredMembers]
    public Runway(Runway source)
    {
        // Each field goes through the helper aliased as Clone. A field added to the table needs
        // its own line here, or the copy leaves that field at its default.
        Width = Clone.Clone(source.Width);
        Surface = Clone.Clone(source.Surface);
        Name = Clone.Clone(source.Name);
        Latitude = Clone.Clone(source.Latitude);
        Longitude = Clone.Clone(source.Longitude);
        Length = Clone.Clone(source.Length);
        Heading = Clone.Clone(source.Heading);
        Threshold = Clone.Clone(source.Threshold);
        Overrun = Clone.Clone(source.Overrun);
    }

    /// <summary>
    /// FlatSharp calls this hook after it reads an object. The body is empty, so parsed objects get
    /// no extra processing.
    /// </summary>
    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class Gate
{
    /// <summary>
    /// Same set of constructors as Runway: an empty one for code, one taking the context for
    /// FlatSharp, and a copy constructor.
    /// </summary>
    public Gate() { }

    protected Gate(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public Gate(Gate source)
    {
        // All nine fields are copied one by one, in the same way as the Runway fields.
        Latitude = Clone.Clone(source.Latitude);
        Longitude = Clone.Clone(source.Longitude);
        Heading = Clone.Clone(source.Heading);
        Name = Clone.Clone(source.Name);
        Type = Clone.Clone(source.Type);
        Jets = Clone.Clone(source.Jets);
        IcaoWidthCode = Clone.Clone(source.IcaoWidthCode);
        OperationType = Clone.Clone(source.OperationType);
        AirlineCode = Clone.Clone(source.AirlineCode);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class Helipad
{
    public Helipad() { }

    protected Helipad(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public Helipad(Helipad source)
    {
        // The designator and the seven size and position fields are each copied through the
        // helper.
        Designator = Clone.Clone(source.Designator);
        Latitude = Clone.Clone(source.Latitude);
        Longitude = Clone.Clone(source.Longitude);
        Heading = Clone.Clone(source.Heading);
        Length = Clone.Clone(source.Length);
        Width = Clone.Clone(source.Width);
        Surface = Clone.Clone(source.Surface);
        Shoulder = Clone.Clone(source.Shoulder);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class Kvp
{
    public Kvp() { }

    protected Kvp(FlatBufferDeserializationContext context) { }

    /// <summary>
    /// Copies both the key and the value, so the copy constructor satisfies both required members.
    /// </summary>
    [SetsRequiredMembers]
    public Kvp(Kvp source)
    {
        Key = Clone.Clone(source.Key);
        Value = Clone.Clone(source.Value);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class DataRef
{
    public DataRef() { }

    protected DataRef(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public DataRef(DataRef source)
    {
        Name = Clone.Clone(source.Name);
        Type = Clone.Clone(source.Type);
        Size = Clone.Clone(source.Size);
        ValNumber = Clone.Clone(source.ValNumber);
        // The number array is copied through the same helper as the scalars. The copy sets each of
        // the six fields listed here, and no others.
        ValNumberArray = Clone.Clone(source.ValNumberArray);
        ValString = Clone.Clone(source.ValString);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class DatarefRequest
{
    public DatarefRequest() { }

    protected DatarefRequest(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public DatarefRequest(DatarefRequest source)
    {
        Group = Clone.Clone(source.Group);
        // The group name and the dataref list are copied together, so a copied request names the
        // same group.
        Datarefs = Clone.Clone(source.Datarefs);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class VersionResponse
{
    public VersionResponse() { }

    protected VersionResponse(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public VersionResponse(VersionResponse source)
    {
        // The version text is the only field this copy constructor sets.
        Version = Clone.Clone(source.Version);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class ClosestAirportsResponse
{
    public ClosestAirportsResponse() { }

    protected ClosestAirportsResponse(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public ClosestAirportsResponse(ClosestAirportsResponse source)
    {
        // The airport list is passed to the helper in one call, not element by element here.
        Airports = Clone.Clone(source.Airports);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class LatLonPoint
{
    public LatLonPoint() { }

    protected LatLonPoint(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public LatLonPoint(LatLonPoint source)
    {
        Latitude = Clone.Clone(source.Latitude);
        // Latitude and longitude are the only fields this copy sets.
        Longitude = Clone.Clone(source.Longitude);
    }

    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}

public partial class DataRefResponse
{
    public DataRefResponse() { }

    protected DataRefResponse(FlatBufferDeserializationContext context) { }

    [SetsRequiredMembers]
    public DataRefResponse(DataRefResponse source)
    {
        // The response's dataref list is copied in one helper call.
        Datarefs = Clone.Clone(source.Datarefs);
    }

    /// <summary>
    /// Empty like every other hook in this file.
    /// </summary>
    protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }
}
