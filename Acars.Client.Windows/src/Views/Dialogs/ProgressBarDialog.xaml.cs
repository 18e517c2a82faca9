/*
 * Code-behind that only loads the dialog's XAML-defined content.
 */
using Wpf.Ui.Controls;

namespace Acars.Client.Windows.Views.Dialogs;

public partial class ProgressBarDialog
{
    public ProgressBarDialog()
    {
        InitializeComponent();
    }
}
