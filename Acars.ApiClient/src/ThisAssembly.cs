#pragma warning disable

using System;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyFileVersion = "2.2.100.6485";
    internal const string AssemblyInformationalVersion = "2.2.100+19550dd596";
    internal const string AssemblyName = "Acars.ApiClient";
    internal const string AssemblyTitle = "Acars.ApiClient";
    internal const string AssemblyVersion = "2.2.0.0";

    /// <summary>
    /// The default namespace at the time this assembly was built.
    /// Should be identical to <see cref="System.Reflection.AssemblyName.Name"/>.
    /// </summary>
    internal const string RootNamespace = "Acars.ApiClient";

    /// <summary>
    /// The source code revision ID for this build of the assembly,
    /// or an empty string if no source code version control is used for this build.
    /// </summary>
    internal const string GitCommitId = "19550dd596400b547f2e539bd28897c765785041";

    /// <summary>
    /// Indicates whether this is a prerelease build without API compatibility guarantees.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// Indicates whether this is a public build (<see langword="true"/>) or a developer build (<see langword="false"/>).
    /// Note that it may still be a developer build even if the build agent is used.
    /// </summary>
    internal const bool IsPublicRelease = false;

    /// <summary>
    /// The date and time the last commit was made in the source code revision control system.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(639249922750000000L, DateTimeKind.Utc);
    
    /// <summary>
    /// The author date of the last commit.
    /// </summary>
    internal static readonly DateTime GitCommitAuthorDate = new DateTime(639249922750000000L, DateTimeKind.Utc);
}
