/*
 * Categories of startup failure, from network and auth errors to a missing profile.
 */
namespace Acars.Startup;

public enum StartupErrorKind
{
	NetworkError,
	AuthError,
	ServerError,
	ConfigError,
	NoProfile,
}
