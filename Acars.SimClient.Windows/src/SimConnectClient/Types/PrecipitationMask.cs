/*
 * Precipitation flags where None is 2 rather than 0, Rain is 4 and Snow is 8.
 */
using System;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[Flags]
public enum PrecipitationMask
{
    None    = 1 << 1,
    Rain    = 1 << 2,
    Snow    = 1 << 3,
}
