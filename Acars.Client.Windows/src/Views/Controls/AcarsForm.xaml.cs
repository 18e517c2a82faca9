/*
 * Code-behind that forwards the clear button and the edits in the fare and PIREP field grids to
 * commands on the AcarsFormViewModel it receives as DataContext. It also makes focusing a grid
 * cell open that cell for editing and move focus to the editor control inside it. Dispose releases
 * the ReactiveUI activator.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using Acars.Client.Windows.ViewModels.Controls;
using ReactiveUI;

namespace Acars.Client.Windows.Views.Controls;

/// <summary>
/// Interaction logic for AcarsForm.xaml
/// </summary>
public sealed partial class AcarsForm : IActivatableViewModel
{
    private readonly string _instanceId = shortid.ShortId.Generate();

    public ViewModelActivator Activator { get; } = new();

    public AcarsForm(AcarsFormViewModel viewModel)
    {
        InitializeComponent();

        DataContext = viewModel;
    }

    /// <summary>
    /// Each handler casts DataContext back to AcarsFormViewModel, so it throws InvalidCastException
    /// if another DataContext has been assigned. Each command is executed with a null parameter.
    /// </summary>
    private void btnClearFlight_Click(object sender, RoutedEventArgs e) =>
        ((AcarsFormViewModel)DataContext).ClearFormCommand.Execute(null);

    private void FareGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e) =>
        ((AcarsFormViewModel)DataContext).FareEditedCommand.Execute(null);

    private void PirepFieldGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e) =>
        ((AcarsFormViewModel)DataContext).PirepFieldEditedCommand.Execute(null);

    /// <summary>
    /// GotFocus bubbles up from every element in the grid, so this handler only acts when the cell
    /// itself took focus. When the editor inside the cell takes focus afterwards, its
    /// OriginalSource is not a DataGridCell, so editing is not restarted.
    /// </summary>
    private void DataGrid_OnGotFocus(object sender, RoutedEventArgs e)
    {
        if (e.OriginalSource.GetType() != typeof(DataGridCell))
        {
            return;
        }
        
        if (sender is not DataGrid dataGrid)
        {
            return;
        }

        // Editing has to begin first so that the cell's editing template exists before it is
        // searched for a Control.
        dataGrid.BeginEdit(e);

        var control = GetFirstChildByType<Control>(e.OriginalSource as DataGridCell);
        control?.Focus();
    }

    /// <summary>
    /// Depth-first search that checks each child before going into its subtree, and returns the
    /// first match of type T in visual-tree order. It returns null when the parent has no children
    /// or none of its descendants match.
    /// </summary>
    private T? GetFirstChildByType<T>(DependencyObject parent) where T: DependencyObject
    {
        for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);

            if (child == null)
            {
                continue;
            }

            if (child is T match)
            {
                return match;
            }

            var descendant = GetFirstChildByType<T>(child);
            if (descendant != null)
            {
                return descendant;
            }
        }

        return null;
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            Activator.Dispose();
        }
    }
    
    public void Dispose()
    {
        Dispose(true);
    }
}
