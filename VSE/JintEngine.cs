using System.Collections.Concurrent;
using Jint;
using Jint.Native;
using Jint.Native.Object;
using Jint.Runtime;
using Jint.Runtime.Modules;
using Nuke.Common.IO;
using Serilog;
using VSE.Storage;

namespace VSE;

/// <summary>
/// Runs a set of scripts in one shared Jint engine.
/// <para>
/// Each script file is an ES module. Its default export is the script: a class (constructed without arguments) or
/// an object; a module without a default export is a library for the others (imported by relative path) and is
/// not a script. That object is
/// <see cref="ScriptContainer.Instance"/>; its own <c>meta</c> object is read into <see cref="ScriptContainer.Meta"/>,
/// and the host calls its methods (<c>violated</c>, <c>setup</c>, <c>run</c>, <c>match</c>, ...) through
/// <see cref="CallInstanceMethod"/>.
/// </para>
/// <para>
/// Every <see cref="LoadScripts"/> builds a new engine (so changed files are read afresh), gives it the global scope
/// (<c>console</c> plus what <see cref="SetGlobalScope"/> adds) and replaces <see cref="Scripts"/>. A file that fails
/// to load is logged and left out. Storage lives outside the engine and is kept across loads.
/// </para>
/// </summary>
public class JintEngine
{
    private static readonly ConcurrentDictionary<string, byte> LoggedOnce = new();

    public JintEngine(IScriptStorage storage)
    {
        ScriptStorage = storage;
    }

    public JintEngine(IStorageEngine storage)
    {
        StorageEngine = storage;
    }

    protected IScriptStorage? ScriptStorage { get; }

    protected IStorageEngine? StorageEngine { get; }

    /// <summary>The engine of the last load; null before the first.</summary>
    public Engine Engine { get; protected set; } = null!;

    public List<ScriptContainer> Scripts { get; protected set; } = [];

    /// <summary>All *.js files under the folder (subfolders included), in path order.</summary>
    protected IEnumerable<AbsolutePath> GetFiles(AbsolutePath directory) =>
        Directory.EnumerateFiles(directory, "*.js", SearchOption.AllDirectories)
                 .Order(StringComparer.Ordinal)
                 .Select(f => (AbsolutePath)f);

    protected void LoadScripts(IEnumerable<AbsolutePath> files)
    {
        var engine = new Engine(options => options.EnableModules(new DefaultModuleLoader(Path.GetPathRoot(Environment.CurrentDirectory)!, false)));
        SetConsole(engine);
        SetGlobalScope(engine);

        var scripts = new List<ScriptContainer>();
        foreach (var file in files)
        {
            try
            {
                var script = LoadScript(engine, file);
                if (script is null) continue;
                scripts.Add(script);
                Log.Debug("Script loaded: {file}", file);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error loading script {file}: {error}", file, ex is JavaScriptException js ? js.GetJavaScriptErrorString() : ex.Message);
            }
        }

        var previous = Engine;
        Engine = engine;
        Scripts = scripts;
        previous?.Dispose();
    }

    private ScriptContainer? LoadScript(Engine engine, AbsolutePath file)
    {
        var specifier = new Uri(Path.GetFullPath(file)).AbsoluteUri;
        var module = engine.Modules.Import(specifier);
        var exported = module.Get("default");
        ObjectInstance? instance = exported switch
        {
            Jint.Native.Function.Function ctor when ctor.IsConstructor() => engine.Construct(ctor),
            ObjectInstance obj => obj,
            _ => null,
        };
        if (instance is null)
        {
            Log.Debug("Script {file} has no default export, loaded as a library only", file);
            return null;
        }

        var name = Path.GetFileNameWithoutExtension(file);
        var meta = instance.HasProperty("meta") ? ReadDictFromModule(name, "meta", instance) : [];
        var container = CreateScriptContainer(name, meta);
        container.FileName = Path.GetFullPath(file);
        container.Instance = instance;
        return container;
    }

    /// <summary>Adds the host objects scripts use (such as "Acars") to a new engine.</summary>
    protected virtual void SetGlobalScope(Engine engine)
    {
    }

    /// <summary>
    /// Container for a loaded script. Id is meta "id" (else the name) and Enabled meta "enabled" (else true);
    /// derived runners read the rest of their settings from the meta.
    /// </summary>
    protected virtual ScriptContainer CreateScriptContainer(string name, Dictionary<string, JsValue> meta) => new()
    {
        Name = name,
        Meta = meta,
        Id = meta.TryGetValue("id", out var id) && id.IsString() ? id.AsString() : name,
        Enabled = !meta.TryGetValue("enabled", out var enabled) || !enabled.IsBoolean() || enabled.AsBoolean(),
    };

    /// <summary>Host values as script values of this engine.</summary>
    public JsValue[] BuildArguments(object[] args) =>
        args.Select(a => a is JsValue js ? js : JsValue.FromObject(Engine, a)).ToArray();

    /// <summary>
    /// Calls a method of a script object with the object as <c>this</c>. A method the object doesn't have gives
    /// undefined; errors in the script throw <see cref="JavaScriptException"/> (or another <see cref="JintException"/>).
    /// </summary>
    public static JsValue CallInstanceMethod(ObjectInstance instance, string method, params JsValue[] args)
    {
        var function = instance.Get(method);
        if (function.IsUndefined()) return JsValue.Undefined;
        return instance.Engine.Invoke(function, instance, args);
    }

    /// <summary>The own properties of the object under <paramref name="key"/> of the script object; throws when it isn't an object.</summary>
    public static Dictionary<string, JsValue> ReadDictFromModule(string scriptName, string key, ObjectInstance instance)
    {
        var value = instance.Get(key);
        if (!value.IsObject())
            throw new InvalidOperationException($"Script {scriptName}: \"{key}\" is missing or not an object");

        var dict = new Dictionary<string, JsValue>();
        foreach (var (name, descriptor) in value.AsObject().GetOwnProperties())
            dict[name.ToString()] = descriptor.Value ?? JsValue.Undefined;
        return dict;
    }

    public static string ReadStringFromMeta(string scriptName, string key, Dictionary<string, JsValue> meta) =>
        Read(scriptName, key, meta, v => v.IsString(), v => v.AsString(), "a string");

    public static bool ReadBoolFromMeta(string scriptName, string key, Dictionary<string, JsValue> meta) =>
        Read(scriptName, key, meta, v => v.IsBoolean(), v => v.AsBoolean(), "a boolean");

    public static int ReadIntFromMeta(string scriptName, string key, Dictionary<string, JsValue> meta) =>
        Read(scriptName, key, meta, v => v.IsNumber(), v => (int)v.AsNumber(), "a number");

    public static List<int> ReadListIntFromMeta(string scriptName, string key, Dictionary<string, JsValue> meta) =>
        Read(scriptName, key, meta, v => v.IsArray() && v.AsArray().All(e => e.IsNumber()),
             v => v.AsArray().Select(e => (int)e.AsNumber()).ToList(), "a list of numbers");

    /// <summary>The meta value converted; throws when the key is missing or the value has the wrong type.</summary>
    private static T Read<T>(string scriptName, string key, Dictionary<string, JsValue> meta,
                             Func<JsValue, bool> isType, Func<JsValue, T> convert, string typeName)
    {
        if (!meta.TryGetValue(key, out var value) || value.IsUndefined())
            throw new KeyNotFoundException($"Script {scriptName}: meta \"{key}\" is missing");
        if (!isType(value))
            throw new InvalidCastException($"Script {scriptName}: meta \"{key}\" is not {typeName}");
        return convert(value);
    }

    /// <summary>console.log/debug/error/trace write to the program log; console.once logs a message only the first time.</summary>
    private static void SetConsole(Engine engine)
    {
        static string Text(JsValue[] args) => string.Join(" ", args.Select(a => a.IsString() ? a.AsString() : a.ToString()));

        var console = new JsObject(engine);
        console.Set("log", new Jint.Runtime.Interop.ClrFunction(engine, "log", (_, a) => { Log.Information("[script] {text}", Text(a)); return JsValue.Undefined; }));
        console.Set("debug", new Jint.Runtime.Interop.ClrFunction(engine, "debug", (_, a) => { Log.Debug("[script] {text}", Text(a)); return JsValue.Undefined; }));
        console.Set("error", new Jint.Runtime.Interop.ClrFunction(engine, "error", (_, a) => { Log.Error("[script] {text}", Text(a)); return JsValue.Undefined; }));
        console.Set("trace", new Jint.Runtime.Interop.ClrFunction(engine, "trace", (_, a) => { Log.Verbose("[script] {text}", Text(a)); return JsValue.Undefined; }));
        console.Set("once", new Jint.Runtime.Interop.ClrFunction(engine, "once", (_, a) =>
        {
            var text = Text(a);
            if (LoggedOnce.TryAdd(text, 0)) Log.Information("[script] {text}", text);
            return JsValue.Undefined;
        }));
        engine.SetValue("console", console);
    }
}
