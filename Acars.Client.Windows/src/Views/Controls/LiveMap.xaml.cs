using System;
using System.Windows;
using System.Windows.Controls;
using Acars.Client.Windows.ViewModels.Controls;
using Serilog;
using BRILEVIO.Utilities;

namespace Acars.Client.Windows.Views.Controls
{
    /// <summary>
    ///     Show the real time position on the map using Mapsui
    /// </summary>
    public partial class LiveMap : UserControl, IDisposable
    {
        /// <summary>
        /// The parameterless constructor lets the control be created from XAML, taking its view
        /// model from the container.
        /// </summary>
        public LiveMap()
            : this(ContainerLocator.Get<LiveMapViewModel>()) { }

        public LiveMap(LiveMapViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // The view model keeps the map control so it can use it after construction.
            viewModel.SetMapControl(MapControl); // need to access at a later path
        }

        public void Dispose()
        {
            MapControl?.Dispose();
        }
    }
}
