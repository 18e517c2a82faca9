/*
 * Post-load startup step that generates verification hashes for the rules path named in the app's
 * root manifest, passing true as the second argument.
 */
using Acars.Managers.Interfaces;
using Serilog;

namespace Acars.Startup.Steps;

[StartupStep(
    "GenerateRulesManifest",
    StartupPhase.PostLoad
)]
public class GenerateRulesManifestStep(IAppManager appManager) : IStartupStep
{
    public Task<BRILEVIO.Utilities.OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            appManager.GenerateVerificationHashes(appManager.RootManifest.RulesPath, true);
        }
        catch (Exception e)
        {
            // Any exception is only logged, and the step reports success either way, so a hashing
            // failure never stops startup.
            Log.Error(e, "Failed to generate verification hashes for default rules");
        }

        return Task.FromResult<BRILEVIO.Utilities.OperationResult<StartupError>>(new BRILEVIO.Utilities.OperationResult<StartupError>.Success());
    }
}
