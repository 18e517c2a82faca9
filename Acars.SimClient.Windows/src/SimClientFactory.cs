/*
 * Builds the simulator client matching a simulator type, passing the cancellation token to each
 * client it creates and rejecting unlisted types.
 */
using Acars.Models.SimClient.Enums;
using Acars.SimClient.Clients.XPlane;
using Acars.SimClient.Interfaces;
using Acars.SimClient.Windows.FsuipcClient;

namespace Acars.SimClient.Windows;

/// <summary>
/// Holds no state, so one instance can serve any number of Create calls.
/// </summary>
public sealed class SimClientFactory
{
    /// <summary>
    /// Each call constructs a new client rather than reusing one, so two calls for the same type
    /// give separate instances.
    /// </summary>
    public ISimClient Create(SimType simType, CancellationToken token)
    {
        // FSX, FS9 and Prepar3D use FSUIPC, MSFS 2020 and 2024 use SimConnect, and X-Plane takes
        // only the token.
        return simType switch
        {
            SimType.Fsx => new FsuipcClientBase(simType, token),
            SimType.Prepar3D => new FsuipcClientBase(simType, token),
            SimType.Fs9 => new FsuipcClientBase(simType, token),

            SimType.FlightSimulator => new SimConnectClient.SimConnectClient(simType, token),
            SimType.FlightSimulator2020 => new SimConnectClient.SimConnectClient(simType, token),
            SimType.FlightSimulator2024 => new SimConnectClient.SimConnectClient(simType, token),

            SimType.Xplane => new XPlaneClientBase(token),

            _ => throw new ArgumentOutOfRangeException(nameof(simType), simType, null)
        };
    }
}
