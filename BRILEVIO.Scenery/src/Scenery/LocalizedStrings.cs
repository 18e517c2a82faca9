/*
 * Looks up display strings by key in the en-US.locPak JSON file under a base folder. The file is
 * read once in the constructor, and every GetStringValue call reuses it.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Nuke.Common.IO;
using Serilog;

namespace BRILEVIO.Scenery.Scenery;

public class LocalizedStrings
{
    private readonly JsonObject? json;
    /// <summary>
    /// Set to null when the parsed file has no LocalisationPackage.Strings, so every lookup then
    /// returns "".
    /// </summary>
    private readonly JsonNode? stringsNode = new JsonObject();

    public LocalizedStrings(AbsolutePath fsBaseFolder)
    {
        if (string.IsNullOrEmpty(fsBaseFolder))
            return;

        var file = fsBaseFolder / "en-US.locPak";
        if (!file.FileExists())
        {
            Log.Error("Could not load string file; {file}", file);
            return;
        }

        using var sr = new StreamReader(
            new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)
        );
        json = JsonSerializer.Deserialize<JsonObject>(sr.ReadToEnd());
        if (json == null)
        {
            Log.Error("Could not load string file, seems empty; {file}", file);
            return;
        }

        stringsNode = json["LocalisationPackage"]?["Strings"];
    }

    public string GetStringValue(string key)
    {
        // If no file was loaded, the key itself is returned, so "TITLE" gives "TITLE".
        if (json == null)
            return key;

        string? value = (string?)stringsNode?[key];
        if (!string.IsNullOrEmpty(value))
            return value;

        // If a file was loaded but the entry is missing or empty, the result is "" rather than the
        // key.
        return "";
    }
}
