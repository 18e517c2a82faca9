// Stand-in for the package JsonFlatFileDataStore (not served): a JSON file whose top-level keys hold single items
// or collections (arrays). Only the members the project calls; every change is written back to the file at once.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace JsonFlatFileDataStore;

public interface IDataStore : IDisposable
{
    T GetItem<T>(string key);
    Task<bool> ReplaceItemAsync<T>(string key, T item, bool upsert = false);
    IDocumentCollection<T> GetCollection<T>(string? name = null) where T : class;
}

public interface IDocumentCollection<T>
{
    int Count { get; }
    IEnumerable<T> AsQueryable();
    IEnumerable<T> Find(Predicate<T> query);
    bool InsertOne(T item);
    bool UpdateOne(Predicate<T> filter, object item);
}

public class DataStore : IDataStore
{
    private readonly string _path;
    private readonly bool _reloadBeforeGetCollection;
    private readonly JsonSerializer _serializer;
    private readonly object _lock = new();
    private JObject _root;

    /// <summary>
    /// The keyProperty argument is ignored, so InsertOne stores each item exactly as given; the
    /// package uses that property to give a new item the next id value.
    /// </summary>
    public DataStore(string path, bool useLowerCamelCase = true, string? keyProperty = null,
        bool reloadBeforeGetCollection = false)
    {
        _path = path;
        _reloadBeforeGetCollection = reloadBeforeGetCollection;
        _serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = useLowerCamelCase ? new CamelCasePropertyNamesContractResolver() : new DefaultContractResolver()
        });
        _root = Load();
    }

    public T GetItem<T>(string key)
    {
        lock (_lock)
        {
            var token = _root[ConvertKey(key)];
            return token is null || token.Type == JTokenType.Null ? default! : token.ToObject<T>(_serializer)!;
        }
    }

    public Task<bool> ReplaceItemAsync<T>(string key, T item, bool upsert = false)
    {
        lock (_lock)
        {
            key = ConvertKey(key);
            if (_root[key] is null && !upsert) return Task.FromResult(false);
            _root[key] = item is null ? JValue.CreateNull() : JToken.FromObject(item, _serializer);
            Save();
            return Task.FromResult(true);
        }
    }

    public IDocumentCollection<T> GetCollection<T>(string? name = null) where T : class
    {
        lock (_lock)
        {
            if (_reloadBeforeGetCollection) _root = Load();
            return new DocumentCollection<T>(this, ConvertKey(name ?? typeof(T).Name.ToLowerInvariant()));
        }
    }

    public void Dispose()
    {
    }

    private string ConvertKey(string key) =>
        _serializer.ContractResolver is CamelCasePropertyNamesContractResolver && key.Length > 0
            ? char.ToLowerInvariant(key[0]) + key[1..]
            : key;

    private JObject Load()
    {
        if (!File.Exists(_path)) return new JObject();
        var text = File.ReadAllText(_path);
        return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
    }

    private void Save()
    {
        var dir = Path.GetDirectoryName(Path.GetFullPath(_path));
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        File.WriteAllText(_path, _root.ToString(Formatting.Indented));
    }

    private sealed class DocumentCollection<T>(DataStore store, string name) : IDocumentCollection<T>
    {
        private JArray Array
        {
            get
            {
                if (store._root[name] is JArray array) return array;
                array = new JArray();
                store._root[name] = array;
                return array;
            }
        }

        public int Count
        {
            get { lock (store._lock) return Array.Count; }
        }

        public IEnumerable<T> AsQueryable()
        {
            lock (store._lock) return Array.Select(t => t.ToObject<T>(store._serializer)!).ToList();
        }

        public IEnumerable<T> Find(Predicate<T> query) => AsQueryable().Where(i => query(i)).ToList();

        public bool InsertOne(T item)
        {
            lock (store._lock)
            {
                Array.Add(JToken.FromObject(item!, store._serializer));
                store.Save();
                return true;
            }
        }

        /// <summary>
        /// The matching element is replaced whole by the given object, whereas the package's
        /// UpdateOne merges in only the fields that object carries and keeps the rest.
        /// </summary>
        public bool UpdateOne(Predicate<T> filter, object item)
        {
            lock (store._lock)
            {
                var array = Array;
                for (var i = 0; i < array.Count; i++)
                {
                    if (!filter(array[i].ToObject<T>(store._serializer)!)) continue;
                    array[i] = JToken.FromObject(item, store._serializer);
                    store.Save();
                    return true;
                }

                return false;
            }
        }
    }
}
