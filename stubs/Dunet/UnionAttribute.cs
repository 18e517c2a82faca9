// Stand-in for Dunet (unserved): the marker attribute only. The union output is written by hand beside its record.
namespace Dunet;

[AttributeUsage(AttributeTargets.Class)]
public sealed class UnionAttribute : Attribute;
