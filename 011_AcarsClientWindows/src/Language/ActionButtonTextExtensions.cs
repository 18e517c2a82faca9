using Acars.Models.Enums;

namespace Acars.Client.Windows.Language;

public static class ActionButtonTextExtensions
{
    public static string ActionButtonText(this ActionButton button)
    {
        // Unknown values give an empty string. SetActionButton instead falls back to the start
        // text.
        return button switch
        {
            ActionButton.Start => Locales.GetLocalizedString("Action_StartFlight"),
            ActionButton.Cancel => Locales.GetLocalizedString("Action_CancelFlight"),
            ActionButton.End => Locales.GetLocalizedString("Action_EndFlight"),
            ActionButton.File => Locales.GetLocalizedString("Action_FileFlight"),
            _ => ""
        };
    }
}
