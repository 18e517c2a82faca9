/*
 * Checks the rules integrity check after the startup pipeline has unpacked the default scripts and
 * GenerateRulesManifestStep has recorded their hashes. Also checks that AcarsUtils.AddPirepLogOnce
 * queues one PIREP log write per key.
 */
using System.Reflection;
using Acars.Configuration;
using Acars.Domain.Scripting;
using Acars.Domain.Scripting.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Startup;
using Acars.Startup.Steps;
using Acars.Models.Client;
using Acars.Models.SimClient;
using Acars.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using VSE.Storage;

namespace Acars.Tests.Core;

[Collection(CoreCollection.Name)]
public class RulesTests(CoreStandIns standIns)
{
    [Fact]
    public async Task Rule_files_pass_the_integrity_check_until_one_is_edited()
    {
        await standIns.Services.GetRequiredService<IStartupPipeline>().RunAsync(standIns.NewProfile());
        await standIns.Services.GetRequiredService<GenerateRulesManifestStep>().ExecuteAsync();
        var rules = standIns.Services.GetRequiredService<IRulesService>();
        var rule = Files.DefaultScriptsDirectory / "rules" / "overspeed.js";

        // The rule script paths are exactly the single RulesPath of the root manifest loaded
        // during startup.
        Assert.Equal([standIns.Services.GetRequiredService<IAppManager>().RootManifest!.RulesPath], rules.GetRuleScriptPaths());
        Assert.True(rules.CheckRulesHashes());
        var original = File.ReadAllText(rule);
        try
        {
            // Appending text changes the file's hash, so the check fails. The finally block
            // restores the original text because the scripts directory is shared.
            File.AppendAllText(rule, "// edited\n");
            Assert.False(rules.CheckRulesHashes());
        }
        finally
        {
            File.WriteAllText(rule, original);
        }
    }

    [Fact]
    public void A_log_once_entry_is_written_on_the_first_call_only()
    {
        var session = new Session(null!, new Pirep());
        var utils = new AcarsUtils(new PackageManifest(), session, standIns.NewProfile(), new InMemoryScriptStorage(),
            standIns.Services.GetRequiredService<IPirepService>(), new SilentAudio()) { AcarsData = new AcarsDataRequest() };
        // Pirep is set through reflection because it is not public, so log writes go to the
        // session's PIREP.
        typeof(AcarsUtils).GetProperty("Pirep", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(utils, session.Pirep);

        utils.AddPirepLogOnce("gear", "Gear down");
        utils.AddPirepLogOnce("gear", "Gear down");

        // The second call with the same key "gear" adds nothing.
        Assert.Single(session.PendingPirepWrites);
    }
}
