using System.Collections.Concurrent;
using Jint.Native;

namespace VSE.Storage;

/// <summary>Values scripts keep between calls and between reloads of the scripts.</summary>
public interface IScriptStorage
{
    /// <summary>The stored value, or undefined when the key has none.</summary>
    JsValue Get(string key);

    void Set(string key, JsValue value);
}

public class InMemoryScriptStorage : IScriptStorage
{
    protected ConcurrentDictionary<string, JsValue> Storage { get; } = new();

    public JsValue Get(string key) => Storage.TryGetValue(key, out var value) ? value : JsValue.Undefined;

    public void Set(string key, JsValue value) => Storage[key] = value;
}

/// <summary>String key/value storage of the older script runner.</summary>
public interface IStorageEngine
{
    string Get(string key);

    void Set(string key, string value);
}
