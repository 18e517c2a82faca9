/*
 * Declares the helpers that scripts reach through a global Acars namespace and drives TypeScript
 * generation of their declarations into types/global.d.ts, importing the RuleValue and Weather
 * types. With AutoExportMethods off, only members marked TsFunction are emitted as functions.
 * Script values cross as Jint JsValue. The two percent helpers carry matching C# and TypeScript
 * bodies, which must be kept in step.
 */
using Acars.Models.Dto;
using Acars.Models.SimClient.Enums;
using Jint.Native;
using Reinforced.Typings.Attributes;
using TypescriptGenerator;

namespace Acars.Models.Typescript;

[TsGlobalNamespace(Namespace = "Acars", AutoExportMethods = false, AutoExportProperties = true)]
[TsFile("types/global.d.ts")]
[TsAddTypeImport("{ RuleValue }", "./rule", false)]
[TsAddTypeImport("{ Weather }", "./types", false)]
public interface IAcarsUtils
{
    /// <summary>
    /// Nullable here and typed Weather | null in the script declarations.
    /// </summary>
    [TsProperty(Type = "Weather | null")]
    public WeatherDto? weather { get; }

    [TsFunction(Implementation = "")]
    public bool IsFeatureEnabled(AircraftFeature feature);

    /// <summary>
    /// Typed any on the script side, since a JsValue can hold any script value.
    /// </summary>
    [TsFunction(Implementation = "", Type = "any")]
    public JsValue Get(string key);

    [TsFunction(Implementation = "")]
    public void Set(string key, JsValue value);


    [TsFunction(Implementation = "")]
    public void SetPirepField(string key, string value);

    [TsFunction(Implementation = "")]
    public void AddPirepLog(string message);

    [TsFunction(Implementation = "")]
    public void AddPirepLogOnce(string key, string message);

    [TsFunction(Implementation = "")]
    public void StartTimer(string name);

    [TsFunction(Implementation = "")]
    public double TimeElapsed(string name);

    [TsFunction(Implementation = "")]
    public bool IsTimeElapsed(string name, long delay);

    [TsFunction(Implementation = "")]
    public void StopTimer(string name);

    /// <summary>
    /// Scripts pass a no-argument function returning RuleValue; the C# side receives it as a
    /// delegate over a JsValue and a JsValue array.
    /// </summary>
    [TsFunction(Implementation = "", Type = "RuleValue")]
    public JsValue ViolatedAfterDelay(string name, long timeout,
        [TsParameter(Type = "() => RuleValue")] Func<JsValue, JsValue[], JsValue> callback);

    [TsFunction(Implementation = "")]
    public void RunAfterDelay(string name, long timeout, Func<JsValue, JsValue[], JsValue> callback);

    [TsFunction(Implementation = "")]
    public void PlayAudio(string filename);

    public delegate JsValue ViolationCallback();

    [TsFunction(Implementation = """
                                 const diff = level * (percent / 100);
                                 const upper = level + diff;
                                 const lower = level - diff;
                                 
                                 return value >= lower && value <= upper;
                                 """)]
    public bool NumberWithinPercent(double value, double level, double percent)
    {
        // Inclusive band around level: value 105, level 100, percent 5 gives diff 5 and range 95
        // to 105, so the result is true.
        var diff = level * (percent / 100.0);
        var upper = level + diff;
        var lower = level - diff;

        return value >= lower && value <= upper;
    }

    [TsFunction(Implementation = """
                                 const diff = level * (percent / 100);
                                 const upper = level + diff;
                                 
                                 return value > upper;
                                 """)]
    public bool NumberOverPercent(double value, double level, double percent)
    {
        // Strict comparison: level 100, percent 10 gives upper 110, so 110 is false and 110.5 is
        // true.
        var diff = level * (percent / 100.0);
        var upper = level + diff;

        return value > upper;
    }
}
