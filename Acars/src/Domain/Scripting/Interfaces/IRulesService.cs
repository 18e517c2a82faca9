/*
 * Contract for configuring rule scripts per session from airline settings and optional extra
 * paths, listing rule and callback scripts, evaluating rules on current versus previous data, and
 * checking hashes.
 */
using Acars.Domain.Scripting;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Nuke.Common.IO;

namespace Acars.Domain.Scripting.Interfaces;

public interface IRulesService
{
    void ConfigureRules(Session session, AirlineConfig airlineConfig, IEnumerable<AbsolutePath>? customConfigPaths = null);
    void ApplyRuleConfiguration(RuleScriptRunner runner, AirlineConfig airlineConfig);
    List<AbsolutePath> GetRuleScriptPaths();
    List<AbsolutePath> GetCallbackScriptPaths();
    void EvaluateAll(AcarsDataRequest acarsData, AcarsDataRequest prevAcarsData);
    bool CheckRulesHashes();
}
