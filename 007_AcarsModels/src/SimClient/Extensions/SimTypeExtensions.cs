using Acars.Models.SimClient.Enums;

namespace Acars.Models.SimClient.Extensions;

public static class SimTypeExtensions
{
    /// <summary>
    /// Prepar3D and both FSX editions connect through FSUIPC.
    /// </summary>
    public static bool IsFsuipc(this SimType type) => type is SimType.Prepar3D or SimType.Fsx or SimType.FsxSteam;

    /// <summary>
    /// Both MSFS versions use SimConnect.
    /// </summary>
    public static bool IsSimConnect(this SimType type) => type is SimType.Msfs2020 or SimType.Msfs2024;

    public static bool IsXPlane(this SimType type) => type is SimType.Xplane;
}
