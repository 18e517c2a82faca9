/*
 * Works out which script folders a flight uses and checks their files. `ConfigureRules` stores the
 * custom rule paths for the flight. Each path query then builds a fresh ordered list: the custom
 * paths, then the profile manifest's path, then the root manifest's path, skipping duplicates.
 * Callback scripts use only the two manifest paths. The hash check walks every existing rule
 * folder and stops at the first file that fails. Evaluation is handed to the background queue, not
 * run on the caller's thread.
 */
using Acars.Background;
using Acars.Configuration.Interfaces;
using Acars.Domain.Scripting.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Nuke.Common.IO;
using Serilog;

namespace Acars.Domain.Scripting;

/// <summary>
/// Where the rule and callback scripts of a flight come from (the airline's custom content first, then the
/// default scripts of the root manifest), how the airline's rule settings apply to them, and whether the rule
/// files still match their verification hashes.
/// </summary>
public class RulesService : IRulesService
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IBackgroundQueue _backgroundQueue;
    /// <summary>
    /// Until `ConfigureRules` runs, this list is empty and the rule paths come from the manifests
    /// alone.
    /// </summary>
    private List<AbsolutePath> _customConfigPaths = [];

    public RulesService(IAppConfig appConfig, IAppManager appManager, IBackgroundQueue backgroundQueue)
    {
        _appConfig = appConfig;
        _appManager = appManager;
        _backgroundQueue = backgroundQueue;
    }

    public void ConfigureRules(Session session, AirlineConfig airlineConfig, IEnumerable<AbsolutePath>? customConfigPaths = null)
    {
        // Copying with `ToList` enumerates the argument once and keeps later changes to it out.
        // Null means no custom paths. Each call replaces the previous flight's paths.
        _customConfigPaths = customConfigPaths?.ToList() ?? [];
        Log.Information("Rules configured for pirep {id}: {count} airline rule settings, {paths} rule paths",
            session.Pirep.Id, airlineConfig.Rules.Count, GetRuleScriptPaths().Count);
    }

    public void ApplyRuleConfiguration(RuleScriptRunner runner, AirlineConfig airlineConfig)
    {
        runner.ApplyPropertiesFromRules(airlineConfig.Rules);
    }

    public List<AbsolutePath> GetRuleScriptPaths()
    {
        // Custom paths are copied as given. `AddPath` checks only the manifest paths against them,
        // so duplicates among the custom paths stay.
        var paths = new List<AbsolutePath>(_customConfigPaths);
        AddPath(paths, _appConfig.Profile?.Manifest?.Config.Rules.Path);
        AddPath(paths, _appManager.RootManifest?.Config.Rules.Path);
        return paths;
    }

    public List<AbsolutePath> GetCallbackScriptPaths()
    {
        var paths = new List<AbsolutePath>();
        AddPath(paths, _appConfig.Profile?.Manifest?.Config.Scripts.Path);
        AddPath(paths, _appManager.RootManifest?.Config.Scripts.Path);
        return paths;
    }

    public void EvaluateAll(AcarsDataRequest acarsData, AcarsDataRequest prevAcarsData)
    {
        // The returned task is discarded, so this returns at once and nothing here awaits or
        // observes the evaluation.
        _ = _backgroundQueue.EnqueueRulesEvaluation(acarsData, prevAcarsData);
    }

    public bool CheckRulesHashes()
    {
        // Paths whose folders don't exist are skipped. With no existing folder, the check passes.
        foreach (var path in GetRuleScriptPaths().Where(p => p.DirectoryExists()))
        {
            foreach (var file in path.GlobFiles("**/*.js"))
            {
                // Files are searched recursively under each folder. The first unverified file ends
                // the whole check with false.
                if (_appConfig.DirectoryManifest.Verify(file)) continue;
                Log.Debug("File {file} integrity check failed", file);
                return false;
            }
        }

        return true;
    }

    private static void AddPath(List<AbsolutePath> paths, string? path)
    {
        // Manifests without a configured path give null or "", and those add nothing.
        if (string.IsNullOrEmpty(path)) return;
        var absolute = (AbsolutePath)path;
        // A path already listed, for example the same folder in both manifests, keeps only its
        // first position.
        if (!paths.Contains(absolute)) paths.Add(absolute);
    }
}
