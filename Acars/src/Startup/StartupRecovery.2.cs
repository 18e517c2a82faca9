/*
 * Recovery actions that a startup failure can point the user to.
 */
namespace Acars.Startup;

public enum StartupRecovery
{
	NavigateToSettings,
	RetryStartup,
	CheckForUpdate,
	ContactAdmin,
}
