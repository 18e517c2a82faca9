/*
 * Base scenery reader that requires each subclass to supply its LVar module path.
 */
using Nuke.Common.IO;

namespace BRILEVIO.Scenery.Sources;

public abstract class MsFsSceneryReader : ISceneryReader
{
    public abstract AbsolutePath LVarModulePath { get; }
}
