using Acars.Configuration;
using Acars.Domain.Scripting.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Startup;
using Acars.Startup.Steps;
using Microsoft.Extensions.DependencyInjection;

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

        Assert.Equal([standIns.Services.GetRequiredService<IAppManager>().RootManifest!.RulesPath], rules.GetRuleScriptPaths());
        Assert.True(rules.CheckRulesHashes());
        var original = File.ReadAllText(rule);
        try
        {
            File.AppendAllText(rule, "// edited\n");
            Assert.False(rules.CheckRulesHashes());
        }
        finally
        {
            File.WriteAllText(rule, original);
        }
    }
}
