// Stand-in for FlatSharp.Runtime (unserved): the schema attributes the message classes carry.
namespace FlatSharp.Attributes;

public enum FlatBufferMetadataKind
{
    Accessor = 1,
    FbsAttribute = 2,
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class FlatBufferTableAttribute : Attribute
{
    public bool BuildSerializer { get; set; }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
public sealed class FlatBufferStructAttribute : Attribute;

/// <summary>
/// Only the index is kept here, while FlatSharp's FlatBufferItemAttribute also carries settings
/// such as Required, Deprecated and DefaultValue.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class FlatBufferItemAttribute(ushort index) : Attribute
{
    public ushort Index { get; } = index;
}

[AttributeUsage(AttributeTargets.Enum)]
public sealed class FlatBufferEnumAttribute(Type underlyingType) : Attribute
{
    public Type UnderlyingType { get; } = underlyingType;
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public sealed class FlatBufferMetadataAttribute(FlatBufferMetadataKind kind, string key, string? value) : Attribute
{
    public FlatBufferMetadataKind Kind { get; } = kind;
    public string Key { get; } = key;
    public string? Value { get; } = value;
}
