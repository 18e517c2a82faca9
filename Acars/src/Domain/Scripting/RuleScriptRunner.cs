/*
 * Evaluates rule scripts against each telemetry sample and records a violation when a script's
 * violated() reports one. Scripts are loaded from the given paths, and each script's meta object
 * sets its id, enabled flag, message, points, repeat rules and applicable pirep states; remote
 * rules can later overwrite those meta values. _violations holds, per script name, the last
 * violation and a count, seeded from the pirep's existing violations, and drives the repeat,
 * max-count and cooldown checks. A violation is written through the pirep service or the
 * background queue, depending on the constructor, and is then reported back to the script through
 * completed().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acars.Background;
using Acars.Configuration;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Mappers;
using Acars.Models.Dto;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Acars.Services.Interfaces;
using Jint;
using Jint.Native;
using Jint.Native.Object;
using Jint.Runtime;
using MessagePipe;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities.IO;
using BRILEVIO.Utilities.IO.FileWatcher;
using VSE;
using VSE.Storage;

namespace Acars.Domain.Scripting;

public class RuleScriptRunner : ScriptRunner
{
    /// <summary>
    /// Capacity 1. Every taker here except Stop uses a zero timeout, so a reload, evaluation or
    /// integrity check that finds it held is skipped, not queued.
    /// </summary>
    private readonly SemaphoreSlim        SemaphoreSlim = new(1, 1);
    /// <summary>
    /// Keyed by script name and holding the last Violation with a running count. A missing key
    /// reads as (null, 0) through TryGetValue's default.
    /// </summary>
    private readonly Dictionary<string, (Violation? Violation, int Count)> _violations = [];
    private readonly IAppManager          _appManager;
    private readonly IBackgroundQueue     _backgroundTasks;
    private readonly FileWatcher          _fileWatcher;
    private readonly PirepMapper          _pirepMapper;
    private readonly IPirepService        _pirepService;

    /// <summary>
    /// Pirep-service variant: violations go straight onto the pirep, and every change to a watched
    /// file requests a script reload.
    /// </summary>
    public RuleScriptRunner(IAppManager appManager, IPirepService pirepService, IAudioService audioSvc,
                            IScriptStorage scriptStorage, DirectoryManifest directoryManifest,
                            Profile profile, Session session, AbsolutePath[] paths)
    : base(scriptStorage)
    {
        _appManager       = appManager;
        _pirepService     = pirepService;
        _acarsUtils       = new AcarsUtils(appManager.RootManifest, session, profile, scriptStorage,
                                           _pirepService, audioSvc);
        _directoryManifest = directoryManifest;
        _acarsMapper      = new AcarsMapper();
        _pirepMapper      = new PirepMapper();

        SeedViolations(session);
        LoadScriptsFromPaths(paths);

        _fileWatcher = new FileWatcher("rules");
        _fileWatcher.StartWatching(paths);
        // Reloads go through the zero-timeout wrapper, so a change that arrives during an
        // evaluation is not picked up until a later change event.
        _fileWatcher.OnFileChanged.Subscribe(changed =>
        {
            Log.Verbose("Rule scripts: detected change in {file}={path}", changed.Name, changed.Path);
            LoadScriptsFromPaths(paths);
        });
    }

    /// <summary>
    /// Background-queue variant: _pirepService is null, which sends violations down the background
    /// branch in _EvaluateAllRules. This constructor sets up no watching, so scripts load once.
    /// </summary>
    public RuleScriptRunner(IAppManager appManager, IBackgroundQueue backgroundTasks, IAudioService audioSvc,
                            IScriptStorage scriptStorage, DirectoryManifest directoryManifest,
                            Profile profile, Session session, AbsolutePath[] paths)
    : base(scriptStorage)
    {
        _appManager       = appManager;
        _pirepService     = null!;
        _backgroundTasks  = backgroundTasks;
        _acarsUtils       = new AcarsUtils(appManager.RootManifest, session, profile, scriptStorage,
                                           backgroundTasks, audioSvc);
        _directoryManifest = directoryManifest;
        _acarsMapper      = new AcarsMapper();
        _pirepMapper      = new PirepMapper();

        SeedViolations(session);
        LoadScriptsFromPaths(paths);
        _fileWatcher = new FileWatcher("rules-background");
    }

    /// <summary>
    /// Counts existing violations per name and keeps the last one seen; for example, two earlier
    /// violations named A seed A as (second violation, 2). session.Pirep must be non-null.
    /// </summary>
    private void SeedViolations(Session session)
    {
        foreach (var v in session.Pirep!.RuleViolations)
        {
            _violations.TryGetValue(v.Name, out var existing);
            _violations[v.Name] = (v, existing.Count + 1);
        }
    }

    protected DirectoryManifest _directoryManifest { get; set; }

    protected override void SetGlobalScope(Engine engine)
    {
        engine.SetValue<AcarsUtils>("Acars", _acarsUtils);
    }

    private void LoadScriptsFromPaths(AbsolutePath[] paths)
    {
        if (!SemaphoreSlim.Wait(0)) return;
        try { base.LoadScriptsFromPaths(paths); }
        finally { SemaphoreSlim.Release(); }
    }

    /// <summary>
    /// For each script whose Id matches a rule's RemoteId (the first match wins), the rule's values
    /// are written into the script's JS meta object, which is then read back and re-applied, so
    /// meta and container properties agree. delay_time goes from seconds to milliseconds, so 5
    /// becomes 5000. Scripts with no matching rule keep their own meta.
    /// </summary>
    public void ApplyPropertiesFromRules(List<Rule> rules)
    {
        foreach (var script in Scripts)
        {
            var matched = rules.FirstOrDefault(r => r.RemoteId == script.Id);
            if (matched is null) continue;

            var meta  = script.Instance.GetOwnProperty("meta").Value.AsObject();
            meta.Set("delay_time",    matched.DelayTime * 1000, false);
            meta.Set("cooldown",      matched.Cooldown, false);
            meta.Set("repeatable",    matched.Repeatable, false);
            meta.Set("has_parameter", matched.HasParameter, false);
            meta.Set("parameter",     matched.Parameter, false);
            meta.Set("points",        matched.Points, false);

            script.Instance.Set("meta", meta, false);
            script.Meta = JintEngine.ReadDictFromModule(script.Name, "meta", script.Instance);
            SetScriptPropertiesFromMeta(script, script.Meta);
        }
    }

    /// <summary>
    /// Disabled scripts are skipped by evaluation and by integrity checks; nothing in this class
    /// re-enables them.
    /// </summary>
    public void DisableScripts(string[] ids)
    {
        foreach (var script in Scripts)
        {
            if (!ids.Contains(script.Id)) continue;

            Log.Debug("Rule: disabling rule with {id}", script.Id);
            script.Enabled = false;
        }
    }

    /// <summary>
    /// Blocking wait, so teardown waits for a running evaluation; teardown exceptions are
    /// swallowed.
    /// </summary>
    public void Stop()
    {
        SemaphoreSlim.Wait();
        try
        {
            _fileWatcher.StopWatching();
            Engine.Dispose();
            _fileWatcher.Dispose();
        }
        catch (Exception) { /* ignored */ }
        finally { SemaphoreSlim.Release(); }
    }

    /// <summary>
    /// Runs on every container creation, so rule properties are set as soon as a script loads.
    /// </summary>
    protected override ScriptContainer CreateScriptContainer(string name, Dictionary<string, JsValue> meta)
    {
        var sc = base.CreateScriptContainer(name, meta);
        SetScriptPropertiesFromMeta(sc, meta);
        return sc;
    }

    protected void SetScriptPropertiesFromMeta(ScriptContainer container, Dictionary<string, JsValue> meta)
    {
        // These four keys are read without a guard, so an exception from reading them is not
        // caught here.
        container.Id         = JintEngine.ReadStringFromMeta(container.Name, "id", meta);
        container.Enabled    = JintEngine.ReadBoolFromMeta(container.Name, "enabled", meta);
        container.Message    = JintEngine.ReadStringFromMeta(container.Name, "message", meta);
        container.Points     = JintEngine.ReadIntFromMeta(container.Name, "points", meta);
        // Optional keys fall back on any read error: repeatable false, cooldown 60 seconds,
        // max_count 3.
        try { container.Repeatable  = JintEngine.ReadBoolFromMeta(container.Name, "repeatable", meta); } catch { container.Repeatable = false; }
        try { container.Cooldown    = JintEngine.ReadIntFromMeta(container.Name, "cooldown", meta); } catch { container.Cooldown = 60; }
        try { container.MaxViolations = JintEngine.ReadIntFromMeta(container.Name, "max_count", meta); } catch { container.MaxViolations = 3; }

        // Reset first so that a missing or malformed states list leaves it empty, which evaluation
        // treats as applying in every state. Integers are cast directly to PirepState values.
        container.States = [];
        try
        {
            var states = JintEngine.ReadListIntFromMeta(container.Name, "states", meta);
            container.States = states.Select(v => (PirepState)v).ToList();
        }
        catch (Exception ex) { Log.Error(ex, "Error parsing the states list: {error}", ex.Message); }
    }

    public void EvaluateAllRules(Session session, AcarsDataRequest acarsData, AcarsDataRequest? prevAcarsData)
    {
        // Skips the pass while the sim is inactive or no scripts are loaded, and drops it if a
        // reload or check holds the semaphore.
        if (acarsData.SimInactive || Scripts.Count == 0) return;
        if (!SemaphoreSlim.Wait(0)) return;

        try { _EvaluateAllRules(session, acarsData, prevAcarsData); }
        finally { SemaphoreSlim.Release(); }
    }

    /// <summary>
    /// Returns true only when every enabled script's file passes the manifest check; disabled
    /// scripts are not checked. A held semaphore also returns false, after a debug log.
    /// </summary>
    public bool CheckRulesHashes()
    {
        if (!SemaphoreSlim.Wait(0))
        {
            Log.Debug("Rule scripts: semaphore not immediately available, skipping integrity check");
            return false;
        }
        try
        {
            foreach (var script in Scripts)
            {
                if (!script.Enabled || _directoryManifest.Verify((AbsolutePath)script.FileName)) continue;
                Log.Debug("File {file} integrity check failed", script.FileName);
                return false;
            }
            return true;
        }
        finally { SemaphoreSlim.Release(); }
    }

    /// <summary>
    /// Updates the shared AcarsUtils and builds the DTO arguments once. Each enabled script then
    /// goes through the repeat, cooldown and state filters before violated() is called.
    /// </summary>
    private void _EvaluateAllRules(Session session, AcarsDataRequest acarsData, AcarsDataRequest? prevAcarsData)
    {
        _acarsUtils.Pirep      = session.Pirep;
        _acarsUtils.AcarsData  = acarsData;
        _acarsUtils.weather    = session.LatestWeather;

        var pirepDto = _pirepMapper.PirepToDto(session.Pirep);
        var acars   = _acarsMapper.AcarsToDto(acarsData);

        // A crossing runway fills both the pirep's crossingRunway and the telemetry runway; an
        // approaching runway, if also set, then replaces the telemetry runway. The previous sample
        // gets the same override.
        if (session.CrossingRunway is not null)
        {
            pirepDto.crossingRunway  = _pirepMapper.RunwayToRunwayDto(session.CrossingRunway);
            acars.runway           = _pirepMapper.RunwayToRunwayDto(session.CrossingRunway);
        }
        if (session.ApproachingRunway is not null)
            acars.runway = _pirepMapper.RunwayToRunwayDto(session.ApproachingRunway);

        AcarsDto? prevAcars = null;
        if (prevAcarsData is not null)
        {
            prevAcars = _acarsMapper.AcarsToDto(prevAcarsData);
            if (session.CrossingRunway is not null)
                prevAcars.runway = _pirepMapper.RunwayToRunwayDto(session.CrossingRunway);
            if (session.ApproachingRunway is not null)
                prevAcars.runway = _pirepMapper.RunwayToRunwayDto(session.ApproachingRunway);
        }

        var args = new JsValue[]
        {
            JsValue.FromObjectWithType(Engine, pirepDto, typeof(PirepDto)),
            JsValue.FromObjectWithType(Engine, acars, typeof(AcarsDto)),
            prevAcars != null ? JsValue.FromObjectWithType(Engine, prevAcars, typeof(AcarsDto)) : JsValue.Null,
        };

        foreach (var script in Scripts)
        {
            if (!script.Enabled) continue;

            // Looked up by script name; a script with no entry gets (null, 0).
            _violations.TryGetValue(script.Name, out var existing);
            var repeated = existing.Violation;

            // A repeatable rule that has already been violated is disabled once its count reaches
            // MaxViolations; zero or less means no cap. With max 3 and count 3, the script is
            // disabled instead of evaluated.
            if (repeated is not null && script.Repeatable)
            {
                if (script.MaxViolations > 0 && existing.Count >= script.MaxViolations)
                {
                    script.Enabled = false;
                    continue;
                }
            }
            else if (repeated is not null && repeated.Name == script.Name)
            {
                // A non-repeatable rule with a recorded violation under its name is not evaluated
                // again.
                continue;
            }

            if (repeated is not null && script.Repeatable)
            {
                // Cooldown counts seconds since the last violation: with a cooldown of 60 and a
                // violation 45 seconds ago, the script is skipped this pass.
                var elapsed = (DateTime.UtcNow - repeated.ViolationTime).TotalSeconds;
                if (elapsed < script.Cooldown) continue;
            }

            // An empty or missing state list means the rule applies in every state.
            if (script.States is null || script.States.Count <= 0 || script.States.Contains(session.Pirep!.State))
            {
                JsValue result;
                // A script error in violated() disables the rule from then on.
                try { result = JintEngine.CallInstanceMethod(script.Instance, "violated", args); }
                catch (JavaScriptException ex) { Log.Error("Error Executing Script:{name}: {ex}\n{stack}", script.FileName, ex.GetJavaScriptErrorString(), ex); script.Enabled = false; continue; }
                catch (JintException ex) { Log.Error("Error Executing Script:{name}: {ex}\n{stack}", script.FileName, ex.Source, ex); script.Enabled = false; continue; }

                // Null or undefined means no violation. true reports one with the script's own
                // message and points, and false does not. An array can override them as [message,
                // points], so ["Too fast", -10] gives that note and -10 points. Any other type is
                // ignored.
                if (!result.IsNull() && !result.IsUndefined())
                {
                    var ruleNote    = script.Message;
                    var points      = script.Points;
                    if (result.IsBoolean())
                    {
                        if (!result.AsBoolean()) continue;
                    }
                    else if (result.IsArray())
                    {
                        var arr = result.AsArray();
                        if (arr.Length > 0 && !arr[0].IsUndefined() && !arr[0].IsNull())
                        {
                            var submitted = arr[0].AsString();
                            // An empty string keeps the script's default message.
                            if (!string.IsNullOrEmpty(submitted))
                                ruleNote = submitted;
                        }
                        if (arr.Length > 1)
                        {
                            Log.Verbose("Points altered based on returned value, old={points}, new={returned}", points, arr[1]);
                            points = (int)arr[1].AsNumber();
                        }
                    }
                    else continue;

                    Log.Information("Rule: {name}, rule: {message}, {points} points", script.Name, ruleNote, points);
                    // Violation.Count continues from the last violation's own Count, while the
                    // dictionary count adds one to the tracked total; for a first violation both
                    // are 1.
                    var count = 1;
                    if (repeated is not null) count = repeated.Count + 1;
                    var ruleViolation = new Violation
                    {
                        RemoteId        = script.FileName,
                        Name            = script.Name,
                        Points          = points,
                        ViolationDetails = ruleNote,
                        ViolationTime   = DateTime.UtcNow,
                        Count           = count,
                    };
                    _violations[script.Name] = (ruleViolation, existing.Count + 1);

                    // The pirep-service path adds the violation now and defers the detailed log
                    // write to PendingPirepWrites. Values are copied into locals so the deferred
                    // closure uses this pass's pirep and text.
                    if (_pirepService is not null)
                    {
                        session.Pirep.RuleViolations.Add(ruleViolation);
                        var pirepService = _pirepService;
                        var pirep        = session.Pirep;
                        var violationText = ruleViolation.ToString();
                        session.PendingPirepWrites.Enqueue(() =>
                            new ValueTask(pirepService.AddDetailedLog(pirep, acarsData, LogType.RuleViolation, violationText)));
                    }
                    else if (_backgroundTasks is not null)
                    {
                        // The background path shows the display log at once, but it applies the
                        // violation, telemetry point and log entry to the pirep later through the
                        // background queue.
                        var violationText = ruleViolation.ToString();
                        var logItem = LogItem.Create(LogType.RuleViolation, violationText, acarsData, true);
                        _appManager.AddDisplayLog(logItem);
                        var backgroundTasks = _backgroundTasks;
                        var pirep           = session.Pirep;
                        session.PendingPirepWrites.Enqueue(() =>
                        {
                            var logPoint = AcarsTelemetryPoint.Create(pirep, AcarsLogType.DisplayLog, acarsData, violationText);
                            logPoint.ShouldExport = true;
                            return backgroundTasks.UpdatePirepProperties(pirep, p =>
                            {
                                p.RuleViolations.Add(ruleViolation);
                                // If a point with this ExportId already exists, the point and
                                // display log are not added again, although the violation above is
                                // still added.
                                if (p.Acars.Exists(pt => pt.ExportId == logPoint.ExportId)) return;
                                p.Acars.Add(logPoint);
                                // The index comes from the pirep's own counter when the update
                                // runs, not when it was queued.
                                logItem.Index = p.IncrementLogCounter();
                                p.DisplayLogs.Add(logItem);
                            }, false, true);
                        });
                    }

                    // completed() receives the final points and count plus the same pirep and
                    // telemetry DTOs that violated() got.
                    var callArgs = new JsValue[]
                    {
                        JsValue.FromObjectWithType(Engine, points, typeof(int)),
                        JsValue.FromObjectWithType(Engine, count, typeof(int)),
                        JsValue.FromObjectWithType(Engine, pirepDto, typeof(PirepDto)),
                        JsValue.FromObjectWithType(Engine, acars, typeof(AcarsDto)),
                    };
                    JintEngine.CallInstanceMethod(script.Instance, "completed", callArgs);
                }
            }
        }
    }
}
