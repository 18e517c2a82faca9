// Stand-in for TypescriptGenerator (unserved): attributes only. TypeScript export is not run.
namespace TypescriptGenerator
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class TsGlobalNamespaceAttribute : Attribute
    {
        public string? Namespace { get; set; }
        public bool AutoExportMethods { get; set; } = true;
        public bool AutoExportProperties { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class TsStringEnumAttribute : Attribute
    {
        public string? Name { get; set; }
    }
}

namespace TypescriptGenerator.Runtime.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Enum)]
    public sealed class TsExportAttribute : Attribute;
}
