// Stand-in for NetEscapades.EnumGenerators (unserved): the marker attribute only. The generator output is checked in.
namespace NetEscapades.EnumGenerators;

[AttributeUsage(AttributeTargets.Enum)]
public sealed class EnumExtensionsAttribute : Attribute;
