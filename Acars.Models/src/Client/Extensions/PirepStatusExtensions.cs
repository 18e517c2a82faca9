/*
 * Classifies PirepState values. StateAdrepText maps each state to a three-letter code, while
 * IsRunning and IsActive are boolean tests, and every state IsActive accepts is also accepted by
 * IsRunning.
 */
using Acars.Models.Client.Enums;

namespace Acars.Models.Client.Extensions;

public static class PirepStatusExtensions
{
    public static string StateAdrepText(this PirepState me)
    {
        // Codes are not unique: NotRunning and Initialized both give INI, and TaxiOut and TaxiIn
        // both give TXI, so a code cannot be turned back into one state. Values not listed also
        // give INI.
        return me switch
        {
            PirepState.NotRunning => "INI",
            PirepState.Initialized => "INI",
            PirepState.Boarding => "BST",
            PirepState.Pushback => "PBT",
            PirepState.TaxiOut => "TXI",
            PirepState.Takeoff => "TOF",
            PirepState.InitialClimb => "ICL",
            PirepState.Enroute => "ENR",
            PirepState.Approach => "APR",
            PirepState.Final => "FIN",
            PirepState.Landed => "LAN",
            PirepState.TaxiIn => "TXI",
            PirepState.OnBlock => "ONB",
            PirepState.Arrived => "ARR",
            PirepState.Cancelled => "CNL",
            PirepState.Filed => "FIL",
            PirepState.Paused => "PSD",
            _ => "INI"
        };
    }

    public static bool IsRunning(this PirepState me)
    {
        // Written as an exclusion, so every state except these four counts as running, including
        // Boarding, OnBlock, Arrived and Filed.
        return !(me is
            PirepState.NotRunning or
            PirepState.Initialized or
            PirepState.Cancelled or
            PirepState.Paused);
    }

    /// <summary>
    /// A narrower set than IsRunning. Boarding, OnBlock, Arrived and Filed are running but not
    /// active, while TaxiIn is active.
    /// </summary>
    public static bool IsActive(this PirepState me)
    {
        return me is
            PirepState.Pushback or
            PirepState.TaxiOut or
            PirepState.Takeoff or
            PirepState.InitialClimb or
            PirepState.Enroute or
            PirepState.Approach or
            PirepState.Final or
            PirepState.Landed or
            PirepState.TaxiIn
            ;
    }
}
