/*
 * Runs user callback scripts in a Jint engine at three points: setup() once after loading, run()
 * on each timed tick, and phaseChange() when the pirep state changes. A constructor builds the
 * mappers and an AcarsUtils object, which SetGlobalScope exposes to scripts as the global Acars,
 * and then loads scripts from the given paths. Before each tick or phase change the current pirep,
 * telemetry and weather are copied onto that shared AcarsUtils, so script calls to Acars see the
 * same data as the arguments. CallerSemaphore serialises loading, timed runs and Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Acars.Configuration;
using Acars.Managers.Interfaces;
using Acars.Models.Client.Mappers;
using Acars.Models.Dto;
using Acars.Models.SimClient;
using Acars.Services.Interfaces;
using Jint;
using Jint.Native;
using Jint.Runtime;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities.IO;
using BRILEVIO.Utilities.IO.FileWatcher;
using VSE;
using VSE.Storage;

namespace Acars.Domain.Scripting;

public class CallbackRunner : ScriptRunner
{
    /// <summary>
    /// Capacity 1. Loading and Stop wait for it, while RunTimedCallbacks tries with a zero timeout
    /// and drops the tick if it is held.
    /// </summary>
    private readonly SemaphoreSlim      CallerSemaphore = new(1, 1);
    private readonly FileWatcher        _fileWatcher;
    private readonly PirepMapper        _pirepMapper;

    public CallbackRunner(IAppManager appManager, IPirepService pirepService, IAudioService audioSvc,
                          IScriptStorage scriptStorage, Profile profile, Session session, AbsolutePath[] paths)
    : base(scriptStorage)
    {
        _acarsMapper  = new AcarsMapper();
        _pirepMapper  = new PirepMapper();
        _acarsUtils   = new AcarsUtils(appManager.RootManifest, session, profile, scriptStorage,
                                       pirepService, audioSvc);
        _fileWatcher  = new FileWatcher("callbacks");
        LoadScriptsFromPaths(paths);
    }

    public CallbackRunner(IAppManager appManager, Background.IBackgroundQueue backgroundTasks, IAudioService audioSvc,
                          IScriptStorage scriptStorage, Profile profile, Session session, AbsolutePath[] paths)
    : base(scriptStorage)
    {
        _acarsMapper  = new AcarsMapper();
        _pirepMapper  = new PirepMapper();
        _acarsUtils   = new AcarsUtils(appManager.RootManifest, session, profile, scriptStorage,
                                       backgroundTasks, audioSvc);
        _fileWatcher  = new FileWatcher("callbacks-background");
        LoadScriptsFromPaths(paths);
    }

    /// <summary>
    /// Returns true when no loaded script has the candidate's Id, so a later script with an Id
    /// already present is skipped with a debug log. The comparison uses Id only, not file name.
    /// </summary>
    public bool ShouldLoadScript(ScriptContainer script)
    {
        if (Scripts.All(x => x.Id != script.Id))
            return true;

        Log.Debug("Script with ID \"{script}\" already loaded, skipping", script.Id);
        return false;
    }

    private void LoadScriptsFromPaths(AbsolutePath[] paths)
    {
        // This is a blocking wait, unlike the tick path, so a load is never skipped; it waits for
        // a running tick to finish.
        CallerSemaphore.Wait();
        try { base.LoadScriptsFromPaths(paths); }
        finally { CallerSemaphore.Release(); }
    }

    protected override void SetGlobalScope(Engine engine)
    {
        _acarsUtils.Engine = engine;
        engine.SetValue<AcarsUtils>("Acars", _acarsUtils);
    }

    public void Stop()
    {
        // Waits for any load or tick to finish before teardown. Any exception during teardown is
        // swallowed, and the semaphore is released either way.
        CallerSemaphore.Wait();
        try
        {
            _fileWatcher.StopWatching();
            Engine.Dispose();
            _fileWatcher.Dispose();
        }
        catch (Exception) { /* ignored */ }
        finally { CallerSemaphore.Release(); }
    }

    /// <summary>
    /// Returns false only for JavaScriptException and JintException. Index-out-of-range and
    /// null-reference errors are logged but still return true, and other exception types propagate.
    /// Only CallScriptSetup acts on the result.
    /// </summary>
    private bool CallScriptMethod(ScriptContainer script, string methodName, JsValue[] args)
    {
        try
        {
            JintEngine.CallInstanceMethod(script.Instance, methodName, args);
        }
        catch (JavaScriptException ex)
        {
            Log.Error(ex, "Error Executing Script:{name}: {ex}", script.FileName, ex.GetJavaScriptErrorString());
            return false;
        }
        catch (JintException ex)
        {
            Log.Error(ex, "Error Executing Script:{name}: {ex}", script.FileName, ex.Source);
            return false;
        }
        catch (IndexOutOfRangeException ex) { Log.Error(ex, "Error Executing Script:{name}: {ex}", script.FileName, ex.Message); }
        catch (NullReferenceException ex)   { Log.Error(ex, "Null Reference Exception:{name}: {ex}", script.FileName, ex.Message); }
        return true;
    }

    public void CallScriptSetup()
    {
        foreach (var script in Scripts.Where(script => script.Enabled))
        {
            Log.Debug("Calling setup() for {script}", script.Name);
            // A script whose setup() raises a script error is disabled, so it receives no run or
            // phaseChange calls.
            if (!CallScriptMethod(script, "setup", [])) script.Enabled = false;
        }
    }

    public void RunTimedCallbacks(Session session, AcarsDataRequest acarsData, AcarsDataRequest? prevAcarsData)
    {
        // Nothing runs without a pirep, current data and an engine.
        if (session is null || session.Pirep is null || acarsData is null || Engine is null) return;
        // Zero timeout: if a load, Stop or earlier tick holds the semaphore, this tick is dropped
        // rather than queued.
        if (!CallerSemaphore.Wait(0)) return;

        try
        {
            // Set before the calls so that Acars members used inside run() see this tick's data.
            _acarsUtils.Pirep      = session.Pirep;
            _acarsUtils.AcarsData  = acarsData;
            _acarsUtils.weather    = session.LatestWeather;

            var pirep = _pirepMapper.PirepToDto(session.Pirep);
            var acars = _acarsMapper.AcarsToDto(acarsData);
            var prev  = prevAcarsData is not null ? _acarsMapper.AcarsToDto(prevAcarsData) : null;

            // Built once and shared by every script: pirep, current telemetry, and the previous
            // telemetry, or JS null when there is none.
            var args = new JsValue[]
            {
                JsValue.FromObjectWithType(Engine, pirep, typeof(PirepDto)),
                JsValue.FromObjectWithType(Engine, acars, typeof(AcarsDto)),
                prev != null ? JsValue.FromObjectWithType(Engine, prev, typeof(AcarsDto)) : JsValue.Null,
            };

            // Failures here are only logged; the script stays enabled and is called again on the
            // next tick.
            foreach (var script in Scripts.Where(script => script.Enabled))
                CallScriptMethod(script, "run", args);
        }
        finally { CallerSemaphore.Release(); }
    }

    public void RunPhaseChangeCallbacks(Session session, AcarsDataRequest acarsData,
                                        Acars.Models.Client.Enums.PirepState newState,
                                        Acars.Models.Client.Enums.PirepState? oldState)
    {
        _acarsUtils.Pirep      = session.Pirep;
        _acarsUtils.AcarsData  = acarsData;
        _acarsUtils.weather    = session.LatestWeather;

        var pirep = _pirepMapper.PirepToDto(session.Pirep);
        var acars = _acarsMapper.AcarsToDto(acarsData);

        var args = new List<JsValue>();
        // Each conversion is guarded separately, so a failure puts JS null in that slot and keeps
        // all four argument positions in place.
        try { args.Add(JsValue.FromObjectWithType(Engine, pirep, typeof(PirepDto))); }
        catch (Exception ex) { Log.Error(ex, "pirep to js value is null {error}", ex.Message); args.Add(JsValue.Null); }
        try { args.Add(JsValue.FromObjectWithType(Engine, acars, typeof(AcarsDto))); }
        catch (Exception ex) { Log.Error(ex, "data to js value is null {error}", ex.Message); args.Add(JsValue.Null); }
        try { args.Add(JsValue.FromObjectWithType(Engine, newState, typeof(Acars.Models.Client.Enums.PirepState))); }
        catch (Exception ex) { Log.Error(ex, "pirep state is null {error}", ex.Message); args.Add(JsValue.Null); }
        // A missing old state is passed as enum value 0.
        try { args.Add(JsValue.FromObjectWithType(Engine, oldState ?? 0, typeof(Acars.Models.Client.Enums.PirepState))); }
        catch (Exception ex) { Log.Error(ex, "old pirep state is null {error}", ex.Message); args.Add(JsValue.Null); }

        foreach (var script in Scripts.Where(script => script.Enabled))
            CallScriptMethod(script, "phaseChange", [.. args]);
    }
}
