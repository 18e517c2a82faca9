using BRILEVIO.Utilities.IO;
using Nuke.Common.IO;

namespace Acars.Tests.Utilities;

public class DirectoryManifestTests
{
    [Fact]
    public void Verify_fails_for_a_changed_or_never_hashed_file()
    {
        var dir = (AbsolutePath)Directory.CreateTempSubdirectory("manifest").FullName;
        try
        {
            File.WriteAllText(dir / "rule.js", "export default {}");
            Directory.CreateDirectory(dir / "sub");
            File.WriteAllText(dir / "sub" / "other.js", "x");
            var manifest = new DirectoryManifest();
            manifest.Generate(dir);

            Assert.True(manifest.Verify(dir / "rule.js"));
            Assert.True(manifest.Verify(dir / "sub" / "other.js"));

            File.WriteAllText(dir / "rule.js", "export default { changed: true }");
            Assert.False(manifest.Verify(dir / "rule.js"));

            // Keeping existing hashes does not bless the changed file; replacing them does.
            manifest.Generate(dir, false);
            Assert.False(manifest.Verify(dir / "rule.js"));
            manifest.Generate(dir);
            Assert.True(manifest.Verify(dir / "rule.js"));

            File.WriteAllText(dir / "new.js", "x");
            Assert.False(manifest.Verify(dir / "new.js"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
