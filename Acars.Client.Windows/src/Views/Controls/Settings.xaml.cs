/*
 * Binds a settings view model as the control's data context and forwards load and button events to
 * async work, either on that view model or on the hosting main window. Any failure is logged
 * instead of rethrown.
 */
using System.Windows;
using System.Windows.Controls;
using Acars.Client.Windows.ViewModels.Controls;
using ReactiveUI;
using Serilog;

namespace Acars.Client.Windows.Views.Controls;

/// <summary>
///     Interaction logic for Settings.xaml
/// </summary>
public sealed partial class Settings : IActivatableViewModel
{
    public Settings(SettingsViewModel viewModel)
    {
        this.InitializeComponent();
        this.DataContext = viewModel;
    }

    /// <summary>
    /// Created once per control to satisfy IActivatableViewModel.
    /// </summary>
    public ViewModelActivator Activator { get; } = new();

    private async void Settings_OnLoaded(object sender, RoutedEventArgs e)
    {
        // Handlers are async void, so an uncaught exception would escape to the UI dispatcher;
        // each one catches and logs instead.
        try
        {
            if (this.DataContext is SettingsViewModel viewModel)
            {
                await viewModel.SettingsView_Loaded();
            }
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Fatal error in Settings VM");
        }
    }

    private async void NewProfileButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.DataContext is SettingsViewModel viewModel)
            {
                await viewModel.NewProfile(true);
            }
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Fatal error in Settings");
        }
    }

    private async void CheckForUpdateButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // Does nothing when the control is not hosted in a MainWindow, including when
            // GetWindow returns null.
            if (Window.GetWindow(this) is MainWindow window)
            {
                await window.CheckForUpdate(true, false);
            }
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Error checking for updates");
        }
    }
}
