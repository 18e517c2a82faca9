/*
 * Turns a DataInterval into an update period in milliseconds through an extension method.
 */
namespace Acars.SimClient.Enums;

public static class DataRates
{
    // ~ 20 Hz
    public const int Extreme = 50;

    // ~ 13.3 Hz
    public const int Increased = 75;

    // ~ 10 Hz
    public const int Normal = 100;

    // ~ 6.7 Hz
    public const int Reduced = 150;

    /// <summary>
    /// Any unmatched value, Normal included, falls back to 100 ms (about 10 Hz).
    /// </summary>
    public static int GetDataRate(this DataInterval interval) => interval switch
    {
        DataInterval.Reduced => Reduced,
        DataInterval.Increased => Increased,
        DataInterval.Extreme => Extreme,
        _ => Normal
    };
}
