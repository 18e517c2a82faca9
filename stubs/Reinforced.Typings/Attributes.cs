// Stand-in for Reinforced.Typings (unserved): the export attributes. They only drive TypeScript generation, which is not run here.
namespace Reinforced.Typings.Attributes;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum)]
public sealed class TsFileAttribute(string path) : Attribute;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
public sealed class TsInterfaceAttribute : Attribute
{
    public string? Name { get; set; }
    public bool AutoI { get; set; } = true;
    public string? Namespace { get; set; }
}

[AttributeUsage(AttributeTargets.Enum)]
public sealed class TsEnumAttribute : Attribute
{
    public string? Namespace { get; set; }
}

[AttributeUsage(AttributeTargets.Method)]
public sealed class TsFunctionAttribute : Attribute
{
    public string? Implementation { get; set; }
    public string? Type { get; set; }
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public sealed class TsPropertyAttribute : Attribute
{
    public string? Type { get; set; }
}

[AttributeUsage(AttributeTargets.Parameter)]
public sealed class TsParameterAttribute : Attribute
{
    public string? Type { get; set; }
}

[AttributeUsage(AttributeTargets.All)]
public sealed class TsIgnoreAttribute : Attribute;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = true)]
public sealed class TsAddTypeImportAttribute(string importTarget, string importSource, bool isRequire = false) : Attribute;
