/*
 * Builds the XAML-defined content, then attaches the supplied summary view model as its data
 * context.
 */
using System.Windows.Controls;
using Acars.Client.Windows.ViewModels.Controls;

namespace Acars.Client.Windows.Views.Controls;

/// <summary>
///     Interaction logic for Summary.xaml
/// </summary>
public partial class Summary
{
    public Summary(SummaryViewModel viewModel)
    {
        this.InitializeComponent();
        this.DataContext = viewModel;
    }
}
