using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    internal const string AssemblyVersion = "2.2.0.0";
    internal const string AssemblyFileVersion = "2.2.100.6485";
    internal const string AssemblyInformationalVersion = "2.2.100+19550dd596";
    internal const string AssemblyName = "Acars.Map";
    internal const string RootNamespace = "Acars.Map";
    internal const string AssemblyTitle = "Acars.Map";
    internal const string AssemblyConfiguration = "Release";
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = false;
    internal const string GitCommitId = "19550dd596400b547f2e539bd28897c765785041";
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(639249922750000000L, System.DateTimeKind.Utc);
    internal static readonly System.DateTime GitCommitAuthorDate = new System.DateTime(639249922750000000L, System.DateTimeKind.Utc);
}
