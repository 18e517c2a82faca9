// Stand-in for Reinforced.Typings (unserved): the fluent configuration API the typings configuration calls. No TypeScript is written.
namespace Reinforced.Typings.Fluent;

public class ConfigurationBuilder
{
    public void Global(Action<GlobalConfigurationBuilder> configuration) => configuration(new GlobalConfigurationBuilder());

    /// <summary>
    /// Ignores types and runs configuration once; the real builder applies it to each listed type.
    /// </summary>
    public void ExportAsInterfaces(IEnumerable<Type> types, Action<ExportBuilder>? configuration = null) => configuration?.Invoke(new ExportBuilder());

    public void ExportAsEnums(IEnumerable<Type> types, Action<ExportBuilder>? configuration = null) => configuration?.Invoke(new ExportBuilder());
}

public class GlobalConfigurationBuilder
{
    public GlobalConfigurationBuilder UseModules(bool use = true) => this;
    public GlobalConfigurationBuilder GenerateDocumentation(bool generate = true) => this;
    public GlobalConfigurationBuilder AutoOptionalProperties(bool auto = true) => this;
    public GlobalConfigurationBuilder DontWriteWarningComment(bool dont = true) => this;
    public GlobalConfigurationBuilder ReorderMembers(bool reorder = true) => this;
    public GlobalConfigurationBuilder AutoAsync(bool auto = true) => this;
    public GlobalConfigurationBuilder TabSymbol(string symbol) => this;
}

public class ExportBuilder
{
    public ExportBuilder AutoI(bool auto = true) => this;
    public ExportBuilder WithPublicProperties() => this;
    public ExportBuilder OverrideNamespace(string ns) => this;
    public ExportBuilder ExportTo(string file) => this;
}
