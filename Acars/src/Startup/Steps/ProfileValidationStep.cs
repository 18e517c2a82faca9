/*
 * Checks that the selected profile exists and passes validation during the ProfileSetup phase,
 * then has the app manager load the profile and migrate its database, in that order. A profile
 * without a simulator is accepted with only a warning. Validation errors are reported with their
 * own message and a settings recovery. Any other exception, including one from loading or
 * migration, gets a generic message.
 */
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using BRILEVIO.Utilities;

namespace Acars.Startup.Steps;

[StartupStep("ValidateProfile", StartupPhase.ProfileSetup)]
public class ProfileValidationStep : IStartupStep
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;

    public ProfileValidationStep(IAppConfig appConfig, IAppManager appManager)
    {
        _appConfig = appConfig;
        _appManager = appManager;
    }

    public async Task<OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            var profile = _appConfig.Profile;
            if (profile == null)
            {
                Log.Warning("No profile configured during validation step");
                return new OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ConfigError,
                    StartupPhase.ProfileSetup,
                    "No profile configured. Please set up a profile in Settings.",
                    RecoveryAction: StartupRecovery.NavigateToSettings));
            }

            try
            {
                // Passing requireSimType false lets a profile with SimType None pass validation;
                // the check below only logs that case.
                profile.Validate(requireSimType: false);

                if (profile.SimType == Models.SimClient.Enums.SimType.None)
                {
                    Log.Warning("Profile {id} has no simulator selected — activating anyway", profile.Id);
                }
            }
            catch (System.ComponentModel.DataAnnotations.ValidationException ex)
            {
                Log.Error(ex, "Profile validation failed: {Message}", ex.Message);
                return new OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ConfigError,
                    StartupPhase.ProfileSetup,
                    $"Profile configuration is invalid: {ex.Message}",
                    ex,
                    StartupRecovery.NavigateToSettings));
            }

            // Loading and migration run only after validation passed, and migration follows the
            // load of the same profile.
            await _appManager.LoadProfile(profile);
            await _appManager.MigrateDatabase(profile);

            return new OperationResult<StartupError>.Success();
        }
        catch (Exception e)
        {
            Log.Error(e, "Error validating profile");
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ConfigError,
                StartupPhase.ProfileSetup,
                "An error occurred while setting up the profile. Please check your settings and try again.",
                e,
                StartupRecovery.NavigateToSettings));
        }
    }
}
