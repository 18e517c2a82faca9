/*
 * Four data-rate levels, from Reduced to Extreme, which ISimRuntime.SetDataRate accepts.
 */
namespace Acars.SimClient.Enums;

public enum DataInterval
{
    Reduced,
    Normal,
    Increased,
    Extreme
}
