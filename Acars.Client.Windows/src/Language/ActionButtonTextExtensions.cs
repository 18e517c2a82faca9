/*
 * Turns an action button value into its localized caption by looking up a fixed resource key in
 * Locales.
 */
using Acars.Models.Enums;

namespace Acars.Client.Windows.Language;

public static class ActionButtonTextExtensions
{
    public static string ActionButtonText(this ActionButton button)
    {
        // Values without a case here yield an empty caption instead of a lookup.
        return button switch
        {
            ActionButton.StartFlight => Locales.GetLocalizedString("Action_StartFlight"),
            ActionButton.CancelFlight => Locales.GetLocalizedString("Action_CancelFlight"),
            ActionButton.EndFlight => Locales.GetLocalizedString("Action_EndFlight"),
            ActionButton.File => Locales.GetLocalizedString("Action_FileFlight"),
            _ => ""
        };
    }
}
