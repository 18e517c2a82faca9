using System.Reactive.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization.Metadata;
using Nuke.Common.IO;
using ReactiveUI;
using ReactiveUI.Primitives;
using Serilog;

namespace BRILEVIO.Utilities.IO.SuspensionDriver;

/// <summary>
/// ReactiveUI suspension driver that keeps the application state as a JSON file in a folder. The file holds the
/// state's type name beside the state, so <see cref="LoadState()"/> can rebuild the right type.
/// </summary>
public class JsonSuspensionDriver(AbsolutePath stateDirectory, string fileName) : ISuspensionDriver
{
    private static readonly JsonSerializerOptions Options = new() { WriteIndented = true };

    public AbsolutePath StateFile { get; } = stateDirectory / fileName;

    /// <summary>The saved state, or null when nothing is saved, the file is unreadable or its type is unknown.</summary>
    public IObservable<object?> LoadState() => Observable.Start(() => Read(file =>
    {
        var type = Type.GetType(file["type"]?.GetValue<string>() ?? "");
        return type is null ? null : file["state"].Deserialize(type, Options);
    }));

    public IObservable<T?> LoadState<T>(JsonTypeInfo<T> typeInfo) => Observable.Start(() =>
        Read(file => file["state"] is { } state ? state.Deserialize(typeInfo) : default));

    public IObservable<RxVoid> SaveState<T>(T state) => Observable.Start(() =>
    {
        var type = state?.GetType() ?? typeof(T);
        Write(type, JsonSerializer.SerializeToNode(state, type, Options));
        return RxVoid.Default;
    });

    public IObservable<RxVoid> SaveState<T>(T state, JsonTypeInfo<T> typeInfo) => Observable.Start(() =>
    {
        Write(typeof(T), JsonSerializer.SerializeToNode(state, typeInfo));
        return RxVoid.Default;
    });

    public IObservable<RxVoid> InvalidateState() => Observable.Start(() =>
    {
        if (File.Exists(StateFile)) File.Delete(StateFile);
        return RxVoid.Default;
    });

    private T? Read<T>(Func<JsonNode, T?> read)
    {
        if (!File.Exists(StateFile)) return default;
        try
        {
            var node = JsonNode.Parse(File.ReadAllText(StateFile));
            return node is null ? default : read(node);
        }
        catch (Exception ex) when (ex is JsonException or InvalidOperationException)
        {
            Log.Warning(ex, "Discarding unreadable app state {file}", StateFile);
            return default;
        }
    }

    private void Write(Type type, JsonNode? state)
    {
        Directory.CreateDirectory(stateDirectory);
        var file = new JsonObject { ["type"] = $"{type.FullName}, {type.Assembly.GetName().Name}", ["state"] = state };
        File.WriteAllText(StateFile, file.ToJsonString(Options));
    }
}
