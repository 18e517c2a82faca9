using Jot;
using Jot.Configuration;
using Jot.Storage;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Client.Windows.Views;
using Acars.Configuration;
using System.Linq.Expressions;
using System.Windows;

namespace Acars.Client.Windows;

/// <summary>
/// Shared <see cref="Tracker"/> that persists window position/size (Jot) and whether the
/// live map should follow the current flight.
/// </summary>
public static class WindowStatePersistence
{
    public static readonly Tracker Tracker;

    static WindowStatePersistence()
    {
        Tracker = new Tracker(new JsonFileStore(Files.StateDirectory));
        Configure();
    }

    private static void Configure()
    {
        // The virtual screen size is part of the id, so positions saved on one monitor layout are
        // not applied on another.
        Tracker.Configure<Window>()
            .Id(_ => "win", System.Windows.Forms.SystemInformation.VirtualScreen.Size, false)
            .Properties(w => new { w.Top, w.Width, w.Height, w.Left, w.WindowState }) // Top/Width/Height/Left/WindowState
            .PersistOn(nameof(Window.Closing))
            .StopTrackingOn(nameof(Window.Closing));

        // These ids are appended to the shared Window configuration, keeping main and data window
        // state separate.
        Tracker.Configure<MainWindow>().Id(_ => "mw", null, true);
        Tracker.Configure<DataWindow>().Id(_ => "dw", null, true);

        // Saved on every property change, not only on close.
        Tracker.Configure<LiveMapViewModel>()
            .Id(_ => "map", null, false)
            .Property(p => p.FollowFlight) // restore whether the map follows the current flight
            .PersistOn("PropertyChanged");
    }
}
