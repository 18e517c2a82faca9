using System.Collections.Concurrent;
using System.Security.Cryptography;
using Nuke.Common.IO;

namespace BRILEVIO.Utilities.IO;

/// <summary>
/// SHA-256 hashes of the files under directories, taken when <see cref="Generate"/> runs, so that files can later be
/// checked for changes. Held in memory for the life of the program.
/// </summary>
public class DirectoryManifest
{
    private readonly ConcurrentDictionary<string, string> _hashes = new(OperatingSystem.IsWindows() ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);

    /// <summary>Hashes every file under <paramref name="directory"/> (recursively). With replaceExisting false, hashes already held are kept.</summary>
    public void Generate(AbsolutePath directory, bool replaceExisting = true)
    {
        if (!Directory.Exists(directory)) return;
        foreach (var file in Directory.EnumerateFiles(directory, "*", SearchOption.AllDirectories))
        {
            var key = Path.GetFullPath(file);
            if (!replaceExisting && _hashes.ContainsKey(key)) continue;
            _hashes[key] = Hash(key);
        }
    }

    /// <summary>True when the file exists and still has the hash taken by Generate; false for a changed, missing or never hashed file.</summary>
    public bool Verify(AbsolutePath file)
    {
        var key = Path.GetFullPath(file);
        return _hashes.TryGetValue(key, out var expected) && File.Exists(key) && expected == Hash(key);
    }

    private static string Hash(string file)
    {
        using var stream = File.OpenRead(file);
        return Convert.ToHexString(SHA256.HashData(stream));
    }
}
