/*
 * Flight plan search view that loads its XAML and binds to the injected FlightSearchViewModel as
 * data context.
 */
using System.Windows.Controls;
using Acars.Client.Windows.ViewModels.Controls;

namespace Acars.Client.Windows.Views.Controls;

/// <summary>
///     Provide flight plan search
/// </summary>
public partial class FlightSearch : UserControl
{
    public FlightSearch(FlightSearchViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}
