using Acars.Models.SimClient.Enums;
using Acars.SimClient.Clients.XPlane;
using Acars.SimClient.Interfaces;
using Acars.SimClient.Windows.FsuipcClient;

namespace Acars.SimClient.Windows;

public sealed class SimClientFactory
{
    /// <summary>
    /// Builds a new client on each call; any SimType not listed below throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public ISimClient Create(SimType simType, CancellationToken token)
    {
        // FSX and P3D up to v5 use FSUIPC, later Prepar3D and MSFS 2024 use SimConnect, and
        // X-Plane takes only the token.
        return simType switch
        {
            SimType.MS_FSX_SE => new FsuipcClientBase(simType, token),
            SimType.LOCKHEED_MARTIN_P3D => new FsuipcClientBase(simType, token),
            SimType.LOCKHEED_MARTIN_P3DV5 => new FsuipcClientBase(simType, token),

            SimType.LOCKHEED_MARTIN_PREPAR3DV6 => new SimConnectClient.SimConnectClient(simType, token),
            SimType.LOCKHEED_MARTIN_PREPAR3Dv7 => new SimConnectClient.SimConnectClient(simType, token),
            SimType.MS_FLIGHT_SIMULATOR_2024 => new SimConnectClient.SimConnectClient(simType, token),

            SimType.X_PLANE_11 => new XPlaneClientBase(token),

            _ => throw new ArgumentOutOfRangeException(nameof(simType), simType, null)
        };
    }
}
