/*
 * Loads JavaScript rule scripts from one or more directories, reloads them when watched files
 * change, and evaluates them against each new sim data sample. LoadScriptsHotload, Stop and
 * EvaluateAllRules share one semaphore, so a reload, a shutdown and an evaluation never overlap.
 * Each script's meta object supplies its id, message, points, repeat limits and allowed pirep
 * states, and server rules can overwrite these through ApplyPropertiesFromRules. When a script's
 * violated function reports a violation, a Violation and a log entry are added to the session
 * pirep and the script's completed function is called.
 */
using Acars.Database.Interfaces;
using Acars.Managers;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Mappers;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Acars.Models.Typescript;
using Nuke.Common.IO;
using VSE.Storage;
using ScriptContainer = VSE.ScriptContainer;
using Serilog;
using Jint;
using Jint.Native;
using Jint.Native.Array;
using Jint.Runtime;
using MessagePipe;
using BRILEVIO.Utilities.IO.FileWatcher;
using Acars.Services.Interfaces;
using Acars.Models.Client.Dto;

namespace Acars.Domain.Rules;

/// <summary>
/// Thin base over the Jint engine that passes the storage engine through. Its Stop is empty, and
/// RuleScriptRunner hides it with its own Stop instead of overriding it, so a call made through a
/// ScriptRunner reference runs this empty one.
/// </summary>
public class ScriptRunner : VSE.JintEngine
{
    protected ScriptRunner(IStorageEngine storage) : base(storage)
    {
    }

    public void Stop()
    {
    }
}

public class RuleScriptRunner : ScriptRunner
{
    private readonly AcarsMapper _acarsMapper;
    private readonly AcarsUtils _acarsUtils;
    private readonly IFileWatcher _fileWatcher;
    private readonly PirepMapper _pirepMapper;

    private readonly IPirepService _pirepService;
    /// <summary>
    /// Single-slot lock shared by reload, Stop and evaluation. Reload and Stop block until it is
    /// free, while evaluation skips its turn if the lock is taken.
    /// </summary>
    private readonly SemaphoreSlim SemaphoreSlim = new(1, 1);

    public RuleScriptRunner(Session session, IPirepService pirepService, IStorageEngine storage,
        IPirepRepository pirepRepository, params string[] paths) : base(storage)
    {
        this._pirepService = pirepService;
        this._acarsUtils = new(session, storage, pirepRepository, this._pirepService);
        this._acarsMapper = new();
        this._pirepMapper = new();

        this.Paths = [];

        foreach (var path in paths)
        {
            this.Paths.Add(AbsolutePath.Create(path));
        }

        // Scripts are loaded once before the watcher starts, so a first set is in place straight
        // away.
        this.LoadScriptsHotload();

        this._fileWatcher = new FileWatcher("rules");
        this._fileWatcher.StartWatching(this.Paths);

        // Any change event reloads every script from every path, not only the changed file.
        this._fileWatcher.OnFileChanged.Subscribe(changed => { this.LoadScriptsHotload(); });
    }

    public List<AbsolutePath> Paths { get; set; }

    protected void LoadScriptsHotload()
    {
        var fileList = new List<AbsolutePath>();

        foreach (var path in this.Paths)
        {
            // A missing directory is logged and skipped, so the other paths still load.
            if (!path.DirectoryExists())
            {
                Log.Error($"No path found: {path}");
                continue;
            }

            fileList.AddRange(GetFiles(path));
        }

        // LoadScripts is not called when no files were found at all, so the scripts already loaded
        // are left as they are.
        if (fileList.Count == 0)
        {
            return;
        }

        // Waits for any running evaluation to finish, so scripts are never replaced while the loop
        // is iterating them.
        this.SemaphoreSlim.Wait();

        try
        {
            base.LoadScripts(fileList);
        }
        finally
        {
            this.SemaphoreSlim.Release();
        }
    }

    protected override void SetGlobalScope(Engine engine)
    {
        // Scripts reach the helpers through a global named Acars, for example
        // Acars.StartTimer(name).
        engine.SetValue<AcarsUtils>("Acars", this._acarsUtils);
    }

    /// <summary>
    /// After rules are fetched, we need to apply the properties from the rules to the scripts
    /// This will set the points, delay_time, cooldown, repeatable, has_parameter and parameter properties
    /// </summary>
    /// <param name="rules"></param>
    public void ApplyPropertiesFromRules(List<Rule> rules)
    {
        foreach (var script in Scripts)
        {
            var rule = rules.FirstOrDefault(r => r.RemoteId == script.Id);
            if (rule == null)
            {
                continue;
            }

            // Each script matched to a rule must define a meta object, because its value is cast
            // straight to JsObject.
            var meta = (JsObject)script.Instance.GetOwnProperty("meta").Value;
            meta.Set("points", rule.Points * -1); // Server points are negative so we need to reverse them
            // DelayTime is multiplied by 1000, so a value of 5 becomes 5000, the same scale as the
            // millisecond timers in AcarsUtils.
            meta.Set("delay_time", rule.DelayTime * 1000);
            meta.Set("cooldown", rule.Cooldown);
            meta.Set("repeatable", rule.Repeatable);
            meta.Set("has_parameter", rule.HasParameter);
            meta.Set("parameter", rule.Parameter);
            script.Instance.Set("meta", meta);

            // The meta dictionary is read again from the updated instance, so the container's
            // Points, Repeatable, Cooldown and other fields pick up the new values.
            script.Meta = VSE.JintEngine.ReadDictFromModule(script.Name, "meta", script.Instance);

            SetScriptPropertiesFromMeta(script, script.Meta);
        }
    }

    /// <summary>
    /// Only the Enabled flag changes; the matched scripts stay loaded and are skipped during
    /// evaluation.
    /// </summary>
    public void DisableScripts(string[] ids)
    {
        foreach (var script in Scripts)
        {
            if (ids.Contains(script.Id))
            {
                script.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Waits for any evaluation or reload to finish, then stops the watcher and disposes the engine
    /// and the watcher. Exceptions during shutdown are swallowed, and the semaphore is still
    /// released.
    /// </summary>
    public void Stop()
    {
        this.SemaphoreSlim.Wait();

        try
        {
            this._fileWatcher.StopWatching();
            Engine.Dispose();
            this._fileWatcher.Dispose();
        }
        catch (Exception )
        {
        }
        finally
        {
            this.SemaphoreSlim.Release();
        }
    }

    /// <summary>
    /// Override our CreateScript to add some additional things
    /// </summary>
    /// <param name="name"></param>
    /// <param name="meta"></param>
    /// <returns></returns>
    protected override VSE.ScriptContainer CreateScriptContainer(string name, Dictionary<string, JsValue> meta)
    {
        var container = base.CreateScriptContainer(name, meta);
        // Every new container has its typed properties filled from meta as soon as it is created.
        SetScriptPropertiesFromMeta(container, meta);

        return container;
    }

    protected void SetScriptPropertiesFromMeta(ScriptContainer container, Dictionary<string, JsValue> meta)
    {
        // These four reads are not guarded, so any exception they throw propagates to the caller.
        // The reads below fall back to defaults instead.
        container.Id = ReadStringFromMeta(container.Name, "id", meta);
        container.Enabled = ReadBoolFromMeta(container.Name, "enabled", meta);
        container.Message = ReadStringFromMeta(container.Name, "message", meta);
        container.Points = ReadIntFromMeta(container.Name, "points", meta);

        // Optional keys that are missing or cannot be read fall back to defaults: repeatable
        // false, cooldown 60, max_count 3.
        try
        {
            container.Repeatable = ReadBoolFromMeta(container.Name, "repeatable", meta);
        }
        catch
        {
            container.Repeatable = false;
        }

        try
        {
            container.Cooldown = ReadIntFromMeta(container.Name, "cooldown", meta);
        }
        catch
        {
            container.Cooldown = 60;
        }

        try
        {
            container.MaxViolations = ReadIntFromMeta(container.Name, "max_count", meta);
        }
        catch
        {
            container.MaxViolations = 3;
        }

        // An empty States list means the rule is checked in every pirep state, and a states list
        // that fails to parse is logged and leaves it empty.
        container.States = [];
        //states is a list of integers so we need to convert it to a list of PirepState
        try
        {
            var states = ReadListIntFromMeta(container.Name, "states", meta);
            // Integers are cast straight to PirepState, so they must match the enum's numeric
            // values; numbers with no matching member are not rejected.
            container.States = states.Select(v => (PirepState)v).ToList();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error parsing the states list: {error}", ex.Message);
        }
    }

    /// <summary>
    /// This is our main method that will evalulate the rules against the current state of the sim and pirep
    /// </summary>
    /// <param name="session"></param>
    /// <param name="acarsData"></param>
    /// <param name="prevAcarsData"></param>
    public void EvaluateAllRules(Session session, AcarsDataRequest acarsData,
        AcarsDataRequest prevAcarsData)
    {
        // Nothing runs while the sim is inactive or when no scripts are loaded.
        if (acarsData.SimInactive || Scripts.Count == 0)
        {
            return;
        }

        //check if we are already running rules
        //if so, return to avoid double violations occuring due and to async execution
        if (!this.SemaphoreSlim.Wait(0))
        {
            return;
        }

        try
        {
            this._EvaluateAllRules(session, acarsData, prevAcarsData);
        }
        finally
        {
            this.SemaphoreSlim.Release();
        }
    }

    private void _EvaluateAllRules(Session session, AcarsDataRequest acarsData,
        AcarsDataRequest prevAcarsData)
    {
        // The pirep and both data samples are converted to DTOs once and shared by every script in
        // this pass.
        var pirepDto = this._pirepMapper.PirepToDto(session.Pirep);

        //create the Acars Data Dto sent to the Pirep
        AcarsDto acarsDto = this._acarsMapper.AcarsToDto(acarsData);
        // A crossing runway is set on both the pirep and the data DTO. An approaching runway then
        // overwrites the data DTO's runway, so when both are present, acarsDto.runway holds the
        // approaching one.
        if (session.CrossingRunway != null)
        {
            pirepDto.crossingRunway = this._pirepMapper.RunwayToRunwayDto(session.CrossingRunway);
            acarsDto.runway = this._pirepMapper.RunwayToRunwayDto(session.CrossingRunway);
        }

        if (session.ApproachingRunway != null)
        {
            acarsDto.runway = this._pirepMapper.RunwayToRunwayDto(session.ApproachingRunway);
        }

        // On the first sample there is no previous data, so scripts receive null as the third
        // argument.
        AcarsDto prevAcarsDto = null;
        if (prevAcarsData != null)
        {
            prevAcarsDto = this._acarsMapper.AcarsToDto(prevAcarsData);
            if (session.CrossingRunway != null)
            {
                prevAcarsDto.runway = this._pirepMapper.RunwayToRunwayDto(session.CrossingRunway);
            }

            if (session.ApproachingRunway != null)
            {
                prevAcarsDto.runway = this._pirepMapper.RunwayToRunwayDto(session.ApproachingRunway);
            }
        }

        // Convert/Pass to JsValue for rule execution script
        var passAround = new JsValue[]
        {
            JsValue.FromObjectWithType(Engine, pirepDto, typeof(PirepDto)),
            JsValue.FromObjectWithType(Engine, acarsDto, typeof(AcarsDto)),
            prevAcarsDto != null ? JsValue.FromObjectWithType(Engine, prevAcarsDto, typeof(AcarsDto)) : JsValue.Null
        };

        foreach (var script in Scripts)
        {
            if (!script.Enabled)
            {
                continue;
            }

            // The latest violation of this script, matched by name, drives the repeat, count and
            // cooldown checks below.
            var existingViolation =
                session.Pirep.RuleViolations.FindLast((r => r.Name == script.Name));

            // A repeatable rule is disabled once its violation count reaches MaxViolations; with
            // the default of 3, this happens on the pass after its third violation. A
            // non-repeatable rule is skipped for good after its first violation.
            if (existingViolation != null && script.Repeatable)
            {
                var violationCount = session.Pirep.RuleViolations.Count(r => r.Name == script.Name);

                //if exceeded max violations, disable the rule completely
                if (violationCount == script.MaxViolations)
                {
                    script.Enabled = false;
                    continue;
                }
            }
            else if (existingViolation != null)
            {
                if (existingViolation.Name == script.Name)
                {
                    continue;
                }
            }

            // Cooldown is in seconds since the latest violation. With the default of 60, a
            // violation 45 s ago makes this rule skip its turn, while one 60 s ago lets it be
            // evaluated.
            if (existingViolation != null && script.Repeatable)
            {
                //check cooldown
                var cooldown = (DateTime.UtcNow - existingViolation.ViolationTime).TotalSeconds;
                if (cooldown < script.Cooldown)
                {
                    continue;
                }
            }

            //only allow check violations in certain states
            if (script.States != null && script.States.Count > 0)
            {
                // When states are set, check if the current pirep state is in the list
                if (!script.States.Contains(session.Pirep.State))
                {
                    continue;
                }
            }

            //evaluate the rule
            var result = JsValue.Undefined;
            // violated is called with the pirep, the current data and the previous data. A script
            // error disables only that script and the loop continues with the next one.
            try
            {
                result = CallInstanceMethod(script.Instance, "violated",
                    passAround);
            }
            catch (JavaScriptException ex)
            {
                Log.Error("Error Executing Script:{name}: {ex}\n{stack}", script.FileName,
                    ex.GetJavaScriptErrorString(),
                    ex);

                script.Enabled = false;

                //ignore bad rules
                continue;
            }
            catch (JintException ex)
            {
                Log.Error("Error Executing Script:{name}: {ex}\n{stack}", script.FileName, ex.Source,
                    ex);

                script.Enabled = false;

                //ignore bad rules
                continue;
            }

            // A null, undefined or false result means no violation. True uses the meta message and
            // points, and an array [message, points] overrides them.
            if (result is null || result.IsNull() || result.IsUndefined())
            {
                continue;
            }

            var message = script.Message;
            var points = script.Points;

            if (result.IsBoolean())
            {
                if (!result.AsBoolean())
                {
                    continue;
                }
            }
            else if (!result.IsArray())
            {
                continue;
            }

            if (result.IsArray())
            {
                var resultArray = result.AsArray();

                // A missing, null or empty first element keeps the meta message.
                if (resultArray.Length > 0 && !resultArray[0].IsUndefined() && !resultArray[0].IsNull())
                {
                    var msg = resultArray[0].AsString();
                    if (!string.IsNullOrEmpty(msg))
                    {
                        message = msg;
                    }
                }

                // A second element overrides the points after truncation to int, so ["Too fast",
                // -5.7] gives -5.
                points = resultArray.Length > 1 ? (int)resultArray[1].AsNumber() : points;
            }

            Log.Information("Rule: {Name}, rule: {Message}, {Points} points",
                script.Name, message, points);

            // The count continues from the latest violation, so a rule's third violation records
            // 3.
            var count = 1;

            if (existingViolation != null)
            {
                count = existingViolation.Count + 1;
            }

            //add log entry
            var logEntry = "";

            // The "Violation: name (Nx)" prefix is written only for negative points. For example,
            // points -10, count 2 and message "Overspeed" give "Violation: name (2x) - Overspeed",
            // while 0 points log just the message.
            if (points < 0)
            {
                logEntry += $"Violation: {script.Name} ({count}x)";
            }

            if (!string.IsNullOrEmpty(message))
            {
                if (points < 0)
                {
                    logEntry += " - ";
                }

                logEntry += message;
            }

            // ViolationTime is stored in UTC, and the cooldown check compares against it on later
            // passes.
            var newViolation = new Violation()
            {
                RemoteId = script.FileName,
                Name = script.Name,
                Points = points,
                ViolationDetails = message,
                ViolationTime = DateTime.UtcNow,
                Count = count
            };

            session.Pirep.RuleViolations.Add(newViolation);

            this._pirepService.AddDetailedLog(session.Pirep, acarsData, LogType.Violation, logEntry);

            //call completed function in js to let it know it the violation was stored
            var passAround2 = new JsValue[]
            {
                JsValue.FromObjectWithType(Engine, points, typeof(int)), JsValue.FromObjectWithType(Engine, count, typeof(int)),
                JsValue.FromObjectWithType(Engine, pirepDto, typeof(PirepDto)), 
                JsValue.FromObjectWithType(Engine, acarsDto, typeof(AcarsDto))
            };

            // completed receives the points, count, pirep and data after the violation is stored.
            // Unlike the call to violated, an exception thrown here is not caught in this method.
            CallInstanceMethod(script.Instance, "completed", passAround2);
        }
    }
}
