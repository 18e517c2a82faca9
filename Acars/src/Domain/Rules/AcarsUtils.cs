/*
 * Gives rule scripts their helper methods: aircraft feature checks through the session, reads and
 * writes on a key-value storage engine, pirep field and log updates, and named stopwatch timers.
 * The pirep helpers do nothing while the Pirep or AcarsData property is null. ViolatedAfterDelay
 * joins a script's check callback to a named timer, so a condition must keep holding across
 * repeated calls for longer than a timeout before its result is passed back.
 */
using System.Diagnostics;
using Acars.Database.Interfaces;
using Acars.Managers;
using Acars.Models.Client.Mappers;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.Typescript;
using Serilog;
using Acars.Models.Client;
using Nuke.Common.IO;
using BRILEVIO.Utilities.IO.FileWatcher;
using Acars.Services.Interfaces;
using Jint;
using Jint.Native;
using Reinforced.Typings.Attributes;
using VSE;
using VSE.Storage;
using ScriptContainer = VSE.ScriptContainer;

namespace Acars.Domain.Rules;

/// <summary>
/// Reinforced.Typings emits a TypeScript interface for this class in the Acars namespace, giving
/// scripts typings for these members.
/// </summary>
[TsInterface(Namespace = "Acars", AutoI = false)]
public class AcarsUtils : IAcarsUtils
{
    private readonly Session session;
    private readonly IPirepRepository pirepRepository;
    private readonly IPirepService pirepService;
    private readonly IStorageEngine Storage;

    public AcarsUtils(Session session, IStorageEngine storage, IPirepRepository pirepRepository,
        IPirepService pirepService)
    {
        this.session = session;
        this.pirepRepository = pirepRepository;
        this.pirepService = pirepService;
        this.Storage = storage;
        this.Timers = new();
    }

    /// <summary>
    /// Keyed by timer name. An entry is created on the first StartTimer for that name and is kept
    /// afterwards; stopping resets it rather than removing it.
    /// </summary>
    private Dictionary<string, Stopwatch> Timers { get; set; }
    private Pirep Pirep { get; set; }
    private AcarsDataRequest AcarsData { get; set; }

    /**
     * Check if the current aircraft has a specific feature
     */
    public bool IsFeatureEnabled(AircraftFeature feature)
    {
        return this.session.AircraftConfig.IsFeatureEnabled(feature);
    }

    /**
     * Get a value from Storage
     */
    public string Get(string key)
    {
        return this.Storage.Get(key);
    }

    /**
     * Store a value
     */
    public void Set(string key, string value)
    {
        this.Storage.Set(key, value);
    }

    /**
     * Set a field on the pirep
     */
    public async Task SetPirepField(string key, string value)
    {
        if (this.Pirep == null)
        {
            return;
        }

        await this.pirepRepository.UpdateProperties(this.Pirep, pirep => { pirep.Fields.Add(key, value); });
    }

    /**
     * Add a pirep log
     */
    public void AddPirepLog(string message)
    {
        if (this.Pirep == null || this.AcarsData == null)
        {
            return;
        }

        this.pirepService.AddLog(this.Pirep, this.AcarsData, LogType.Rules, message);
    }

    /// <summary>
    /// A timer that is already running keeps its elapsed time, so calling this on every evaluation
    /// does not restart the count. A new or stopped timer is reset to zero first.
    /// </summary>
    public void StartTimer(string name)
    {
        if (!this.Timers.TryGetValue(name, out var stopwatch))
        {
            stopwatch = new();
            this.Timers[name] = stopwatch;
            Log.Information("Starting timer for {name}", name);
        }

        if (stopwatch.IsRunning)
        {
            return;
        }

        stopwatch.Reset();
        stopwatch.Start();
    }

    /// <summary>
    /// An unknown name reads as 0 ms, so IsTimeElapsed with any positive delay stays false until
    /// the timer has been started.
    /// </summary>
    public double TimeElapsed(string name)
    {
        if (!this.Timers.TryGetValue(name, out var stopwatch))
        {
            return 0;
        }

        return stopwatch.Elapsed.TotalMilliseconds;
    }

    public bool IsTimeElapsed(string name, long delay)
    {
        return this.TimeElapsed(name) >= delay;
    }

    /// <summary>
    /// Stopping also resets the stopwatch, so TimeElapsed returns 0 until the timer is started
    /// again.
    /// </summary>
    public void StopTimer(string name)
    {
        if (!this.Timers.TryGetValue(name, out var stopwatch))
        {
            return;
        }

        if (!stopwatch.IsRunning)
        {
            return;
        }

        try
        {
            stopwatch.Stop();
            stopwatch.Reset();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The callback is the script's check, called with a null this and no arguments. A null,
    /// undefined or false result, or any result that is neither a boolean nor an array, clears the
    /// timer and returns null. Example with timeout 5000: true results at 0, 3000 and 5100 ms
    /// return null, null and then the result, and the timer is stopped so the next true result
    /// starts a fresh delay.
    /// </summary>
    public JsValue ViolatedAfterDelay(string name, long timeout, Func<JsValue, JsValue[], JsValue> callback)
    {
        var timerName = name + "_violated_after";

        var result = callback(null, []);

        //check if the evaluation function returned anything
        if (result is null || result.IsNull() || result.IsUndefined())
        {
            this.StopTimer(timerName);
            return JsValue.Null;
        }

        if (result.IsBoolean())
        {
            if (!result.AsBoolean())
            {
                this.StopTimer(timerName);
                return JsValue.Null;
            }
        }
        else if (!result.IsArray())
        {
            this.StopTimer(timerName);
            return JsValue.Null;
        }

        //zero or undefined timeout means violated immediately
        if (timeout == 0)
        {
            return result;
        }

        this.StartTimer(timerName);

        var elapsed = this.TimeElapsed(timerName);

        // An elapsed time equal to the timeout still returns null; it must be strictly greater
        // than the timeout to count as violated.
        if (elapsed <= timeout)
        {
            return JsValue.Null;
        }

        Log.Information("Rule: {name} - Timer delay of {time} passed, marking violated", name, elapsed);
        this.StopTimer(timerName);

        return result;
    }
}
