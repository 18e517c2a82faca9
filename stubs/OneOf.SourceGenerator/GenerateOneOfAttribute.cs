// Stand-in for OneOf.SourceGenerator (unserved): the marker attribute only. The OneOf members are written by hand.
namespace OneOf;

[AttributeUsage(AttributeTargets.Class)]
public sealed class GenerateOneOfAttribute : Attribute;
