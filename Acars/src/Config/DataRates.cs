/*
 * Maps a DataInterval to one of four fixed rates. Reduced is three times Normal, and Extreme is
 * the smallest value.
 */
using Acars.SimClient.Enums;

namespace Acars.Config;

public static class DataRates
{
    public const int Normal = 500;
    public const int Extreme = 75;
    public const int Increased = 150;
    public const int Reduced = Normal * 3; // 1500

    public static int GetDataRate(DataInterval interval)
    {
        // Any value without its own arm, including an integer cast to an undefined enum value,
        // takes the discard arm and yields Normal (500).
        return interval switch
        {
            DataInterval.Reduced => Reduced,
            DataInterval.Increased => Increased,
            DataInterval.Extreme => Extreme,
            DataInterval.Normal => Normal,
            _ => Normal
        };
    }
}
