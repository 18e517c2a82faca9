using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Threading;
using ReactiveUI.Primitives.Concurrency;

namespace Acars.Client.Windows;

/// <summary>
/// Bridges between the ReactiveUI and System.Reactive generations the view models are written against:
/// ReactiveUI 26 schedules on an ISequencer and activates with its own disposable types; System.Reactive 7
/// no longer exposes the dispatcher operators.
/// </summary>
public static class ReactiveExtensions
{
    public static IObservable<T> ObserveOn<T>(this IObservable<T> source, ISequencer sequencer) =>
        ReactiveUI.Primitives.LinqExtensions.ObserveOn(source, sequencer);

    /// <summary> The block's subscriptions are disposed when the view model is deactivated. </summary>
    public static void WhenActivated(this IActivatableViewModel item, Action<CompositeDisposable> block) =>
        item.WhenActivated((Action<Action<IDisposable>>)(register =>
        {
            var disposables = new CompositeDisposable();
            block(disposables);
            register(disposables);
        }));

    public static IObservable<T> ObserveOnDispatcher<T>(this IObservable<T> source) =>
        source.ObserveOn(new DispatcherSynchronizationContext(Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher));

    public static IObservable<T> SubscribeOnDispatcher<T>(this IObservable<T> source) =>
        source.SubscribeOn(new DispatcherSynchronizationContext(Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher));
}
