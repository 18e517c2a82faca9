/*
 * Live flight view bound to its view model that saves the heights of the map and logs rows through
 * a shared window state tracker. It also keeps a scroll viewer pinned to the bottom whenever its
 * content grows.
 */
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Acars.Client.Windows.Interfaces;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Client.Windows.Views.Windows;
using ReactiveUI;
using Wpf.Ui.Extensions;

namespace Acars.Client.Windows.Views.Controls
{
    /// <summary>
    ///     Interaction logic for LiveFlight.xaml
    /// </summary>
    public sealed partial class LiveFlight : UserControl, IActivatableViewModel
    {
        public LiveFlight(LiveFlightViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();

            // Rows are identified by Name, so each tracked row needs a distinct name for its
            // Height to be kept apart.
            WindowStatePersistence.Tracker
                .Configure<RowDefinition>()
                .Id(row => row.Name)
                .Property(row => row.Height);

            WindowStatePersistence.Tracker.Track(MapRow);
            WindowStatePersistence.Tracker.Track(LogsRow);
        }

        public ViewModelActivator Activator { get; } = new();

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // A zero extent change means the user scrolled or the viewport changed, so they can
            // scroll up freely; only growth of the content jumps to the bottom.
            if (e.ExtentHeightChange == 0)
            {
                return;
            }

            if (sender is ScrollViewer scrollViewer)
            {
                scrollViewer.ScrollToBottom();
            }
        }

        private void GridSplitter_OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Heights are saved as soon as a splitter drag ends.
            WindowStatePersistence.Tracker.Persist(MapRow);
            WindowStatePersistence.Tracker.Persist(LogsRow);
        }
    }
}
