/*
 * Shows a data window bound to its view model, registers it with the shared state tracker, and
 * saves all tracked state when the window closes.
 */
using Acars.Client.Windows.ViewModels.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Acars.Client.Windows.Views;

/// <summary>
/// Interaction logic for DataWindow.xaml
/// </summary>
public sealed partial class DataWindow
{
    public DataWindow(DataWindowViewModel dataWindowViewModel)
    {
        DataContext = dataWindowViewModel;
        InitializeComponent();
        WindowStatePersistence.Tracker.Track(this);
    }

    private void DataWindow_OnClosing(object? sender, CancelEventArgs e)
    {
        // Saves every object the shared tracker holds, not just this window.
        WindowStatePersistence.Tracker.PersistAll();
    }
}
