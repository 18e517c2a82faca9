// Stand-in for Reinforced.Typings (unserved): the fluent configuration API. It records the chosen exports; no TypeScript is written.
namespace Reinforced.Typings.Fluent;

public class ConfigurationBuilder
{
    public GlobalConfigurationBuilder GlobalConfiguration { get; } = new();
    public List<ExportBuilder> Exports { get; } = [];

    public void Global(Action<GlobalConfigurationBuilder> configuration) => configuration(GlobalConfiguration);

    public void ExportAsInterfaces(IEnumerable<Type> types, Action<ExportBuilder>? configuration = null) => Add(types, false, configuration);

    public void ExportAsEnums(IEnumerable<Type> types, Action<ExportBuilder>? configuration = null) => Add(types, true, configuration);

    private void Add(IEnumerable<Type> types, bool asEnums, Action<ExportBuilder>? configuration)
    {
        var export = new ExportBuilder(types.ToList(), asEnums);
        configuration?.Invoke(export);
        Exports.Add(export);
    }
}

public class GlobalConfigurationBuilder
{
    public bool Modules { get; private set; }
    public bool Documentation { get; private set; }
    public bool OptionalProperties { get; private set; }
    public bool WarningComment { get; private set; } = true;
    public bool Reorder { get; private set; }
    public bool Async { get; private set; }
    public string Tab { get; private set; } = "\t";

    public GlobalConfigurationBuilder UseModules(bool use = true) { Modules = use; return this; }
    public GlobalConfigurationBuilder GenerateDocumentation(bool generate = true) { Documentation = generate; return this; }
    public GlobalConfigurationBuilder AutoOptionalProperties(bool auto = true) { OptionalProperties = auto; return this; }
    public GlobalConfigurationBuilder DontWriteWarningComment(bool dont = true) { WarningComment = !dont; return this; }
    public GlobalConfigurationBuilder ReorderMembers(bool reorder = true) { Reorder = reorder; return this; }
    public GlobalConfigurationBuilder AutoAsync(bool auto = true) { Async = auto; return this; }
    public GlobalConfigurationBuilder TabSymbol(string symbol) { Tab = symbol; return this; }
}

public class ExportBuilder(List<Type> types, bool asEnums)
{
    public List<Type> Types { get; } = types;
    public bool AsEnums { get; } = asEnums;
    public bool? AutoIPrefix { get; private set; }
    public bool PublicProperties { get; private set; }
    public string? Namespace { get; private set; }
    public string? File { get; private set; }

    public ExportBuilder AutoI(bool auto = true) { AutoIPrefix = auto; return this; }
    public ExportBuilder WithPublicProperties() { PublicProperties = true; return this; }
    public ExportBuilder OverrideNamespace(string ns) { Namespace = ns; return this; }
    public ExportBuilder ExportTo(string file) { File = file; return this; }
}
