/*
 * Host-side helper object that scripts call into for PIREP writes, persistent key/value storage,
 * named timers and audio playback. The two constructors differ only in which PIREP writer they
 * keep: a background queue or a PIREP service, with the other left null, and the write methods
 * branch on which one is set. Writes are not performed on the spot but enqueued as closures on the
 * session's PendingPirepWrites, capturing the Pirep and AcarsData current at call time. The delay
 * helpers build on StartTimer, TimeElapsed and StopTimer, using suffixed timer names.
 */
using System.Diagnostics;
using Acars.Background;
using Acars.Models.Client.Enums;
using Acars.Models.Dto;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.Typescript;
using Acars.Services.Interfaces;
using Acars.Configuration;
using Nuke.Common.IO;
using Reinforced.Typings.Attributes;
using Serilog;
using Jint;
using Jint.Native;
using Acars.Models.Client;
using VSE.Storage;

namespace Acars.Domain.Scripting;



[TsInterface(Namespace = "Acars", AutoI = false)]
public class AcarsUtils : IAcarsUtils
{
    /// <summary>
    /// Ordered search list: the profile's sounds path comes first when it is non-empty, then the
    /// root manifest's, so a profile file shadows a root file of the same name.
    /// </summary>
    private readonly List<AbsolutePath> _audioSearchPaths;
    private readonly IAudioService _audioService;
    private readonly IScriptStorage _scriptStorage;
    private readonly Session _session;
    /// <summary>
    /// Exactly one of these two is non-null, depending on the constructor used; if neither were
    /// set, the write methods would do nothing.
    /// </summary>
    private readonly IPirepService? _pirepService;
    private readonly IBackgroundQueue? _backgroundTasks;
    
    public AcarsUtils(PackageManifest rootManifest, Session session, Profile profile, IScriptStorage scriptStorage, IPirepService pirepService, IAudioService audioService)
    {
        _session = session;
        _pirepService = pirepService;
        _audioService = audioService;
        _scriptStorage = scriptStorage;
        _backgroundTasks = null;
        
        _audioSearchPaths = new List<AbsolutePath>();
        var profileSoundsPath = profile.Manifest?.SoundsPath;
        if (!string.IsNullOrEmpty(profileSoundsPath))
        {
            _audioSearchPaths.Add(profileSoundsPath);
        }
        _audioSearchPaths.Add(rootManifest.SoundsPath);
    }

    /// <summary>
    /// Constructor for use in FlightConnectedState
    /// </summary>
    public AcarsUtils(PackageManifest rootManifest, Session session, Profile profile, IScriptStorage scriptStorage, IBackgroundQueue backgroundTasks, IAudioService audioService)
    {
        _session = session;
        _pirepService = null;
        _audioService = audioService;
        _scriptStorage = scriptStorage;
        _backgroundTasks = backgroundTasks;
        
        _audioSearchPaths = new List<AbsolutePath>();
        var profileSoundsPath = profile.Manifest?.SoundsPath;
        if (!string.IsNullOrEmpty(profileSoundsPath))
        {
            _audioSearchPaths.Add(profileSoundsPath);
        }
        _audioSearchPaths.Add(rootManifest.SoundsPath);
    }
    
    internal Pirep Pirep { get; set; }
    public AcarsDataRequest AcarsData { get; set; }
    public WeatherDto? weather { get; set; }

    /// <summary>
    /// One stopwatch per name, created on first StartTimer and never removed; StopTimer only stops
    /// and resets it.
    /// </summary>
    private Dictionary<string, Stopwatch> Timers { get; } = new();

    public Engine Engine { get; set; }

    public bool IsFeatureEnabled(AircraftFeature feature)
    {
        return _session.AircraftConfig.IsFeatureEnabled(feature);
    }
    
    public JsValue Get(string key) => _scriptStorage.Get(key);
    public void Set(string key, JsValue value) => _scriptStorage.Set(key, value);

    
    /// <summary>
    /// Exposed for use with Js calls
    /// </summary>
    public void SetPirepField(string key, string value)
    {
        // Without a PIREP the field is dropped silently, not queued for later.
        if (Pirep == null) return;
        
        if (_backgroundTasks != null)
        {
            // FlightConnectedState
            Log.Debug("Adding field from script (background), {key}={value}", key, value);
            // Copied into locals so the queued closure writes to the PIREP current now, even if
            // the Pirep property is reassigned before the queue runs.
            var backgroundTasks = _backgroundTasks;
            var pirep = Pirep;
            _session.PendingPirepWrites.Enqueue(() =>
                backgroundTasks.UpdatePirepProperties(pirep, p => p.PirepFields.Add(PirepField.Create(key, value))));
        }
        else if (_pirepService != null)
        {
            // Other flight states
            Log.Debug("Adding field from script, {key}={value}", key, value);
            var pirepService = _pirepService;
            var pirep = Pirep;
            var field = PirepField.Create(key, value);
            _session.PendingPirepWrites.Enqueue(() => new ValueTask(pirepService.AddPirepField(pirep, field)));
        }
    }

    /// <summary>
    /// Exposed for use with Js calls
    /// </summary>
    public void AddPirepLog(string message)
    {
        // Both are needed: the background branch builds a telemetry point from AcarsData and the
        // service branch passes it to AddLog.
        if (Pirep == null || AcarsData == null) return;
        
        if (_backgroundTasks != null)
        {
            // FlightConnectedState - write off the work queue, response authoritative and
            // the queue serializes with other PIREP writes so no manifest corruption
            var backgroundTasks = _backgroundTasks;
            var pirep = Pirep;
            var data = AcarsData;
            // The telemetry point is created inside the closure, so it is built when the queued
            // work runs, though from the data and message captured at call time.
            _session.PendingPirepWrites.Enqueue(() => {
                var logPoint = AcarsTelemetryPoint.Create(pirep, AcarsLogType.DisplayLog, data, message);
                logPoint.ShouldExport = true;
                return backgroundTasks.UpdatePirepProperties(pirep, p =>
                {
                    // Skips the add when a point with the same ExportId is already present, so the
                    // update never leaves two copies of one log point.
                    if (!p.Acars.Exists(pt => pt.ExportId == logPoint.ExportId))
                        p.Acars.Add(logPoint);
                });
            });
        }
        else if (_pirepService != null)
        {
            // Other flight states
            var pirepService = _pirepService;
            var pirep = Pirep;
            var data = AcarsData;
            // Unlike the background branch, the log item here is created at call time.
            var logItem = LogItem.Create(LogType.Info, message, false);
            _session.PendingPirepWrites.Enqueue(() => new ValueTask(pirepService.AddLog(pirep, data, logItem)));
        }
    }

    public void AddPirepLogOnce(string key, string message)
    {
        // For example, key "gear" is stored as "__log_once_gear" in the same script storage that
        // Get and Set use.
        var scriptKey = "__log_once_" + key; 
        // The entry is written only when no value is stored under the key yet, and the key is
        // set afterwards regardless of that outcome.
        var stored = Get(scriptKey);
        // If AddPirepLog returned early because Pirep or AcarsData was null, the key is still set
        // below, so later calls with this key will not write the message.
        if (stored.IsNull() || stored.IsUndefined()) 
            AddPirepLog(message);
        Set(scriptKey, true);
    }
    
    /// <summary>
    /// Idempotent while running: calling it on every tick keeps the original start, while a stopped
    /// timer restarts from zero.
    /// </summary>
    public void StartTimer(string name)
    {
        if (!Timers.TryGetValue(name, out var sw))
        {
            sw = new Stopwatch();
            Timers[name] = sw;
            Log.Information("Starting timer for {name}", name);
        }
        if (sw.IsRunning) return;
        sw.Reset();
        sw.Start();
    }

    public double TimeElapsed(string name)
    {
        // Unknown names read 0, and so do stopped timers, since StopTimer resets them.
        return Timers.TryGetValue(name, out var sw) ? sw.Elapsed.TotalMilliseconds : 0;
    }

    /// <summary>
    /// Inclusive comparison in milliseconds: 1000 ms elapsed with a delay of 1000 returns true.
    /// </summary>
    public bool IsTimeElapsed(string name, long delay)
    {
        return TimeElapsed(name) >= delay;
    }

    public void StopTimer(string name)
    {
        // Missing or already stopped timers are a no-op.
        if (!Timers.TryGetValue(name, out var sw)) return;
        if (!sw.IsRunning) return;
        try
        {
            sw.Stop();
            sw.Reset();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Only runs the callback if time has elapsed _and_ the callback returns true
    /// When returning true, returns the value given
    /// </summary>
    /// <param name="name">Name of the timer</param>
    /// <param name="timeout">The delay in milliseconds since the initial invocation</param>
    /// <param name="callback">The callback function to invoke</param>
    public JsValue ViolatedAfterDelay(string name, long timeout, Func<JsValue, JsValue[], JsValue> callback)
    {
        // The suffix keeps this timer apart from RunAfterDelay's timer for the same name.
        var timerName = name + "_violated_after";
        // Invoked on every call, with no this-value and no arguments.
        var result = callback.Invoke(null, Array.Empty<JsValue>());

        if (result is null || result.IsNull() || result.IsUndefined())
        {
            StopTimer(timerName);
            return JsValue.Null;
        }

        // Booleans use their own value, any array counts as true (even an empty one), and every
        // other type, numbers and strings included, counts as false.
        var value = result.IsBoolean() ? result.AsBoolean() : result.IsArray();

        // A false result stops and resets the timer, so the delay must pass again in one unbroken
        // stretch of true results.
        if (!value)
        {
            StopTimer(timerName);
            return JsValue.Null;
        }

        // A zero timeout reports the violation at once without touching a timer.
        if (timeout == 0)
        {
            // There is no timeout, no violate after callback
            return result;
        }

        StartTimer(timerName);

        var timeElapsed = TimeElapsed(timerName); 
        // Example with timeout 5000 and the condition true from the first call: a call at 3000 ms
        // returns null, a call at 5200 ms returns the result and resets the timer, so the next
        // violation needs another 5000 ms.
        if (timeElapsed <= timeout)
        {
            // do not mark violated
            return JsValue.Null;
        }
        
        // Mark this as violated
        Log.Information("Rule: {name} - Timer delay of {time} passed, marking violated" , name, timeElapsed);
        StopTimer(timerName);
        return result;
    }

    /// <summary>
    /// Calls the callback once the delay has passed, regardless of its return value - 'fire after'
    /// </summary>
    /// <param name="name">Name of the timer</param>
    /// <param name="timeout">The delay in milliseconds since the initial invocation</param>
    /// <param name="callback">The callback function to invoke</param>
    public void RunAfterDelay(string name, long timeout, Func<JsValue, JsValue[], JsValue> callback)
    {
        // The callback's return value is ignored; after it fires the timer is reset, so calls made
        // at regular intervals fire it again once every timeout period.
        var timerName = name + "_run_after";

        StartTimer(timerName);
        
        var timeElapsed = TimeElapsed(timerName); 
        // Exactly at the timeout it does not fire yet; for timeout 1000 and calls every 100 ms,
        // the first firing is at about 1100 ms.
        if (timeElapsed <= timeout)
        {
            return;
        }
        
        callback.Invoke(null, Array.Empty<JsValue>());
        
        Log.Information("Rule: {name} - Timer delay of {time} passed, marking violated" , name, timeElapsed);
        StopTimer(timerName);
    }
    
    public void PlayAudio(string filename)
    {
        // Picks the first search directory that exists and contains the file, following the
        // profile-before-root order.
        var soundFilePath =  _audioSearchPaths
            .Where(path => path.DirectoryExists() && path.ContainsFile(filename))
            .Select(path => path / filename)
            .FirstOrDefault();

        if (soundFilePath == null)
        {
            Log.Warning("Could not find audio file {filename}", filename);
            return;
        }
        
        // Run in background thread
        Task.Run(() =>
        {
            try
            {
                Log.Debug("Playing {file}", soundFilePath);
                _audioService.PlayFile(soundFilePath);
            }
            catch (Exception e)
            {
                Log.Error(e, "Error playing audio file {filename}", filename);
            }
        });
    }
}
