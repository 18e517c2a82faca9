// Stand-in for ReactiveUI.WPF (ReactiveUI.AutoSuspendHelper, ReactiveUI.Builder WithWpf): the suspension host
// follows the application's Startup/Activated/Deactivated/Exit events; the main-thread scheduler is the
// WPF dispatcher of the thread that builds the app.
using System.Windows;
using System.Windows.Threading;
using ReactiveUI.Builder;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Concurrency;

namespace ReactiveUI
{
    public class AutoSuspendHelper
    {
        public AutoSuspendHelper(Application app)
        {
            var host = RxSuspension.SuspensionHost;
            host.IsLaunchingNew = new EventObservable<RxVoid>(h => app.Startup += (_, _) => h(RxVoid.Default));
            host.IsResuming = new EventObservable<RxVoid>(_ => { });
            host.IsUnpausing = new EventObservable<RxVoid>(h => app.Activated += (_, _) => h(RxVoid.Default));
            host.ShouldPersistState = new EventObservable<IDisposable>(h =>
            {
                app.Exit += (_, _) => h(EmptyDisposable.Instance);
                app.Deactivated += (_, _) => h(EmptyDisposable.Instance);
            });
            host.ShouldInvalidateState = new EventObservable<RxVoid>(h =>
                app.DispatcherUnhandledException += (_, _) => h(RxVoid.Default));
        }

        private sealed class EmptyDisposable : IDisposable
        {
            public static readonly EmptyDisposable Instance = new();
            public void Dispose() { }
        }

        /// <summary> Pushes each raised event to the observers subscribed at that time. </summary>
        private sealed class EventObservable<T> : IObservable<T>
        {
            private readonly List<IObserver<T>> _observers = [];

            public EventObservable(Action<Action<T>> hook)
            {
                hook(value =>
                {
                    foreach (var observer in _observers.ToArray())
                        observer.OnNext(value);
                });
            }

            public IDisposable Subscribe(IObserver<T> observer)
            {
                _observers.Add(observer);
                return new Unsubscriber(() => _observers.Remove(observer));
            }

            private sealed class Unsubscriber(Action dispose) : IDisposable
            {
                public void Dispose() => dispose();
            }
        }
    }
}

namespace ReactiveUI.Builder
{
    public static class WpfReactiveUIBuilderExtensions
    {
        public static IReactiveUIBuilder WithWpf(this Splat.Builder.IAppBuilder builder) =>
            ((IReactiveUIBuilder)builder)
                .WithMainThreadScheduler(new SynchronizationContextSequencer(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher)))
                .WithPlatformServices();
    }
}
