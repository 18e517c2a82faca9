namespace Acars.Client.Windows.ViewComponents.Snackbar;

/// <summary> The main window's snackbar area. </summary>
public class SnackbarPresenter : Wpf.Ui.Controls.SnackbarPresenter
{
}
