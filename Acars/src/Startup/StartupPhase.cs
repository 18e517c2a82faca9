/*
 * Stages of startup that steps declare and startup errors report.
 */
using NetEscapades.EnumGenerators;

namespace Acars.Startup;

[EnumExtensions]
public enum StartupPhase
{
    Initialization,
    ProfileSetup,
    RemoteData,
    PostLoad,
}
