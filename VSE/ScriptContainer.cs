using Acars.Models.Client.Enums;
using Jint;
using Jint.Native;
using Jint.Native.Object;

namespace VSE;

/// <summary>
/// One loaded script: the object its module exports (<see cref="Instance"/>), the <c>meta</c> object of that
/// instance read into <see cref="Meta"/>, and the rule settings taken from it.
/// </summary>
public class ScriptContainer
{
    /// <summary>Meta "id"; the script name when the meta has none.</summary>
    public string Id { get; set; } = "";

    /// <summary>File name without extension.</summary>
    public string Name { get; set; } = "";

    /// <summary>Full path of the script file.</summary>
    public string FileName { get; set; } = "";

    public bool Enabled { get; set; } = true;
    public string Message { get; set; } = "";
    public int Points { get; set; }
    public bool Repeatable { get; set; }

    /// <summary>Seconds between two violations of a repeatable rule.</summary>
    public int Cooldown { get; set; }

    public int MaxViolations { get; set; }

    /// <summary>Flight phases the rule applies in; empty for all.</summary>
    public List<PirepState> States { get; set; } = [];

    public Dictionary<string, JsValue> Meta { get; set; } = [];

    public ObjectInstance Instance { get; set; } = null!;

    /// <summary>The meta value as a number; <paramref name="defaultValue"/> when missing or not a number.</summary>
    public double GetMetaAsNum(string key, double defaultValue = 0) =>
        Meta.TryGetValue(key, out var value) && value.IsNumber() ? value.AsNumber() : defaultValue;

    /// <summary>The meta object under <paramref name="key"/> with its numeric keys as ints (e.g. features by number); empty when missing.</summary>
    public Dictionary<int, JsValue> GetIntDictFromKey(string key)
    {
        var result = new Dictionary<int, JsValue>();
        if (!Meta.TryGetValue(key, out var value) || !value.IsObject()) return result;
        foreach (var (name, descriptor) in value.AsObject().GetOwnProperties())
        {
            if (int.TryParse(name.ToString(), out var index)) result[index] = descriptor.Value;
        }
        return result;
    }

    /// <summary>True when the script's object has the property (own or inherited, e.g. a class method).</summary>
    public bool HasProperty(string name) => Instance.HasProperty(name);
}
