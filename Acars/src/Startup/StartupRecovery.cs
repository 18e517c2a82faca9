/*
 * Next action a failed startup step suggests to the user.
 */
using NetEscapades.EnumGenerators;

namespace Acars.Startup;

[EnumExtensions]
public enum StartupRecovery
{
    NavigateToSettings,
    RetryStartup,
    CheckForUpdate,
    ContactAdmin,
}
