/*
 * Holds briefing text for binding, starting as an empty string.
 */
namespace Acars.Client.Windows.ViewModels.Controls;


public class BriefingViewModel
{
    public string Briefing { get; set; } = "";

    public BriefingViewModel()
    {

    }
}
