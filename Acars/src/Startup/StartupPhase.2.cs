/*
 * Named stages of startup, listed from initialization through post-load.
 */
namespace Acars.Startup;

public enum StartupPhase
{
	Initialization,
	ProfileSetup,
	RemoteData,
	PostLoad,
}
