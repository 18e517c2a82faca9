/// <summary>
/// Build information for this project.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
#if !DEBUG
    /// <summary>
    /// The $(Configuration) MSBuild property that was used when this assembly was built.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
#else
    /// <summary>
    /// The $(Configuration) MSBuild property that was used when this assembly was built.
    /// </summary>
    internal const string AssemblyConfiguration = "Debug";
#endif

    /// <summary>
    /// The assembly version as written in the assemblyinfo.cs file.
    /// </summary>
    internal const string AssemblyVersion = "2.2.0.0";

    /// <summary>
    /// The size-coded AssemblyFileVersionAttribute set by MSBuild during build.
    /// </summary>
    internal const string AssemblyFileVersion = "2.2.100.6485";

    /// <summary>
    /// The AssemblyInformationalVersionAttribute applied to this project's assembly.
    /// </summary>
    internal const string AssemblyInformationalVersion = "2.2.100+19550dd596";

    /// <summary>
    /// The value of the MSBuild `AssemblyName` property, or the project's filename if the property is not defined.
    /// </summary>
    internal const string AssemblyName = "Acars.SimClient";

    /// <summary>
    /// The title of the assembly.
    /// </summary>
    internal const string AssemblyTitle = "Acars.SimClient";

    /// <summary>
    /// `true` when building a release build; otherwise `false`.
    /// </summary>
    internal const bool IsPublicRelease = false;

    /// <summary>
    /// `true` when building a prerelease build; otherwise `false`.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// The publicly visible hash identifier of the Git commit currently being built.
    /// </summary>
    internal const string GitCommitId = "19550dd596400b547f2e539bd28897c765785041";

    /// <summary>
    /// The root namespace of the project that produced this assembly.
    /// </summary>
    internal const string RootNamespace = "Acars.SimClient";

    /// <summary>
    /// The date the commit was authored (if available), otherwise the committer date.
    /// </summary>
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(639249922750000000L, System.DateTimeKind.Utc);

    /// <summary>
    /// The date the commit was authored, or <see cref="System.DateTime.MinValue" /> if unavailable.
    /// </summary>
    internal static readonly System.DateTime GitCommitAuthorDate = new System.DateTime(639249922750000000L, System.DateTimeKind.Utc);
}
