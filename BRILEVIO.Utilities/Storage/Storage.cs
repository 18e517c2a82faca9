using System.Collections.Concurrent;
using System.Text.Json;
using Nuke.Common.IO;

namespace BRILEVIO.Utilities.Storage;

/// <summary>Small string key/value store.</summary>
public interface IStorage
{
    /// <summary>The stored value, or <paramref name="defaultValue"/> when the key has none.</summary>
    Task<string> GetString(string key, string defaultValue);

    /// <summary>Stores the value; null removes the key.</summary>
    Task SetString(string key, string? value);
}

public class InMemoryStore : IStorage
{
    protected ConcurrentDictionary<string, string> Values { get; } = new();

    public virtual Task<string> GetString(string key, string defaultValue) =>
        Task.FromResult(Values.TryGetValue(key, out var value) ? value : defaultValue);

    public virtual Task SetString(string key, string? value)
    {
        if (value is null) Values.TryRemove(key, out _);
        else Values[key] = value;
        return Task.CompletedTask;
    }
}

/// <summary>Store kept in a JSON file (an object of string values), loaded when created and written on every change.</summary>
public class JsonStore : InMemoryStore
{
    private readonly AbsolutePath _file;
    private readonly SemaphoreSlim _writeLock = new(1, 1);

    public JsonStore(AbsolutePath file)
    {
        _file = file;
        if (!File.Exists(file)) return;
        try
        {
            var values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file));
            foreach (var (k, v) in values ?? []) Values[k] = v;
        }
        catch (JsonException ex)
        {
            Serilog.Log.Warning(ex, "Store {file} is unreadable, starting empty", file);
        }
    }

    public override async Task SetString(string key, string? value)
    {
        await base.SetString(key, value);
        await _writeLock.WaitAsync();
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file)!);
            await File.WriteAllTextAsync(_file, JsonSerializer.Serialize(new SortedDictionary<string, string>(Values)));
        }
        finally
        {
            _writeLock.Release();
        }
    }
}
