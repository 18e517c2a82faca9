/*
 * Maps PirepState values to display text through Locales.GetLocalizedString, using keys of the
 * form Pirep_State_ followed by the state's name; values the switch does not list get an
 * untranslated fallback string.
 */
using Acars.Models.Client.Enums;

namespace Acars.Client.Windows.Language;

public static class PirepStateExtensions
{
    /// <summary>
    /// Each key is written out per arm rather than built from state.ToString(), so a newly added
    /// PirepState member needs its own arm here or it falls to the default; for example, an
    /// undefined value 99 yields "Unknown Pirep State (99)".
    /// </summary>
    public static string GetLocalizedString(this PirepState state)
    {
        return state switch
        {
            PirepState.NotRunning => Locales.GetLocalizedString("Pirep_State_NotRunning"),
            PirepState.Initialized => Locales.GetLocalizedString("Pirep_State_Initialized"),
            PirepState.Boarding => Locales.GetLocalizedString("Pirep_State_Boarding"),
            PirepState.Pushback => Locales.GetLocalizedString("Pirep_State_Pushback"),
            PirepState.TaxiOut => Locales.GetLocalizedString("Pirep_State_TaxiOut"),
            PirepState.Takeoff => Locales.GetLocalizedString("Pirep_State_Takeoff"),
            PirepState.Enroute => Locales.GetLocalizedString("Pirep_State_Enroute"),
            PirepState.Approach => Locales.GetLocalizedString("Pirep_State_Approach"),
            PirepState.Final => Locales.GetLocalizedString("Pirep_State_Final"),
            PirepState.Landed => Locales.GetLocalizedString("Pirep_State_Landed"),
            PirepState.TaxiIn => Locales.GetLocalizedString("Pirep_State_TaxiIn"),
            PirepState.Arrived => Locales.GetLocalizedString("Pirep_State_Arrived"),
            PirepState.Cancelled => Locales.GetLocalizedString("Pirep_State_Cancelled"),
            PirepState.Filed => Locales.GetLocalizedString("Pirep_State_Filed"),
            PirepState.Paused => Locales.GetLocalizedString("Pirep_State_Paused"),
            PirepState.OnBlock => Locales.GetLocalizedString("Pirep_State_OnBlock"),
            PirepState.InitialClimb => Locales.GetLocalizedString("Pirep_State_InitialClimb"),
            _ => $"Unknown Pirep State ({state})"
        };
    }
}
