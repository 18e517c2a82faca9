using System.Windows;

namespace Acars.Client.Windows;

/// <summary>
/// Helper methods for dispatching to the WPF UI thread.
/// </summary>
public static class DispatcherHelper
{
    /// <summary>
    /// Runs <paramref name="action"/> on the WPF Dispatcher thread.
    /// Safe to call from background threads — runs inline if already on the UI thread.
    /// </summary>
    public static void RunOnMainThread(Action action)
    {
        // BeginInvoke queues the action and does not wait, so off-thread callers return before it
        // runs.
        if (!Application.Current.Dispatcher.CheckAccess())
            Application.Current.Dispatcher.BeginInvoke(action);
        else
            action();
    }
}
