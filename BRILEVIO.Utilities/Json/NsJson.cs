using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities.Json.Converters;
using Nuke.Common.IO;

namespace BRILEVIO.Utilities.Json;

/// <summary>Shared System.Text.Json options and file helpers.</summary>
public static class NsJson
{
    /// <summary>Lenient reading: any property-name case, comments, trailing commas, numbers in strings, enums by name or number.</summary>
    public static JsonSerializerOptions DefaultReaderOptions { get; } = Create(o =>
    {
        o.PropertyNameCaseInsensitive = true;
        o.ReadCommentHandling = JsonCommentHandling.Skip;
        o.AllowTrailingCommas = true;
    });

    /// <summary>One-line output without nulls.</summary>
    public static JsonSerializerOptions CompactOptions { get; } = Create(o =>
    {
        o.WriteIndented = false;
        o.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull;
    });

    /// <summary>Indented output for people (debug window, logs); cycles are cut.</summary>
    public static JsonSerializerOptions DebugOptions { get; } = Create(o =>
    {
        o.WriteIndented = true;
        o.ReferenceHandler = ReferenceHandler.IgnoreCycles;
    });

    /// <summary>Indented output for files written by the program (profiles, settings).</summary>
    public static JsonSerializerOptions IndentedOptions { get; } = Create(o => o.WriteIndented = true);

    private static JsonSerializerOptions Create(Action<JsonSerializerOptions> configure)
    {
        var options = new JsonSerializerOptions
        {
            NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Converters = { new JsonStringEnumConverter(), new UnitsNetJsonConverterFactory() },
        };
        configure(options);
        return options;
    }

    public static string ObjToStringIndented(object obj) => JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object), DebugOptions);

    /// <summary>The file's content as <typeparamref name="T"/>; default when the file doesn't exist.</summary>
    public static T? ReadFile<T>(AbsolutePath path)
    {
        if (path is null || !File.Exists(path)) return default;
        using var stream = File.OpenRead(path);
        return JsonSerializer.Deserialize<T>(stream, DefaultReaderOptions);
    }

    public static async Task<T?> ReadFileAsync<T>(AbsolutePath path)
    {
        if (path is null || !File.Exists(path)) return default;
        await using var stream = File.OpenRead(path);
        return await JsonSerializer.DeserializeAsync<T>(stream, DefaultReaderOptions);
    }
}

public static class JsonFileExtensions
{
    /// <summary>Writes the value as indented JSON, creating the folder when needed.</summary>
    public static async Task WriteIndentedAsync<T>(this AbsolutePath path, T value)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        await using var stream = File.Create(path);
        await JsonSerializer.SerializeAsync(stream, value, NsJson.IndentedOptions);
    }

    /// <summary>
    /// Writes a configuration file as indented JSON through a temporary file that then replaces the old one, so a
    /// failed write never leaves a half-written config behind.
    /// </summary>
    public static async Task WriteConfigAsync<T>(this AbsolutePath path, T value)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var temp = path + ".tmp";
        await using (var stream = File.Create(temp))
        {
            await JsonSerializer.SerializeAsync(stream, value, NsJson.IndentedOptions);
        }
        File.Move(temp, path, true);
    }
}
