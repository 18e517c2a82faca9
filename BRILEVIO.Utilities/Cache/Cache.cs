using System.Collections.Concurrent;
using System.Text.Json;

namespace BRILEVIO.Utilities.Cache;

/// <summary>Cache of values by key, each with an expiry.</summary>
public interface ICacheProvider
{
    bool TryGet<T>(string key, out T? value);
    void Set<T>(string key, T value, TimeSpan lifetime);
    void Remove(string key);
}

/// <summary>Cache holding values as JSON in memory, so a cached value is a copy the caller can't change.</summary>
public class JsonCacheProvider : ICacheProvider
{
    private readonly ConcurrentDictionary<string, (string Json, DateTimeOffset Expires)> _entries = new();

    public bool TryGet<T>(string key, out T? value)
    {
        value = default;
        if (!_entries.TryGetValue(key, out var entry)) return false;
        if (entry.Expires <= DateTimeOffset.UtcNow)
        {
            _entries.TryRemove(key, out _);
            return false;
        }
        value = JsonSerializer.Deserialize<T>(entry.Json);
        return true;
    }

    public void Set<T>(string key, T value, TimeSpan lifetime) =>
        _entries[key] = (JsonSerializer.Serialize(value), DateTimeOffset.UtcNow + lifetime);

    public void Remove(string key) => _entries.TryRemove(key, out _);
}
