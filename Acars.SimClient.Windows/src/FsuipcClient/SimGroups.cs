namespace Acars.SimClient.Windows.FsuipcClient;

/// <summary>
/// FSUIPC offset group names: "Start" holds the start state, "Data" the telemetry registered per session.
/// </summary>
internal static class SimGroups
{
    public const string Start = "Start";
    public const string Data = "Data";
}
