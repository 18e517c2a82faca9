/*
 * Declares console logging methods that Reinforced.Typings emits as global console declarations in
 * types/global.d.ts.
 */
using Reinforced.Typings.Attributes;

using TypescriptGenerator;

namespace Acars.Models.Typescript;

[TsGlobalNamespace(Namespace = "console")]
[TsFile("types/global.d.ts")]
public interface IConsole
{
    void once(params object[] args);

    void log(params object[] args);

    void debug(params object[] args);

    void error(params object[] args);

    void trace(params object[] args);
}
