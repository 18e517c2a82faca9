/*
 * Sorts SimType values into three connection families; any value outside the listed members makes
 * all three methods return false.
 */
using Acars.Models.SimClient.Enums;

namespace Acars.Models.SimClient.Extensions;

public static class SimTypeExtensions
{
    /// <summary>
    /// Prepar3D and FSX connect through FSUIPC.
    /// </summary>
    public static bool IsFsuipc(this SimType type) => type is SimType.Prepar3D or SimType.Fsx;

    public static bool IsSimConnect(this SimType type) => type is SimType.FlightSimulator2020 or SimType.FlightSimulator2024;

    public static bool IsXPlane(this SimType type) => type is SimType.Xplane;
}
