/*
 * Keeps script storage values in the inherited in-memory storage and mirrors them to a JSON
 * flat-file store. The constructor loads each saved entry into Storage as a JsValue. Set writes to
 * memory first, then inserts the entry or updates the entry that has the same key.
 */
using JsonFlatFileDataStore;
using Jint;
using Jint.Native;
using Nuke.Common.IO;
using VSE.Storage;

namespace Acars.Domain.Scripting.Storage;

public class JsonScriptStorage : InMemoryScriptStorage, IScriptStorage
{
    private readonly Lazy<DataStore> _ds;

    public JsonScriptStorage(AbsolutePath path)
    {
        _ds = new(() =>
        {
            return new DataStore(path, true, null, true);
        });

        var engine = new Engine();
        foreach (var e in _ds.Value.GetCollection<JsonStorageValue>("store").AsQueryable())
            Storage[e.Key] = JsValue.FromObjectWithType(engine, e.Value, e.Type);
    }
    
    public new JsValue Get(string key)
    {
        return base.Get(key);
    }

    public new void Set(string key, JsValue value)
    {
        base.Set(key, value);
        
        // Queue to database
        var collection = _ds.Value.GetCollection<JsonStorageValue>("store");
        var plainValue = value.ToObject();
        // The CLR type is saved with the value so loading can rebuild it with FromObjectWithType;
        // a null value is stored with type object.
        var val = new JsonStorageValue(key, plainValue, plainValue?.GetType() ?? typeof(object));
        if (!collection.Find(e => e.Key == key).Any())
            collection.InsertOne(val);
        else
            collection.UpdateOne(e => e.Key == key, val);
    }

    private record JsonStorageValue(string Key, object? Value, Type Type);
}
